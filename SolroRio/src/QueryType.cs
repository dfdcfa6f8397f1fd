namespace SolroRio
{
    /// <summary>
    /// Query type.
    /// </summary>
    public enum QueryType
    {
        /// <summary>
        /// 病人ID号
        /// </summary>
        ID,

        /// <summary>
        /// 病人ID号 (the name the register dialog uses for ID)
        /// </summary>
        PatientId = ID,

        /// <summary>
        /// 病人标识号
        /// </summary>
        PatientIdentifierID,

        /// <summary>
        /// 名字
        /// </summary>
        GivenName,

        /// <summary>
        /// 中间名字
        /// </summary>
        MiddleName,

        /// <summary>
        /// 姓
        /// </summary>
        FamilyName,

        /// <summary>
        /// 病人生日
        /// </summary>
        DOB,

        /// <summary>
        /// 病人性别
        /// </summary>
        Gender,

        /// <summary>
        /// 病人帐户号
        /// </summary>
        PatientAccountNumber,

        /// <summary>
        /// 母亲的名字
        /// </summary>
        MothersMaidenName,
       
        /// <summary>
        /// 家庭住宅电话号码
        /// </summary>
        PhoneNumberHome,

        /// <summary>
        /// 街道地址
        /// </summary>
        Address_Street,

        /// <summary>
        /// 邮递区号
        /// </summary>
        ZipCode,

        /// <summary>
        /// 城市
        /// </summary>
        City,

        /// <summary>
        /// 州
        /// </summary>
        State,

        /// <summary>
        /// 国家代码
        /// </summary>
        Countrycode,

        /// <summary>
        /// 病人最后的更新日期
        /// </summary>
        LastUpdateDate,        

        /// <summary>
        /// 病人类.
        /// </summary>
        PatientClass,

        /// <summary>
        /// 指定的病房
        /// </summary>
        AssignedPatientLocation,

        /// <summary>
        /// 当事医生
        /// </summary>
        AttendingDoctor,

        /// <summary>
        /// 转诊医生
        /// </summary>
        ReferringDoctor,

        /// <summary>
        /// 会诊医生
        /// </summary>
        ConsultingDoctor,

        /// <summary>
        /// 科室
        /// </summary>
        HospitalService,

        /// <summary>
        ///  接受医生
        /// </summary>
        AdmittingDoctor,

        /// <summary>
        /// 就诊次数 
        /// </summary>
        VisitNumber,
    }
}
