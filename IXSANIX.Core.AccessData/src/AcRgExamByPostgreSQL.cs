using System.Data;
using IXSANIX.Core.DbSql.Dictionary;
using IXSANIX.Core.DbSql.FunctionModule;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// 登记主界面，记录信息处理
    /// </summary>
    public class AcRgExamByPostgreSQL : AcRgExam
    {
        /// <summary>
        /// Field initializers run before any constructor body. GetDbType is therefore always
        /// called, even when the string constructor then replaces the value.
        /// </summary>
        private string dbType = IXSANIX.Core.Data.DbType.GetDbType();

        #region 构造函数
        /// <summary>
        /// 初始化查询检查信息对象
        /// </summary>
        public AcRgExamByPostgreSQL()
        {
        }
        /// <summary>
        /// 初始化查询检查信息对象
        /// </summary>
        public AcRgExamByPostgreSQL(string type)
        {
            // Overrides the configured database type for this instance only. Every helper created
            // afterwards uses this value.
            this.dbType = type;
        }
        #endregion 构造函数

        #region 判断病人ID是否存在
        /// <summary>
        /// 判断病人ID是否存在,0其他,1不存程序重复,2存在,3有多条相同数据
        /// </summary>
        /// <param name="pid">病人ID</param>
        public override int CheckPatientInfoExist(string pid)
        {
            // A new RgExam is made per call and bound to this instance's dbType. Same result code
            // convention: 0 other, 1 not present, 2 present, 3 several identical rows.
            RgExam ds = new RgExam(dbType);
            return ds.CheckPatientInfoExist(pid);
        }
        #endregion 判断病人ID是否存在

        #region 判断病人是否已经检查
        /// <summary>
        /// 判断病人存在情况
        /// 1不存程序重复;2存在;3有多条相同数据;0其他故障
        /// </summary>
        /// <param name="pid">病人ID</param>
        public override int PatientInfoExist(string pid)
        {
            // Result codes are as documented above: 1 not present, 2 present, 3 duplicate rows, 0
            // other failure.
            RgExam ds = new RgExam(dbType);
            return ds.PatientInfoExist(pid);
        }
        #endregion 判断病人是否已经检查

        #region 查询科室
        /// <summary>
        /// 查询科室
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDeptListTable()
        {
            // Department list read through DeptDict for the current database type.
            DeptDict dt = new DeptDict(dbType);
            return dt.GetData();
        }

        #endregion 查询科室

        #region 查询科室含有设备
        /// <summary>
        /// 查询科室含有设备
        /// </summary>
        /// <returns></returns>
        public override DataTable GetDeptHasDeviceListTable()
        {
            DeptDict dt = new DeptDict(dbType);
            return dt.GetDeptHasDeviceData();
        }

        #endregion 查询科室含有设备

        #region 查询患者来源表
        /// <summary>
        /// 查询患者来源表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetPatientSourceListTable()
        {
            // Patient source dictionary, read through PaitentSourceDict with this instance's
            // dbType.
            PaitentSourceDict ptDict = new PaitentSourceDict(dbType);
            return ptDict.GetData();
        }

        #endregion 查询患者来源表

        #region 查询检查项目表

        /// <summary>
        /// 查询检查项目表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetExamItemListTable()
        {
            // Uses GetDataIsValid rather than GetData, so the rows come from that method's
            // selection, not from the whole table.
            ExamItemDict emDict = new ExamItemDict(dbType);
            return emDict.GetDataIsValid();
        }

        #endregion 查询检查项目表

        #region 根据检查类型代码查询检查项目表
        /// <summary>
        /// 根据检查类型代码查询检查项目表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetExamItemListTableByExam_Class_Code(string examClassCode)
        {
            // The examination type code is passed through to RgExam, which runs the lookup.
            RgExam re = new RgExam(dbType);
            return re.GetExamItemListTableByExam_Class_Code(examClassCode);
        }
        #endregion 根据检查类型代码查询检查项目表

        #region 查询项目
        /// <summary>
        /// 查询项目
        /// </summary>
        /// <returns></returns>
        public override DataTable GetExamItem(string selName)
        {
            RgExam re=new RgExam(dbType);
            return re.GetExamItem(selName);
        }
        #endregion 查询项目

        #region 查询检查类型表

        /// <summary>
        /// 查询检查类型表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetExamClassListTable()
        {
            // Like the item list, examination types come from GetDataIsValid.
            ExamClassDict emDict = new ExamClassDict(dbType);
            return emDict.GetDataIsValid();
        }

        #endregion 查询检查类型表

        #region t_dict_units表

        /// <summary>
        /// t_dict_units
        /// </summary>
        /// <returns></returns>
        public override DataTable GetCurrencyUnitTable(bool isRegisterDialog)
        {
            // The currency unit table is read through ExamClassDict. isRegisterDialog is forwarded
            // so it can vary which rows are returned.
            ExamClassDict ds = new ExamClassDict(dbType);
            return ds.GetDataCurrencyUnit(isRegisterDialog);
        }

        #endregion t_dict_units表

        #region 通过检查id查询检查类型
        /// <summary>
        /// 通过检查id查询检查类型
        /// </summary>
        /// <param name="examId">检查id</param>
        /// <returns></returns>
        public override string GetExamClassCodeByExamID(string examId)
        {
            // Looks up the examination type through ExamMaster for the given examination ID.
            ExamMaster ds = new ExamMaster(dbType);
            return ds.GetExamClassCodeByExamID(examId);
        }

        #endregion 通过检查id查询检查类型

        #region 获得采集最大Id
        /// <summary>
        /// 获得采集最大Id
        /// </summary>
        public override string GetMaxExamId()
        {
            // The maximum examination ID is read from ExamMaster with this instance's dbType.
            ExamMaster em=new ExamMaster(dbType);
            return em.GetMaxExamId();
        }
        #endregion 获得采集最大Id
        
        #region 通过检查类型名称查询表检查类型代码
        /// <summary>
        /// 通过检查类型名称查询表检查类型代码
        /// </summary>
        /// <param name="examClassName">检查类型名称</param>
        /// <returns>检查类型代码</returns>
        public override string GetExamClassCodeListTableByExamClassName(string examClassName)
        {
            // Name-to-code lookup. A name with no match gives whatever ExamClassDict returns for
            // it.
            ExamClassDict ds = new ExamClassDict(dbType);
            return ds.GetExamClassCodeByName(examClassName);
        }
        #endregion 通过检查类型名称查询表检查类型代码

        #region 通过检查项目名称查询检查项目代码

        /// <summary>
        /// 通过检查项目名称查询检查项目代码
        /// </summary>
        /// <param name="examItemName">检查项目名称</param>
        /// <returns>检查项目代码</returns>
        public override string GetExamItemCodeByExamItemName(string examItemName)
        {
            // Item codes are resolved through ExamClassItemDict, not ExamItemDict.
            ExamClassItemDict ds = new ExamClassItemDict(dbType);
            return ds.GetExamItemCodeByName(examItemName);
        }
        #endregion 通过检查项目名称查询检查项目代码
        #region 查询种族表

        /// <summary>
        /// 查询种族表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRaceListTable()
        {
            RaceDict re=new RaceDict(dbType);
            return re.GetRace();
        }

        #endregion 查询种族表
        
        #region 查询性别表
        /// <summary>
        /// 查询性别表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSexListTable()
        {
            SexDict se=new SexDict(dbType);
            return se.GetSexTable();
        }

        #endregion 查询性别表

        #region 查询设备档案表

        /// <summary>
        /// 查询设备档案表
        /// </summary>
        /// <param name="deptID"></param>
        /// <returns></returns>
        public override DataTable GetECGDevicesListTable(string deptID)
        {
            // Devices are filtered by department ID inside EcgDevicesDict.
            EcgDevicesDict ed=new EcgDevicesDict(dbType);
            return ed.GetEcgDevicesByDeptId(deptID);
        }

        #endregion 查询设备档案表

        #region 查询危害等级表

        /// <summary>
        /// 查询危害等级表
        /// </summary>
        /// <returns></returns>
        public override DataTable GetSeverityListTable()
        {
            SeverityDict sd=new SeverityDict(dbType);
            return sd.GetData();
        }

        #endregion 查询危害等级表

        #region 查询预约申请表

        /// <summary>
        /// 查询预约申请表
        /// </summary>
        /// <param name="patientID"></param>
        /// <param name="patientSourceName"></param>
        /// <param name="visitID"></param>
        /// <param name="appointID"></param>
        /// <param name="neglectNull"></param>
        /// <returns></returns>
        public override DataTable GetExamAppointsTable(string patientID, string patientSourceName, string visitID, string appointID, bool neglectNull)
        {
            // All five filters go to Appoint in the same order. neglectNull is interpreted there.
            Appoint ap=new Appoint(dbType);
            return ap.GetExamAppointsTable(patientID, patientSourceName, visitID, appointID, neglectNull);
        }
        #endregion 查询预约申请表

        #region 根据检查号查询相应的记录

        /// <summary>
        /// 根据检查号查询相应的记录
        /// </summary>
        /// <param name="examID">检查号</param>
        /// <returns></returns>
        public override DataTable GetDataByExamId(string examID)
        {
            // RgExam's method is named GetExamDataByExamId, unlike the override's name.
            RgExam re=new RgExam(dbType);
            return re.GetExamDataByExamId(examID);
        }

        #endregion 根据检查号查询相应的记录

        #region 向EXAM_MASTER插入一行

        /// <summary>
        /// 向EXAM_MASTER插入一行
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <param name="appoint_id">预约号</param>
        /// <param name="performed_by">执行科室</param>
        /// <param name="exam_class">检查类型</param>
        /// <param name="exam_item">检查项目</param>
        /// <param name="patient_id">病人Id</param>
        /// <param name="patient_name">病人姓名</param>
        /// <param name="sex">病人性别</param>
        /// <param name="date_of_birth">病人出生时间</param>
        /// <param name="race">病人种族</param>
        /// <param name="unit">工作单位</param>
        /// <param name="mailing_address">邮寄地址</param>
        /// <param name="zip_code">邮编</param>
        /// <param name="phone_number">联系电话</param>
        /// <param name="age">年龄</param>
        /// <param name="age_unit">年龄单位</param>
        /// <param name="body_height">患者身高</param>
        /// <param name="body_height_unit">身高单位</param>
        /// <param name="body_weight">病人体重</param>
        /// <param name="body_weight_unit">体重单位</param>
        /// <param name="systolic_pressure">收缩压</param>
        /// <param name="diastolic_pressure">舒张压</param>
        /// <param name="pressure_unit">血压单位</param>
        /// <param name="exam_reason">检查原因</param>
        /// <param name="clin_symp">临床症状</param>
        /// <param name="phys_sign">体征</param>
        /// <param name="relevant_lab_test">相关检查</param>
        /// <param name="relevant_diag">相关诊断</param>
        /// <param name="patient_source">病人来源</param>
        /// <param name="visit_id">病人来源号码</param>
        /// <param name="ward_no">病区号</param>
        /// <param name="sickbed_no">病床号</param>
        /// <param name="fee">费用</param>
        /// <param name="currency_unit">费用单位</param>
        /// <param name="req_date_time">申请时间</param>
        /// <param name="req_dept_name">申请科室</param>
        /// <param name="req_physician">申请医生</param>
        /// <param name="req_memo">备注</param>
        /// <param name="device_id">心电设备</param>
        /// <param name="clinDiag">临床诊断</param>
        /// <param name="result_status">检查状态</param>
        /// <param name="custom_1">自定义字段1</param>
        /// <param name="custom_2">自定义字段2</param>
        /// <param name="medicine_history">用药史</param>
        /// <param name="patient_statement">病情陈述</param>
        /// <param name="disease_history">既往史</param>
        /// <param name="regist_user_id">登记用户Id</param>
        /// <param name="serialno">号码</param>
        /// <param name="callstatus">呼叫状态</param>
        /// <param name="consultation">是否会诊</param>
        /// <param name="order_date_time">预约时间</param>
        /// <param name="pacemake">是否安装起搏器</param>
        /// <param name="fileGuid">文件唯一码</param>
        /// <param name="operater">操作员</param>
        /// <param name="reqConsultationDateTime">会诊申请时间</param>
        /// <param name="reqConsultationPhysician">会诊申请医生</param>
        /// <param name="consultationPurpose">会诊目的</param>
        /// <param name="priority">优先级</param>
        /// <param name="tAxis">T轴</param>
        /// <param name="qrsAxis">QRS轴</param>
        /// <param name="pAxis">P轴</param>
        /// <param name="qtcInterval">QTc间期</param>
        /// <param name="qtInterval">QT间期</param>
        /// <param name="qrsDuration">QRS波群时限</param>
        /// <param name="prInterval">PR间期</param>
        /// <param name="pDuration">P波群时限</param>
        /// <param name="heartRate">心率</param>
        /// <param name="exportStatus">导出状态</param>
        /// <param name="uploadStatus">上传状态</param>
        /// <param name="diagResult">诊断结论</param>
        /// <param name="reasonStatements">判断依据</param>
        /// <param name="severity">危害等级</param>
        /// <param name="reporter">报告医生</param>
        /// <param name="reportDateTime">报告时间</param>
        /// <param name="technician">技师</param>
        /// <param name="examDateTime">检查时间</param>
        /// <param name="doctorAdvice">医生建议</param>
        /// <param name="printStatus">打印状态</param>
        /// <param name="recordGuid">Guid</param>
        /// <returns></returns>
        public override string InsertExamMasterRow(string examId, string appoint_id, string performed_by, string exam_class, string exam_item
            , string patient_id, string patient_name, string sex, System.DateTime? date_of_birth, string race, string unit, string mailing_address
            , string zip_code, string phone_number, int? age, string age_unit, int? body_height, string body_height_unit, int? body_weight
            , string body_weight_unit, int? systolic_pressure, int? diastolic_pressure, string pressure_unit, string exam_reason
            , string clin_symp, string phys_sign, string relevant_lab_test, string relevant_diag, string patient_source, string visit_id
            , string ward_no, string sickbed_no, decimal fee, string currency_unit, System.DateTime? req_date_time, string req_dept_name
            , string req_physician, string req_memo, string device_id, string clinDiag, string result_status, string custom_1, string custom_2
            , string medicine_history, string patient_statement, string disease_history, string regist_user_id, string serialno, string callstatus
            , string consultation, System.DateTime? order_date_time, string pacemake, string fileGuid, string operater, string reqConsultationDateTime
            , string reqConsultationPhysician, string consultationPurpose, string priority, string tAxis, string qrsAxis, string pAxis
            , string qtcInterval, string qtInterval, string qrsDuration, string prInterval, string pDuration, string heartRate, string exportStatus
            , string uploadStatus, string diagResult, string reasonStatements, string severity, string reporter, string reportDateTime
            , string technician, string examDateTime, string doctorAdvice, string printStatus, string recordGuid)
        {
            // A fresh RgExam is used for the insert, bound to this instance's dbType.
            RgExam re=new RgExam(dbType);
            // The argument list is positional and mostly strings. Keep it in exactly the order of
            // RgExam.InsertExamMasterRow, or fields silently swap columns.
            return re.InsertExamMasterRow(examId, appoint_id, performed_by, exam_class, exam_item, patient_id, patient_name, sex, date_of_birth
                , race, unit, mailing_address, zip_code, phone_number, age, age_unit, body_height, body_height_unit, body_weight, body_weight_unit
                , systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source
                , visit_id, ward_no, sickbed_no, fee, currency_unit, req_date_time, req_dept_name, req_physician, req_memo, device_id, clinDiag, result_status
                , custom_1, custom_2, medicine_history, patient_statement, disease_history, regist_user_id, serialno, callstatus, consultation, order_date_time
                , pacemake, fileGuid, operater, reqConsultationDateTime, reqConsultationPhysician, consultationPurpose, priority, tAxis, qrsAxis, pAxis
                , qtcInterval, qtInterval, qrsDuration, prInterval, pDuration, heartRate, exportStatus, uploadStatus, diagResult, reasonStatements
                , severity, reporter, reportDateTime, technician, examDateTime, doctorAdvice, printStatus, recordGuid);
        }
        #endregion 向EXAM_MASTER插入一行

        #region 根据检查号更新检查信息

        /// <summary>
        /// 根据检查号更新检查信息
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <param name="appointId">预约号</param>
        /// <param name="performedBy">执行科室</param>
        /// <param name="examClass">检查类型</param>
        /// <param name="examItem">检查项目</param>
        /// <param name="patientId">病人Id</param>
        /// <param name="patientName">病人姓名</param>
        /// <param name="sex">病人性别</param>
        /// <param name="dateOfBirth">病人出生时间</param>
        /// <param name="race">病人种族</param>
        /// <param name="unit">工作单位</param>
        /// <param name="mailingAddress">邮寄地址</param>
        /// <param name="zipCode">邮编</param>
        /// <param name="phoneNumber">联系电话</param>
        /// <param name="age">年龄</param>
        /// <param name="ageUnit">年龄单位</param>
        /// <param name="bodyHeight">患者身高</param>
        /// <param name="bodyHeightUnit">身高单位</param>
        /// <param name="bodyWeight">病人体重</param>
        /// <param name="bodyWeightUnit">体重单位</param>
        /// <param name="systolicPressure">收缩压</param>
        /// <param name="diastolicPressure">舒张压</param>
        /// <param name="pressureUnit">血压单位</param>
        /// <param name="examReason">检查原因</param>
        /// <param name="clinSymp">临床症状</param>
        /// <param name="physSign">体征</param>
        /// <param name="relevantLabTest">相关检查</param>
        /// <param name="relevantDiag">相关诊断</param>
        /// <param name="patientSource">病人来源</param>
        /// <param name="visitId">病人来源号码</param>
        /// <param name="wardNo">病区号</param>
        /// <param name="sickbedNo">病床号</param>
        /// <param name="fee">费用</param>
        /// <param name="currencyUnit">费用单位</param>
        /// <param name="reqDateTime">申请时间</param>
        /// <param name="reqDeptName">申请科室</param>
        /// <param name="reqPhysician">申请医生</param>
        /// <param name="reqMemo">备注</param>
        /// <param name="deviceId">心电设备</param>
        /// <param name="clinDiag">临床诊断</param>
        /// <param name="resultStatus">检查状态</param>
        /// <param name="custom1">自定义字段1</param>
        /// <param name="custom2">自定义字段2</param>
        /// <param name="medicineHistory">用药史</param>
        /// <param name="patientStatement">病情陈述</param>
        /// <param name="diseaseHistory">既往史</param>
        /// <param name="registUserId">登记用户Id</param>
        /// <param name="registDateTime">登记时间</param>
        /// <param name="pacemake">是否安装起搏器</param>
        /// <param name="operater">操作员</param>
        /// <param name="priority">优先级</param>
        /// <param name="reasonStatements">判断依据</param>
        /// <param name="severity">危害等级</param>
        /// <param name="reporter">报告医生</param>
        /// <param name="technician">技师</param>
        /// <param name="doctorAdvice">医生建议</param>
        /// <param name="printStatus">打印状态</param>
        public override string UpdateExamMasterRow(string examId, string appointId, string performedBy, string examClass, string examItem
            , string patientId, string patientName, string sex, System.DateTime? dateOfBirth, string race, string unit, string mailingAddress
            , string zipCode, string phoneNumber, int? age, string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight
            , string bodyWeightUnit, int? systolicPressure, int? diastolicPressure, string pressureUnit, string examReason
            , string clinSymp, string physSign, string relevantLabTest, string relevantDiag, string patientSource, string visitId
            , string wardNo, string sickbedNo, decimal fee, string currencyUnit, System.DateTime? reqDateTime, string reqDeptName
            , string reqPhysician, string reqMemo, string deviceId, string clinDiag, string resultStatus, string custom1, string custom2
            , string medicineHistory, string patientStatement, string diseaseHistory, string registUserId, System.DateTime? registDateTime
            , string pacemake, string operater, string priority, string reasonStatements, string severity, string reporter
            , string technician, string doctorAdvice, string printStatus)
        {
            // A fresh RgExam is used for the update, bound to this instance's dbType.
            RgExam re = new RgExam(dbType);
            // The order must match RgExam.UpdateExamMasterRow exactly, including fee as decimal
            // and registDateTime as nullable.
            return re.UpdateExamMasterRow(examId, appointId, performedBy, examClass, examItem, patientId, patientName, sex, dateOfBirth
                , race, unit, mailingAddress, zipCode, phoneNumber, age, ageUnit, bodyHeight, bodyHeightUnit, bodyWeight, bodyWeightUnit
                , systolicPressure, diastolicPressure, pressureUnit, examReason, clinSymp, physSign, relevantLabTest, relevantDiag, patientSource
                , visitId, wardNo, sickbedNo, fee, currencyUnit, reqDateTime, reqDeptName, reqPhysician, reqMemo, deviceId, clinDiag, resultStatus
                , custom1, custom2, medicineHistory, patientStatement, diseaseHistory, registUserId, registDateTime, pacemake, operater, priority
                , reasonStatements, severity, reporter, technician, doctorAdvice, printStatus);
        }

        #endregion 根据检查号更新检查信息

        #region 更新EXAM_MASTER
        /// <summary>
        /// 更新EXAM_MASTER
        /// </summary>
        /// <param name="EXAM_ID">检查号</param>
        /// <param name="publicKey">公钥</param>
        /// <param name="elecSign">电子签名</param>
        /// <returns></returns>
        public override int UpdateEXAM_MASTER(string EXAM_ID, string publicKey, string elecSign)
        {
            // Writes the public key and signature through RgExam. The int result comes from that
            // method.
            RgExam re = new RgExam(dbType);
            return re.UpdateEXAM_MASTER(EXAM_ID, publicKey, elecSign);
        }

        #endregion 更新EXAM_MASTER

        #region 根据检查号查询EXAM_MASTER

        /// <summary>
        /// 根据检查号查询EXAM_MASTER
        /// </summary>
        /// <param name="ExamID"></param>
        /// <returns></returns>
        public override DataTable GetEXAM_MASTER_ByExamID(string ExamID)
        {
            RgExam re = new RgExam(dbType);
            return re.GetEXAM_MASTER_ByExamID(ExamID);
        }
        #endregion 根据检查号查询EXAM_MASTER
        
        #region 根据检查号更新相应记录
        /// <summary>
        /// 根据检查号更新相应记录
        /// </summary>
        /// <param name="appointID">预约Id</param>
        /// <param name="examID">检查号</param>
        /// <param name="patientID">病人Id</param>
        /// <param name="visitID">病人来源号码</param>
        /// <param name="patientName">病人姓名</param>
        /// <param name="deviceID">设备Id</param>
        /// <param name="examDateTime">检查时间</param>
        /// <param name="age">年龄</param>
        /// <param name="ageUnit">年龄单位</param>
        /// <param name="bodyHeight">身高</param>
        /// <param name="bodyHeightUnit">身高单位</param>
        /// <param name="bodyWeight">体重</param>
        /// <param name="bodyWeightUnit">体重单位</param>
        /// <param name="systolicPressure">高压</param>
        /// <param name="diastolicPressure">低压</param>
        /// <param name="pressureUnit">压力单位</param>
        /// <param name="dateOfBirth">出生日期</param>
        /// <param name="medicineHistory">用药史</param>
        /// <param name="patientStatement">病情陈述</param>
        /// <param name="diseaseHistory">既往史</param>
        /// <param name="performedBy">执行科室</param>
        /// <param name="examClass">检查类型</param>
        /// <param name="examItem">检查项目</param>
        /// <param name="sex">性别</param>
        /// <param name="race">种族</param>
        /// <param name="patientSource">病人来源</param>
        /// <param name="wardNo">病区号</param>
        /// <param name="sickbedNo">床号</param>
        /// <param name="requestDateTime">申请日期</param>
        /// <param name="requestDeptName">申请科室</param>
        /// <param name="requestPhysician">申请医生</param>
        /// <param name="technician">技师</param>
        /// <param name="reportDateTime">报告时间</param>
        /// <param name="reporter">报告者</param>
        /// <param name="severityCode">危害等级代码</param>
        /// <param name="diagResult">诊断结果</param> 
        /// <param name="fileGUID">文件唯一</param>
        /// <param name="heartRate">心率</param>
        /// <param name="PDuration">p波时间</param>
        /// <param name="PRInterval">pr间期</param> 
        /// <param name="QRSDuration">qrs时间</param>
        /// <param name="QTInterval">qt时间</param>
        /// <param name="QTcInterval">qtc时间</param>
        /// <param name="PAxis">p轴偏移情况</param>
        /// <param name="QRSAxis">qrs轴偏移情况</param>
        /// <param name="TAxis">t轴偏移情况</param>
        /// <param name="SV1">S波幅</param>
        /// <param name="SV2">S波幅</param>
        /// <param name="RV5">R波幅</param>
        /// <param name="RV6">R波幅</param>
        /// <param name="pacemaker">起博器</param>
        /// <param name="doctorAdvice">医生建议</param>
        /// <param name="priority">优先级</param>
        /// <param name="examReason">检查原因</param>
        /// <param name="clinDiag">临床诊断</param>
        /// <param name="custom1">自定义1</param>
        /// <param name="custom2">自定义2</param>
        /// <param name="phone_number">电话号码</param>
        /// <param name="mailing_address">邮寄地址</param>
        /// <returns></returns>
        public override bool UpdateExamInfoByExamID(string appointID, string examID, string patientID, string visitID, string patientName, string deviceID, System.DateTime? examDateTime, int? age, string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight, string bodyWeightUnit, int? systolicPressure, int? diastolicPressure, string pressureUnit, System.DateTime? dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory, string performedBy, string examClass, string examItem, string sex, string race, string patientSource, string wardNo, string sickbedNo, System.DateTime? requestDateTime, string requestDeptName, string requestPhysician, string technician, System.DateTime? reportDateTime, string reporter, string severityCode, string diagResult, string fileGUID, string heartRate, string PDuration, string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis, string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice, string priority, string examReason, string clinDiag, string custom1, string custom2, string phone_number, string mailing_address)
        {
            // This update goes through AutoMatch rather than RgExam, so its behaviour and return
            // value follow AutoMatch.UpdateByExamID.
            AutoMatch re = new AutoMatch(dbType);
            // All parameters, including phone_number and mailing_address, are passed in signature
            // order.
            return re.UpdateByExamID(appointID, examID, patientID, visitID, patientName, deviceID, examDateTime, age, ageUnit, bodyHeight, bodyHeightUnit, bodyWeight, bodyWeightUnit, systolicPressure, diastolicPressure, pressureUnit, dateOfBirth, medicineHistory, patientStatement, diseaseHistory, performedBy, examClass, examItem, sex, race, patientSource, wardNo, sickbedNo, requestDateTime, requestDeptName, requestPhysician, technician, reportDateTime, reporter, severityCode, diagResult, fileGUID, heartRate, PDuration, PRInterval, QRSDuration, QTInterval, QTcInterval, PAxis, QRSAxis, TAxis, SV1, SV2, RV5, RV6, pacemaker, doctorAdvice, priority, examReason, clinDiag, custom1, custom2, phone_number, mailing_address);
        }
        #endregion 根据检查号更新相应记录

        #region 获得表EXPORT_REGISTER_RECORD相应的检查状态
        /// <summary>
        /// 获得表EXPORT_REGISTER_RECORD相应的检查状态
        /// </summary>
        /// <param name="recordGuid">唯一码</param>
        /// <returns></returns>
        public override DataTable GetExportRegisterRecordStatus(string recordGuid)
        {
            // Reads the status for one record GUID through RgExam.
            RgExam re = new RgExam(dbType);
            return re.GetExportRegisterRecordStatus(recordGuid);
        }

        #endregion 获得表EXPORT_REGISTER_RECORD相应的检查状态

        #region 日积月累排序法生成病人登记号

        /// <summary>
        /// 日积月累排序法生成病人登记号
        /// </summary>
        /// <param name="isAccumulative">1为日累计,0为月累计</param>
        /// <returns></returns>
        public override string NewPatientID(string isAccumulative)
        {
            // "1" gives daily accumulation and "0" monthly. The ID is produced by RgExam against
            // the database.
            RgExam re  = new RgExam(dbType);
            return re.NewPatientID(isAccumulative);
        }

        #endregion 日积月累排序法生成病人登记号

        #region 查询病人基本信息

        /// <summary>
        /// 查询病人基本信息
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetPatientInfoByPatientID(string patientID)
        {
            // Reads the patient's base information through PatientInfo.
            PatientInfo pi=new PatientInfo(dbType);
            return pi.GetPatientInfoByPatientID(patientID);
        }

        #endregion 查询病人基本信息

        #region 获得我的科室

        /// <summary>
        /// 获得我的科室
        /// </summary>
        /// <param name="strUser">用户名称</param>
        /// <returns></returns>
        public override System.Data.DataTable GetRightOfDept(string strUser)
        {
            // Returns the departments the named user has rights to.
            DeptDict dept=new DeptDict(dbType);
            return dept.GetRightOfDept(strUser);
        }

        #endregion 获得我的科室

        #region 获得EXAM_PRIORITY_DICT表

        /// <summary>
        /// 获得EXAM_PRIORITY_DICT表
        /// </summary>
        /// <returns></returns>
        public override System.Data.DataTable GetEXAM_PRIORITY_DICT()
        {
            // Priority dictionary, read through RgExam.
            RgExam re = new RgExam(dbType);
            return re.GetEXAM_PRIORITY_DICT();
        }

        #endregion 获得EXAM_PRIORITY_DICT表

        #region 更新该检查号的检查状态为取消
        /// <summary>
        /// 更新该检查号的检查状态为取消
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public override int UpdateExamInfoStatus(string examId, bool flag)
        {
            // Status change goes through ExamMaster. flag is forwarded unchanged.
            ExamMaster em=new ExamMaster(dbType);
            return em.UpdateExamInfoStatus(examId, flag);

        }
        #endregion 更新该检查号的检查状态为取消
    }
}
