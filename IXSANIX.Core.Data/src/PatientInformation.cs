using System;

namespace IXSANIX.Core.Data
{
    /// <summary>
    /// 患者信息
    /// </summary>
    public class PatientInformation
    {
        /// <summary>
        /// 预约ID
        /// </summary>
        private string appointID;
        /// <summary>
        /// 预约ID
        /// </summary>
        public string AppointID
        {
            // Every string property in this class stores exactly what it is given, including null
            // and empty strings. Only ExamDateTime, RequestDateTime and ReportDateTime filter
            // their input.
            get { return appointID; }
            set { appointID = value; }

        }
        /// <summary>
        /// 检查ID
        /// </summary>
        private string examID;
        /// <summary>
        /// 检查ID
        /// </summary>
        public string ExamID
        {
            get { return examID; }
            set { examID = value; }
        }
        /// <summary>
        /// 病人ID
        /// </summary>
        private string patientID;
        /// <summary>
        /// 病人ID
        /// </summary>
        public string PatientID
        {
            get { return patientID; }
            set { patientID = value; }
        }
        /// <summary>
        /// Visit ID (门诊号/住院号)
        /// </summary>
        private string visitID;
        /// <summary>
        /// Visit ID (门诊号/住院号)
        /// </summary>
        public string VisitID
        {
            get { return visitID; }
            set { visitID = value; }
        }
        /// <summary>
        /// 病人姓名
        /// </summary>
        private string patientName;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string PatientName
        {
            get { return patientName; }
            set { patientName = value; }
        }
        /// <summary>
        /// 性别
        /// </summary>
        private string patientSex;
        /// <summary>
        /// 性别
        /// </summary>
        public string PatientSex
        {
            get { return patientSex; }
            set { patientSex = value; }
        }
        /// <summary>
        /// 诊区/申请单位
        /// </summary>
        private string unit;
        /// <summary>
        /// 诊区/申请单位
        /// </summary>
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// 通讯地址
        /// </summary>
        private string mailingAddress;
        /// <summary>
        /// 通讯地址
        /// </summary>
        public string MailingAddress
        {
            get { return mailingAddress; }
            set { mailingAddress = value; }
        }
        /// <summary>
        /// 邮编
        /// </summary>
        private string zipCode;
        /// <summary>
        /// 邮编
        /// </summary>
        public string ZipCode
        {
            get { return zipCode; }
            set { zipCode = value; }
        }
        /// <summary>
        /// 电话号码
        /// </summary>
        private string phoneNumber;
        /// <summary>
        /// 电话号码
        /// </summary>
        public string PhoneNumber
        {
            get { return phoneNumber; }
            set { phoneNumber = value; }
        }
        /// <summary>
        /// 相关检验
        /// </summary>
        private string relevantLabTest;
        /// <summary>
        /// 相关检验
        /// </summary>
        public string RelevantLabTest
        {
            get { return relevantLabTest; }
            set { relevantLabTest = value; }
        }
        /// <summary>
        /// 相关检查
        /// </summary>
        private string relevantDiag;
        /// <summary>
        /// 相关检查
        /// </summary>
        public string RelevantDiag
        {
            get { return relevantDiag; }
            set { relevantDiag = value; }
        }
        /// <summary>
        /// 冠心病患者
        /// </summary>
        private string examReason;
        /// <summary>
        /// 冠心病患者
        /// </summary>
        public string ExamReason
        {
            get { return examReason; }
            set { examReason = value; }
        }
        /// <summary>
        /// 临床症状
        /// </summary>
        private string clinSYMP;
        /// <summary>
        /// 临床症状
        /// </summary>
        public string ClinSYMP
        {
            get { return clinSYMP; }
            set { clinSYMP = value; }
        }
        /// <summary>
        /// 体征
        /// </summary>
        private string physSign;
        /// <summary>
        /// 体征
        /// </summary>
        public string PhysSign
        {
            get { return physSign; }
            set { physSign = value; }
        }
        /// <summary>
        /// 申请摘要
        /// </summary>
        private string reqMEMO;
        /// <summary>
        /// 申请摘要
        /// </summary>
        public string ReqMEMO
        {
            get { return reqMEMO; }
            set { reqMEMO = value; }
        }
        /// <summary>
        /// 自定义1
        /// </summary>
        private string custom1;
        /// <summary>
        /// 自定义1
        /// </summary>
        public string Custom1
        {
            get { return custom1; }
            set { custom1 = value; }
        }
        /// <summary>
        /// 自定义2
        /// </summary>
        private string custom2;
        /// <summary>
        /// 自定义2
        /// </summary>
        public string Custom2
        {
            get { return custom2; }
            set { custom2 = value; }
        }

