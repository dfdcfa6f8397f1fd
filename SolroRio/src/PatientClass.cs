namespace SolroRio
{
    /// <summary>
    /// 病人类型,该字段可能也充英国自己的那种PAS标识符
    /// </summary>
    public enum PatientClass
    {
        /// <summary>
        /// 病人是住院病人
        /// </summary>
        Inpatient,

        /// <summary>
        /// 门诊病人
        /// </summary>
        Outpatient,

        /// <summary>
        /// 急诊病人.
        /// </summary>
        Emergency,

        /// <summary>
        /// 产科病人
        /// </summary>
        Obstetrics,

        /// <summary>
        /// 商业帐户
        /// </summary>
        CommercialAccount,

        /// <summary>
        /// 不适用的.
        /// </summary>
        NotApplicable,

        /// <summary>
        /// 住院险被注册.
        /// </summary>
        Preadmit,

        /// <summary>
        /// 经常性病人（返）.
        /// </summary>
        RecurringPatient,

        /// <summary>
        /// 未知.
        /// </summary>
        Unknown,
    }
}