        /// <summary>
        /// 病人自述
        /// </summary>
        private string patientStatement;
        /// <summary>
        /// 病人自述
        /// </summary>
        public string PatientStatement
        {
            get { return patientStatement; }
            set { patientStatement = value; }
        }

        /// <summary>
        /// 主要病史
        /// </summary>
        private string diseaseHistory;
        /// <summary>
        /// 主要病史
        /// </summary>
        public string DiseaseHistory
        {
            get { return diseaseHistory; }
            set { diseaseHistory = value; }
        }
        /// <summary>
        /// 登记操作员ID
        /// </summary>
        private string registUserID;
        /// <summary>
        /// 登记操作员ID
        /// </summary>
        public string RegistUserID
        {
            get { return registUserID; }
            set { registUserID = value; }
        }
        /// <summary>
        /// 排队序号
        /// </summary>
        private string queusSerialNumber;
        /// <summary>
        /// 排队序号
        /// </summary>
        public string QueusSerialNumber
        {
            // The queue number is held as text, so sorting by it gives string order unless callers
            // parse it first: "10" sorts before "9".
            get { return queusSerialNumber; }
            set { queusSerialNumber = value; }
        }
        /// <summary>
        /// 设备发的检查ID
        /// </summary>
        private string deviceID;
        /// <summary>
        /// 设备发的检查ID
        /// </summary>
        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        /// <summary>
        /// 检查时间/预约时间
        /// </summary>
        private DateTime? examDateTime = null;
        /// <summary>
        /// 检查时间/预约时间
        /// </summary>
        public DateTime? ExamDateTime
        {
            get
            {
                return examDateTime;
            }
            set
            {
                // A null value is dropped, not stored, so the earlier exam time stays and this
                // property cannot be cleared once set. Copying a record with no time onto a reused
                // instance leaves the old time in place.
                if (value != null)
                {
                    // Reached only for a non-null value, so examDateTime is null only until the
                    // first real time is assigned.
                    examDateTime = value;
                }
            }
        }
        /// <summary>
        /// 检查类型
        /// </summary>
        private string examClass;
        /// <summary>
        /// 检查类型
        /// </summary>
        public string ExamClass
        {
            get { return examClass; }
            set { examClass = value; }
        }
        /// <summary>
        /// 检查类型名
        /// </summary>
        private string examClassName;
        /// <summary>
        /// 检查类型名
        /// </summary>
        public string ExamClassName
        {
            get { return examClassName; }
            set { examClassName = value; }
        }
        /// <summary>
        /// 检查项目
        /// </summary>
        private string examItem;
        /// <summary>
        /// 检查项目
        /// </summary>
        public string ExamItem
        {
            get { return examItem; }
            set { examItem = value; }
        }
        /// <summary>
        /// 检查项目名
        /// </summary>
        private string examItemName;
        /// <summary>
        /// 检查项目名
        /// </summary>
        public string ExamItemName
        {
            get { return examItemName; }
            set { examItemName = value; }
        }
        /// <summary>
        /// 检查技师
        /// </summary>
        private string technician;
        /// <summary>
        /// 检查技师
        /// </summary>
        public string Technician
        {
            get { return technician; }
            set { technician = value; }
        }
        /// <summary>
        /// 检查技师名
        /// </summary>
        private string technicianName;
        /// <summary>
        /// 检查技师名
        /// </summary>
        public string TechnicianName
        {
            get { return technicianName; }
            set { technicianName = value; }
        }
        /// <summary>
        /// 严重程度
        /// </summary>
        private string severityCode;
        /// <summary>
        /// 严重程度
        /// </summary>
        public string SeverityCode
        {
            get { return severityCode; }
            set { severityCode = value; }
        }
        /// <summary>
        /// 检查结果
        /// </summary>
        private string diagResult;
        /// <summary>
        /// 检查结果
        /// </summary>
        public string DiagResult
        {
            get { return diagResult; }
            set { diagResult = value; }
        }
        /// <summary>
        /// 出生日期
        /// </summary>
        private DateTime? birthDate = null;
        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime? BirthDate
        {
            get { return birthDate; }
            // Unlike the exam, request and report times, null is stored here and clears the birth
            // date. Age is a separate field and is not worked out from this value.
            set { birthDate = value; }
        }
        /// <summary>
        /// 执行科室
        /// </summary>
        private string performedDept;
        /// <summary>
        /// 执行科室
        /// </summary>
        public string PerformedDept
        {
            get { return performedDept; }
            set { performedDept = value; }
        }
        /// <summary>
        /// 执行科室名
        /// </summary>
        private string performedDeptName;
        /// <summary>
        /// 执行科室名
        /// </summary>
        public string PerformedDeptName
        {
            get { return performedDeptName; }
            set { performedDeptName = value; }
        }

        /// <summary>
        /// 民族
        /// </summary>
        private string race;
        /// <summary>
        /// 民族
        /// </summary>
        public string Race
        {
            get { return race; }
            set { race = value; }
        }

        /// <summary>
        /// 年龄
        /// </summary>
        private int? age = null;
        /// <summary>
        /// 年龄
        /// </summary>
        public int? Age
        {
            // Age is nullable, so null means no age was given, which is distinct from 0. The
            // number has no meaning without AgeUnit, which is kept as separate text.
            get { return age; }
            set { age = value; }
        }
        /// <summary>
        /// 年龄单位
        /// </summary>
        private string ageUnit;
        /// <summary>
        /// 年龄单位
        /// </summary>
        public string AgeUnit
        {
            get { return ageUnit; }
            set { ageUnit = value; }
        }
        /// <summary>
        /// 身高
        /// </summary>
        private string bodyHeight;
        /// <summary>
        /// 身高
        /// </summary>
        public string BodyHeight
        {
            // Height, weight and their units are free text with no parsing or range check. An
            // empty or non-numeric value passes through unchanged.
            get { return bodyHeight; }
            set { bodyHeight = value; }
        }
        /// <summary>
        /// 身高单位
        /// </summary>
        private string bodyHeightUnit;
        /// <summary>
        /// 身高单位
        /// </summary>
        public string BodyHeightUnit
        {
            get { return bodyHeightUnit; }
            set { bodyHeightUnit = value; }
        }
        /// <summary>
        /// 体重
        /// </summary>
        private string bodyWeight;
        /// <summary>
        /// 体重
        /// </summary>
        public string BodyWeight
        {
            get { return bodyWeight; }
            set { bodyWeight = value; }
        }
        /// <summary>
        /// 体重单位
        /// </summary>
        private string bodyWeightUnit;
        /// <summary>
        /// 体重单位
        /// </summary>
        public string BodyWeightUnit
        {
            get { return bodyWeightUnit; }
            set { bodyWeightUnit = value; }
        }
        /// <summary>
        /// 收缩压
        /// </summary>
        private string systolicPressure;
        /// <summary>
        /// 收缩压
        /// </summary>
        public string SystolicPressure
        {
            // Both pressures are strings that share PressureUnit. Nothing here checks that they
            // are numbers or that systolic is above diastolic.
            get { return systolicPressure; }
            set { systolicPressure = value; }
        }
        /// <summary>
        /// 舒张压
        /// </summary>
        private string diastolicPressure;
        /// <summary>
        /// 舒张压
        /// </summary>
        public string DiastolicPressure
        {
            get { return diastolicPressure; }
            set { diastolicPressure = value; }
        }
        /// <summary>
        /// 血压(测量)单位
        /// </summary>
        private string pressureUnit;
        /// <summary>
        /// 血压(测量)单位
        /// </summary>
        public string PressureUnit
        {
            get { return pressureUnit; }
            set { pressureUnit = value; }
        }
        /// <summary>
        /// 门诊/住院(病人来源)
        /// </summary>
        private string patientSource;
        /// <summary>
        /// 门诊/住院(病人来源)
        /// </summary>
        public string PatientSource
        {
            get { return patientSource; }
            set { patientSource = value; }
        }
        /// <summary>
        /// 病区号
        /// </summary>
        private string wardNo;
        /// <summary>
        /// 病区号
        /// </summary>
        public string WardNo
        {
            get { return wardNo; }
            set { wardNo = value; }
        }
        /// <summary>
        /// 床号
        /// </summary>
        private string sickbedNo;
        /// <summary>
        /// 床号
        /// </summary>
        public string SickbedNo
        {
            get { return sickbedNo; }
            set { sickbedNo = value; }
        }
        /// <summary>
        /// 申请日期
        /// </summary>
        private DateTime? requestDateTime = null;
        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime? RequestDateTime
        {
            get
            {
                return requestDateTime;
            }
            set
            {
                // Same rule as ExamDateTime: a null request date is ignored and the previous value
                // is kept.
                if (value != null)
                {
                    requestDateTime = value;
                }
            }
        }
        /// <summary>
        /// 申请科室代码
        /// </summary>
        private string requestDeptCode;
        /// <summary>
        /// 申请科室代码
        /// </summary>
        public string RequestDeptCode
        {
            get { return requestDeptCode; }
            set { requestDeptCode = value; }
        }
        /// <summary>
        /// 申请科室名
        /// </summary>
        private string requestDeptName;
        /// <summary>
        /// 申请科室名
        /// </summary>
        public string RequestDeptName
        {
            get { return requestDeptName; }
            set { requestDeptName = value; }
        }
        /// <summary>
        /// 申请医生
        /// </summary>
        private string requestPhysician;
        /// <summary>
        /// 申请医生
        /// </summary>
        public string RequestPhysician
        {
            get { return requestPhysician; }
            set { requestPhysician = value; }
        }
        /// <summary>
        /// 申请医生名
        /// </summary>
        private string requestPhysicianNmae;
        /// <summary>
        /// 申请医生名
        /// </summary>
        public string RequestPhysicianName
        {
            // The backing field is requestPhysicianNmae. Any rename of that field has to keep both
            // accessors pointed at it.
            get { return requestPhysicianNmae; }
            set { requestPhysicianNmae = value; }
        }
        /// <summary>
        /// 用药情况
        /// </summary>
        private string drugUsage;
        /// <summary>
        /// 用药情况
        /// </summary>
        public string DrugUsage
        {
            get { return drugUsage; }
            set { drugUsage = value; }
        }
        /// <summary>
        /// 临床诊断
        /// </summary>
        private string clinDiag;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string ClinDiag
        {
            get { return clinDiag; }
            set { clinDiag = value; }
        }
        /// <summary>
        /// 安装除颤起搏器
        /// </summary>
        private string pacemake;
        /// <summary>
        /// 安装除颤起搏器
        /// </summary>
        public string Pacemake
        {
            get { return pacemake; }
            set { pacemake = value; }
        }
        /// <summary>
        /// 检查医生
        /// </summary>
        private string diagnostician;
        /// <summary>
        /// 检查医生
        /// </summary>
        public string Diagnostician
        {
            get { return diagnostician; }
            set { diagnostician = value; }
        }
        /// <summary>
        /// 检查医生名
        /// </summary>
        private string diagnosticianName;
        /// <summary>
        /// 检查医生名
        /// </summary>
        public string DiagnosticianName
        {
            get { return diagnosticianName; }
            set { diagnosticianName = value; }
        }
        /// <summary>
        /// 检查时间/报告时间
        /// </summary>
        private DateTime? reportDateTime = null;
        /// <summary>
        /// 检查时间/报告时间
        /// </summary>
        public DateTime? ReportDateTime
        {
            get
            {
                return reportDateTime;
            }
            set
            {
                // Same rule again: null leaves the earlier report time in place. BirthDate,
                // OrderDatetime and ReqConsultationDateTime do accept null and are cleared by it.
                if (value != null)
                {
                    reportDateTime = value;
                }
            }
        }
        /// <summary>
        /// 报告状态
        /// </summary>
        private string resultStatus;
        /// <summary>
        /// 报告状态
        /// </summary>
        public string ResultStatus
        {
            get { return resultStatus; }
            set { resultStatus = value; }
        }
        /// <summary>
        /// 打印状态
        /// </summary>
        private string printStatus;
        /// <summary>
        /// 打印状态
        /// </summary>
        public string PrintStatus
        {
            get { return printStatus; }
            set { printStatus = value; }
        }
        /// <summary>
        /// 叫号状态
        /// </summary>
        private string callStatus;
        /// <summary>
        /// 叫号状态
        /// </summary>
        public string CallStatus
        {
            get { return callStatus; }
            set { callStatus = value; }
        }
        /// <summary>
        /// 会诊状态
        /// </summary>
        private string consultationStatus;
        /// <summary>
        /// 会诊状态
        /// </summary>
        public string ConsultationStatus
        {
            get { return consultationStatus; }
            set { consultationStatus = value; }
        }
        /// <summary>
        /// 医嘱下达时间
        /// </summary>
        private DateTime? orderDatetime = null;
        /// <summary>
        /// 医嘱下达时间
        /// </summary>
        public DateTime? OrderDatetime
        {
            // This setter stores null as given, so assigning null clears the order time. The three
            // filtered date setters behave differently.
            get { return orderDatetime; }
            set { orderDatetime = value; }
        }
        /// <summary>
        /// 静息心率
        /// </summary>
        private int? heartRate = null;
        /// <summary>
        /// 静息心率
        /// </summary>
        public int? HeartRate
        {
            // The tracing values from HeartRate to TAxis are int?, so null marks a value that was
            // never measured, apart from a real 0. No range is enforced; negative values are
            // stored as given.
            get { return heartRate; }
            set { heartRate = value; }
        }
        /// <summary>
        /// P波时限
        /// </summary>
        private int? pDuration = null;
        /// <summary>
        /// P波时限
        /// </summary>
        public int? PDuration
        {
            get { return pDuration; }
            set { pDuration = value; }
        }
        /// <summary>
        /// 静息PR间期
        /// </summary>
        private int? prInterval = null;
        /// <summary>
        /// 静息PR间期
        /// </summary>
        public int? PRInterval
        {
            get { return prInterval; }
            set { prInterval = value; }
        }
        /// <summary>
        /// 静息QRS时限
        /// </summary>
        private int? qrsDuration = null;
        /// <summary>
        /// 静息QRS时限
        /// </summary>
        public int? QRSDuration
        {
            get { return qrsDuration; }
            set { qrsDuration = value; }
        }
        /// <summary>
        /// 静息QT间期
        /// </summary>
        private int? qtInterval = null;
        /// <summary>
        /// 静息QT间期
        /// </summary>
        public int? QTInterval
        {
            get { return qtInterval; }
            set { qtInterval = value; }
        }
        /// <summary>
        /// 静息QTC间期
        /// </summary>
        private int? qtcInterval = null;
        /// <summary>
        /// 静息QTC间期
        /// </summary>
        public int? QTcInterval
        {
            get { return qtcInterval; }
            set { qtcInterval = value; }
        }
        /// <summary>
        /// P轴(静息P轴)
        /// </summary>
        private int? pAxis = null;
        /// <summary>
        /// P轴(静息P轴)
        /// </summary>
        public int? PAxis
        {
            get { return pAxis; }
            set { pAxis = value; }
        }
        /// <summary>
        /// QRS轴(静息QRS轴)
        /// </summary>
        private int? qrsAxis = null;
        /// <summary>
        /// QRS轴(静息QRS轴)
        /// </summary>
        public int? QRSAxis
        {
            get { return qrsAxis; }
            set { qrsAxis = value; }
        }
        /// <summary>
        /// T轴(静息T轴)
        /// </summary>
        private int? tAxis = null;
        /// <summary>
        /// T轴(静息T轴)
        /// </summary>
        public int? TAxis
        {
            get { return tAxis; }
            set { tAxis = value; }
        }
        /// <summary>
        /// 检查费用
        /// </summary>
        private decimal fee = 0m;
        /// <summary>
        /// 检查费用
        /// </summary>
        public decimal FEE
        {
            // The fee starts at 0m, so a record with no fee set reads as zero, not as missing.
            // CURRENCY_UNIT has no default and stays null until assigned.
            get { return fee; }
            set { fee = value; }
        }
        /// <summary>
        /// 费用单元
        /// </summary>
        private string currency_unit;
        /// <summary>
        /// 费用单元
        /// </summary>
        public string CURRENCY_UNIT
        {
            get { return currency_unit; }
            set { currency_unit = value; }
        }
        /// <summary>
        /// 申请优先级
        /// </summary>
        private string priority;
        /// <summary>
        /// 申请优先级
        /// </summary>
        public string Priority
        {
            get { return priority; }
            set { priority = value; }
        }
        /// <summary>
        /// 会诊要求
        /// </summary>
        private string consultationPurpose;
        /// <summary>
        /// 会诊要求
        /// </summary>
        public string ConsultationPurpose
        {
            get { return consultationPurpose; }
            set { consultationPurpose = value; }
        }
        /// <summary>
        /// 会诊医师编码
        /// </summary>
        private string reqConsultationPhysicianCode;
        /// <summary>
        /// 会诊医师编码
        /// </summary>
        public string ReqConsultationPhysicianCode
        {
            get { return reqConsultationPhysicianCode; }
            set { reqConsultationPhysicianCode = value; }
        }
        /// <summary>
        /// 会诊日期
        /// </summary>
        private DateTime? reqConsultationDateTime;

        /// <summary>
        /// 会诊日期
        /// </summary>
        public DateTime? ReqConsultationDateTime
        {
            // Null is stored and clears the consultation date.
            get { return reqConsultationDateTime; }
            set { reqConsultationDateTime = value; }
        }
        /// <summary>
        /// 诊断记录GUID
        /// </summary>
        private string recordGuid;
        /// <summary>
        /// 诊断记录GUID
        /// </summary>
        public string RecordGuid
        {
            // RecordGuid and FileGUID are plain strings, not Guid, so their format is never
            // checked here.
            get { return recordGuid; }
            set { recordGuid = value; }
        }

        /// <summary>
        /// 医嘱建议
        /// </summary>
        private string doctorAdvice;
        /// <summary>
        /// 医嘱建议
        /// </summary>
        public string DoctorAdvice {
            get
            {
                return doctorAdvice;
            }
            set
            {
                doctorAdvice = value;
            }
        }
        /// <summary>
        /// 原因描述
        /// </summary>
        private string reasonStatements;
        /// <summary>
        /// 原因描述
        /// </summary>
        public string ReasonStatements {

            get
            {
                return reasonStatements;
            }
            set
            {
                reasonStatements = value;
            }
        }
        /// <summary>
        /// 病人体检文件GUID
        /// </summary>
        private string fileGUID;
        /// <summary>
        /// 病人体检文件GUID
        /// </summary>
        public string FileGUID
        {
            get
            {
                return fileGUID;
            }
            set
            {
                fileGUID = value;
            }
        }
        /// <summary>
        /// 波形起始点
        /// </summary>
        private int waveStartOffset;
        /// <summary>
        /// 波形起始点
        /// </summary>
        public int WaveStartOffset
        {                            
            // The start offset begins at 0 and is stored as given. Nothing checks it against
            // WaveStopOffset, against zero, or against the length of the recording.
            get
            {
                return waveStartOffset;
            }
            set
            {
                waveStartOffset = value;
            }
        }

        /// <summary>
        /// 波形结束点
        /// </summary>
        private int waveStopOffset;
        /// <summary>
        /// 波形结束点
        /// </summary>
        public int WaveStopOffset
        {
            // The stop offset also begins at 0 when never set, the same value as an unset start
            // offset.
            get
            {
                return waveStopOffset;
            }
            set
            {
                waveStopOffset = value;
            }
        }

        /// <summary>
        /// 连续起搏
        /// </summary>
        private int paceNBG1;
        /// <summary>
        /// 连续起搏
        /// </summary>
        public int PaceNBG1
        {
            // PaceNBG1 to PaceNBG5 are plain ints, not nullable. An unset value reads as 0 and
            // looks the same as an explicit 0.
            get
            {
                return paceNBG1;
            }
            set
            {
                paceNBG1 = value;
            }
        }

        /// <summary>
        /// 陡停
        /// </summary>
        private int paceNBG2;
        /// <summary>
        /// 陡停
        /// </summary>
        public int PaceNBG2
        {
            get
            {
                return paceNBG2;
            }
            set
            {
                paceNBG2 = value;
            }
        }

        /// <summary>
        /// 心房起搏
        /// </summary>
        private int paceNBG3;
        /// <summary>
        /// 心房起搏
        /// </summary>
        public int PaceNBG3
        {
            get
            {
                return paceNBG3;
            }
            set
            {
                paceNBG3 = value;
            }
        }

        /// <summary>
        /// 心室起搏
        /// </summary>
        private int paceNBG4;
        /// <summary>
        /// 心室起搏
        /// </summary>
        public int PaceNBG4
        {
            get
            {
                return paceNBG4;
            }
            set
            {
                paceNBG4 = value;
            }
        }

        /// <summary>
        /// 计峰起搏
        /// </summary>
        private int paceNBG5;
        /// <summary>
        /// 计峰起搏
        /// </summary>
        public int PaceNBG5
        {
            get
            {
                return paceNBG5;
            }
            set
            {
                paceNBG5 = value;
            }
        }
        /// <summary>
        /// 噪声检测
        /// </summary>
        private int noiseDetect;
        /// <summary>
        /// 噪声检测
        /// </summary>
        public int NoiseDetect
        {
            // NoiseDetect is also a plain int that starts at 0, so "never set" and "set to 0" read
            // the same.
            get
            {
                return noiseDetect;
            }
            set
            {
                noiseDetect = value;
            }
        }
        /// <summary>
        /// 儿童模式
        /// </summary>
        private bool isChildMode;
        /// <summary>
        /// 儿童模式
        /// </summary>
        public bool IsChildMode
        {
            // Child mode starts false on a new instance.
            get
            {
                return isChildMode;
            }
            set
            {
                isChildMode = value;
            }
        }
        /// <summary>
        /// 多导联分析
        /// </summary>
        private bool isMultCHAnalyze=true;
        /// <summary>
        /// 多导联分析
        /// </summary>
        public bool IsMultCHAnalyze
        {
            // This flag starts true, so a new instance has multi-lead analysis switched on until a
            // caller turns it off. The other flags and numeric settings start at false or 0.
            get
            {
                return isMultCHAnalyze;
            }
            set
            {
                isMultCHAnalyze = value;
            }
        }

        /// <summary>
        /// 波形通道数
        /// </summary>
        private int channalNum;
        /// <summary>
        /// 波形通道数
        /// </summary>
        public int ChannalNum
        {
            // The channel count starts at 0 when never set. Nothing here checks it against the
            // waveform data.
            get
            {
                return channalNum;
            }
            set
            {
                channalNum = value;
            }
        }
        /// <summary>
        /// 采样率
        /// </summary>
        private int sampleRate;
        /// <summary>
        /// 采样率
        /// </summary>
        public int SampleRate
        {
            // The sample rate also starts at 0 when never set, and no lower bound is enforced
            // here.
            get {
                return sampleRate;
            }
            set
            {
                sampleRate = value;
            }
        }

        /// <summary>
        /// 动态心电无创伤记录仪编号
        /// </summary>
        private string recorderNumber;
        /// <summary>
        /// 动态心电无创伤记录仪编号
        /// </summary>
        public string RecorderNumber
        {
            get
            {
                return recorderNumber;
            }
            set
            {
                recorderNumber = value;
            }
        }

        /// <summary>
        /// 检查登记时间 (when the registration was taken from a worklist or HIS query)
        /// </summary>
        public DateTime? CheckDatetime { get; set; }

        // DICOM worklist fields of the order (read by DicomResultReader, carried by RegisterDialog).
        public string RequestedProcedureID { get; set; }
        public string RequestedProcedureDescription { get; set; }
        public string RequestedProcedureCodeValue { get; set; }
        public string RequestedProcedureCodeMeaning { get; set; }
        public string RequestedProcedureCodingSchemeDesignator { get; set; }
        public string ScheduledProcedureStepID { get; set; }
        public DateTime? ScheduledProcedureStepStartDate { get; set; }
        /// <summary>
        /// Start time as text (HH:mm:ss once normalized)
        /// </summary>
        public string ScheduledProcedureStepStartTime { get; set; }
        public string ScheduledProcedureStepLocation { get; set; }
        public string ScheduledProcedureStepDescription { get; set; }
        public string ScheduledProtocolCodeValue { get; set; }
        public string ScheduledProtocolCodeMeaning { get; set; }
        public string ScheduledProtocolCodingSchemeDesignator { get; set; }
        public string ScheduledStationAETitle { get; set; }
        public string ReferencedSOPClassUID { get; set; }
        public string ReferencedSOPInstanceUID { get; set; }

        /// <summary>
        /// The user ID under which a typed technician or doctor name is stored: the name without
        /// spaces; a name longer than 16 characters keeps its first and last 8, as AutoMatch does.
        /// </summary>
        public static string GenerateUserID(string userName)
        {
            string id = (userName ?? string.Empty).Replace(" ", string.Empty);
            return id.Length > 16 ? id.Substring(0, 8) + id.Substring(id.Length - 8, 8) : id;
        }
    }
}
