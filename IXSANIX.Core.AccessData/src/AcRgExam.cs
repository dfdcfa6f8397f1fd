using System;
using System.Data;
using System.Data.SqlClient;
using IXSANIX.Core.Data;
using DbType = IXSANIX.Core.Data.DbType;
using IXSANIX.Core.DbSql;

namespace IXSANIX.Core.AccessData
{
    /// <summary>
    /// Base contract for exam registration data access. Callers obtain an instance through one of
    /// the two static factory methods, which pick the SQL Server or PostgreSQL subclass; every data
    /// method is abstract, so each behaviour, including what comes back for an unknown key, is
    /// defined by the chosen implementation.
    /// </summary>
    public abstract class AcRgExam
    {
        /// <summary>
        /// 获取科室信息
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetDeptListTable();

        /// <summary>
        /// 检查明细库中是否有此病人
        /// </summary>
        /// <param name="pid">病人编号</param>
        /// <returns>提示信息</returns>
        public abstract int PatientInfoExist(string pid);

        /// <summary>
        /// 检查体检中心主档中是否有此病人
        /// </summary>
        /// <param name="pid">病人编号</param>
        /// <returns>提示信息</returns>
        public abstract int CheckPatientInfoExist(string pid);

        /// <summary>
        /// 获取有设备的科室列表
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetDeptHasDeviceListTable();

        /// <summary>
        /// 更新下载的检查预约信息
        /// </summary>
        /// <param name="examId">检查流水号</param>
        /// <param name="flag">标志位</param>
        /// <returns></returns>
        public abstract int UpdateExamInfoStatus(string examId, bool flag);

        /// <summary>
        /// 获取病人源信息
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetPatientSourceListTable();

        /// <summary>
        /// 获取检查项目信息
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetExamItemListTable();

        /// <summary>
        /// 获取检查项目信息
        /// </summary>
        /// <param name="exam_calss_code">检查类别编号</param>
        /// <returns>DataTable</returns>
        public abstract DataTable GetExamItemListTableByExam_Class_Code(string exam_calss_code);

        /// <summary>
        /// 获取检查项目信息
        /// </summary>
        /// <param name="selName"></param>
        /// <returns>DataTable</returns>
        public abstract DataTable GetExamItem(string selName);

        /// <summary>
        /// 获取检查类别信息
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetExamClassListTable();

        /// <summary>
        /// 获取币种列表
        /// </summary>
        /// <param name="isRegisterDialog">是否获取挂号界面币种</param>
        /// <returns>DataTable</returns>
        public abstract DataTable GetCurrencyUnitTable(bool isRegisterDialog);

        /// <summary>
        /// 根据检查流水号获取检查类别编号
        /// </summary>
        /// <param name="examId">检查流水号</param>
        /// <returns></returns>
        public abstract string GetExamClassCodeByExamID(string examId);

        /// <summary>
        /// 根据检查类别名字获取检查类别编号
        /// </summary>
        /// <param name="exam_class_name">检查类别名字</param>
        /// <returns>检查类别编号</returns>
        public abstract string GetExamClassCodeListTableByExamClassName(string exam_class_name);

        /// <summary>
        /// 根据检查项目名字获取检查项目编号
        /// </summary>
        /// <param name="exam_item_name">检查项目名字</param>
        /// <returns>检查项目编号</returns>
        public abstract string GetExamItemCodeByExamItemName(string exam_item_name);

        /// <summary>
        /// 获取种族列表
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetRaceListTable();

        /// <summary>
        /// 获取性别列表
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetSexListTable();

        /// <summary>
        /// 得到最大的检查流水号
        /// </summary>
        /// <returns>检查流水号</returns>
        public abstract string GetMaxExamId();

        /// <summary>
        /// 获取心电设备列表
        /// </summary>
        /// <param name="deptID">科室ID</param>
        /// <returns>DataTable</returns>
        public abstract DataTable GetECGDevicesListTable(string deptID);

        /// <summary>
        /// 获取诊断结果严重程度列表
        /// </summary>
        /// <returns>DataTable</returns>
        public abstract DataTable GetSeverityListTable();

        /// <summary>
        /// 获取检查预约表的结果集
        /// </summary>
        /// <param name="patientID">病人ID</param>
        /// <param name="patientSourceName">病人源信息</param>
        /// <param name="visitID">门诊住院号</param>
        /// <param name="appointID">预约号</param>
        /// <param name="neglectNull">是否忽略查询条件</param>
        /// <returns>DataTable</returns>
        public abstract DataTable GetExamAppointsTable(string patientID, string patientSourceName,
                string visitID, string appointID, bool neglectNull);

        /// <summary>
        /// 获取检查信息表的结果集。
        /// </summary>
        /// <param name="examID">检查ID</param>
        /// <returns>DataTable</returns>
        public abstract DataTable GetDataByExamId(string examID);

        /// <summary>
        /// 新增EXAM_MASTER表的一行
        /// </summary>
        /// <param name="examId"></param>
        /// <param name="appoint_id"></param>
        /// <param name="performed_by"></param>
        /// <param name="exam_class"></param>
        /// <param name="exam_item"></param>
        /// <param name="patient_id"></param>
        /// <param name="patient_name"></param>
        /// <param name="sex"></param>
        /// <param name="date_of_birth"></param>
        /// <param name="race"></param>
        /// <param name="unit"></param>
        /// <param name="mailing_address"></param>
        /// <param name="zip_code"></param>
        /// <param name="phone_number"></param>
        /// <param name="age"></param>
        /// <param name="age_unit"></param>
        /// <param name="body_height"></param>
        /// <param name="body_height_unit"></param>
        /// <param name="body_weight"></param>
        /// <param name="body_weight_unit"></param>
        /// <param name="systolic_pressure"></param>
        /// <param name="diastolic_pressure"></param>
        /// <param name="pressure_unit"></param>
        /// <param name="exam_reason"></param>
        /// <param name="clin_symp"></param>
        /// <param name="phys_sign"></param>
        /// <param name="relevant_lab_test"></param>
        /// <param name="relevant_diag"></param>
        /// <param name="patient_source"></param>
        /// <param name="visit_id"></param>
        /// <param name="ward_no"></param>
        /// <param name="sickbed_no"></param>
        /// <param name="fee"></param>
        /// <param name="currency_unit"></param>
        /// <param name="req_date_time"></param>
        /// <param name="req_dept_name"></param>
        /// <param name="req_physician"></param>
        /// <param name="req_memo"></param>
        /// <param name="device_id"></param>
        /// <param name="clinDiag"></param>
        /// <param name="result_status"></param>
        /// <param name="custom_1"></param>
        /// <param name="custom_2"></param>
        /// <param name="medicine_history"></param>
        /// <param name="patient_statement"></param>
        /// <param name="disease_history"></param>
        /// <param name="regist_user_id"></param>
        /// <param name="serialno"></param>
        /// <param name="callstatus"></param>
        /// <param name="consultation"></param>
        /// <param name="order_date_time"></param>
        /// <param name="pacemake"></param>
        /// <param name="fileGuid"></param>
        /// <returns>插入EXAM_MASTER表的一行</returns>
        public abstract string InsertExamMasterRow(
        string examId, string appoint_id, string performed_by, string exam_class,
        string exam_item, string patient_id, string patient_name, string sex,
        DateTime? date_of_birth, string race, string unit, string mailing_address,
        string zip_code, string phone_number, int? age, string age_unit,
        int? body_height, string body_height_unit, int? body_weight,
        string body_weight_unit, int? systolic_pressure, int? diastolic_pressure,
        string pressure_unit, string exam_reason, string clin_symp, string phys_sign,
        string relevant_lab_test, string relevant_diag, string patient_source,
        string visit_id, string ward_no, string sickbed_no, decimal fee,
        string currency_unit, DateTime? req_date_time, string req_dept_name,
        string req_physician, string req_memo, string device_id,
        string clinDiag, string result_status, string custom_1,
        string custom_2, string medicine_history, string patient_statement,
        string disease_history, string regist_user_id, string serialno,
        string callstatus, string consultation, DateTime? order_date_time,
        string pacemake, string fileGuid, string operater, string reqConsultationDateTime,
        string reqConsultationPhysician, string consultationPurpose, string priority,
        string tAxis, string qrsAxis, string pAxis, string qtcInterval, string qtInterval, string qrsDuration,
        string prInterval, string pDuration, string heartRate, string exportStatus, string uploadStatus,
        string diagResult, string reasonStatements, string severity, string reporter, string reportDateTime,
        string technician, string examDateTime, string doctorAdvice, string printStatus, string recordGuid);

        /// <summary>
        /// 修改EXAM_MASTER表的一行
        /// </summary>
        /// <param name="examId"></param>
        /// <param name="appointId"></param>
        /// <param name="performedBy"></param>
        /// <param name="examClass"></param>
        /// <param name="examItem"></param>
        /// <param name="patientId"></param>
        /// <param name="patientName"></param>
        /// <param name="sex"></param>
        /// <param name="dateOfBirth"></param>
        /// <param name="race"></param>
        /// <param name="unit"></param>
        /// <param name="mailingAddress"></param>
        /// <param name="zipCode"></param>
        /// <param name="phoneNumber"></param>
        /// <param name="age"></param>
        /// <param name="ageUnit"></param>
        /// <param name="bodyHeight"></param>
        /// <param name="bodyHeightUnit"></param>
        /// <param name="bodyWeight"></param>
        /// <param name="bodyWeightUnit"></param>
        /// <param name="systolicPressure"></param>
        /// <param name="diastolicPressure"></param>
        /// <param name="pressureUnit"></param>
        /// <param name="examReason"></param>
        /// <param name="clinSymp"></param>
        /// <param name="physSign"></param>
        /// <param name="relevantLabTest"></param>
        /// <param name="relevantDiag"></param>
        /// <param name="patientSource"></param>
        /// <param name="visitId"></param>
        /// <param name="wardNo"></param>
        /// <param name="sickbedNo"></param>
        /// <param name="fee"></param>
        /// <param name="currencyUnit"></param>
        /// <param name="reqDateTime"></param>
        /// <param name="reqDeptName"></param>
        /// <param name="reqPhysician"></param>
        /// <param name="reqMemo"></param>
        /// <param name="deviceId"></param>
        /// <param name="clinDiag"></param>
        /// <param name="resultStatus"></param>
        /// <param name="custom1"></param>
        /// <param name="custom2"></param>
        /// <param name="medicineHistory"></param>
        /// <param name="patientStatement"></param>
        /// <param name="diseaseHistory"></param>
        /// <param name="registUserId"></param>
        /// <param name="registDateTime"></param>
        /// <param name="pacemake"></param>
        /// <param name="operater"></param>
        /// <param name="priority"></param>
        /// <param name="reasonStatements"></param>
        /// <param name="severity"></param>
        /// <param name="reporter"></param>
        /// <param name="technician"></param>
        /// <param name="doctorAdvice"></param>
        /// <param name="printStatus"></param>
        /// <returns></returns>
        public abstract string UpdateExamMasterRow(
        string examId, string appointId, string performedBy, string examClass,
        string examItem, string patientId, string patientName, string sex,
        DateTime? dateOfBirth, string race, string unit, string mailingAddress,
        string zipCode, string phoneNumber, int? age, string ageUnit,
        int? bodyHeight, string bodyHeightUnit, int? bodyWeight,
        string bodyWeightUnit, int? systolicPressure, int? diastolicPressure,
        string pressureUnit, string examReason, string clinSymp, string physSign,
        string relevantLabTest, string relevantDiag, string patientSource,
        string visitId, string wardNo, string sickbedNo, decimal fee,
        string currencyUnit, DateTime? reqDateTime, string reqDeptName,
        string reqPhysician, string reqMemo, string deviceId,
        string clinDiag, string resultStatus, string custom1,
        string custom2, string medicineHistory, string patientStatement,
        string diseaseHistory, string registUserId, DateTime? registDateTime, string pacemake,
        string operater, string priority, string reasonStatements,
        string severity, string reporter, string technician, string doctorAdvice, string printStatus);

        /// <summary>
        /// 修改EXAM_MASTER表的公钥和数字签名
        /// </summary>
        /// <param name="EXAM_ID"></param>
        /// <param name="publicKey"></param>
        /// <param name="elecSign"></param>
        public abstract int UpdateEXAM_MASTER(string EXAM_ID, string publicKey, string elecSign);

        /// <summary>
        /// 获取表EXAM_MASTER的某一行
        /// </summary>
        /// <param name="ExamID"></param>
        /// <returns></returns>
        public abstract DataTable GetEXAM_MASTER_ByExamID(string ExamID);

        /// <summary>
        /// 根据EXAM_ID修改EXAM_MASTER表的某一行
        /// </summary>
        /// <param name="appointID"></param>
        /// <param name="examID"></param>
        /// <param name="patientID"></param>
        /// <param name="visitID"></param>
        /// <param name="patientName"></param>
        /// <param name="deviceID"></param>
        /// <param name="examDateTime"></param>
        /// <param name="age"></param>
        /// <param name="ageUnit"></param>
        /// <param name="bodyHeight"></param>
        /// <param name="bodyHeightUnit"></param>
        /// <param name="bodyWeight"></param>
        /// <param name="bodyWeightUnit"></param>
        /// <param name="systolicPressure"></param>
        /// <param name="diastolicPressure"></param>
        /// <param name="pressureUnit"></param>
        /// <param name="dateOfBirth"></param>
        /// <param name="medicineHistory"></param>
        /// <param name="patientStatement"></param>
        /// <param name="diseaseHistory"></param>
        /// <param name="performedBy"></param>
        /// <param name="examClass"></param>
        /// <param name="examItem"></param>
        /// <param name="sex"></param>
        /// <param name="race"></param>
        /// <param name="patientSource"></param>
        /// <param name="wardNo"></param>
        /// <param name="sickbedNo"></param>
        /// <param name="requestDateTime"></param>
        /// <param name="requestDeptName"></param>
        /// <param name="requestPhysician"></param>
        /// <param name="technician"></param>
        /// <param name="reportDateTime"></param>
        /// <param name="reporter"></param>
        /// <param name="severityCode"></param>
        /// <param name="diagResult"></param>
        /// <param name="fileGUID"></param>
        /// <param name="heartRate"></param>
        /// <param name="PDuration"></param>
        /// <param name="PRInterval"></param>
        /// <param name="QRSDuration"></param>
        /// <param name="QTInterval"></param>
        /// <param name="QTcInterval"></param>
        /// <param name="PAxis"></param>
        /// <param name="QRSAxis"></param>
        /// <param name="TAxis"></param>
        /// <param name="SV1"></param>
        /// <param name="SV2"></param>
        /// <param name="RV5"></param>
        /// <param name="RV6"></param>
        /// <param name="pacemaker"></param>
        /// <param name="doctorAdvice"></param>
        /// <param name="priority"></param>
        /// <param name="examReason"></param>
        /// <param name="clinDiag"></param>
        /// <param name="custom1"></param>
        /// <param name="custom2"></param>
        /// <param name="phone_number"></param>
        /// <param name="mailing_address"></param>
        /// <returns></returns>
        public abstract bool UpdateExamInfoByExamID(
        string appointID, string examID, string patientID, string visitID,
        string patientName, string deviceID, DateTime? examDateTime, int? age,
        string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight,
        string bodyWeightUnit, int? systolicPressure, int? diastolicPressure,
        string pressureUnit, DateTime? dateOfBirth, string medicineHistory, string patientStatement,
        string diseaseHistory, string performedBy, string examClass, string examItem,
        string sex, string race, string patientSource, string wardNo,
        string sickbedNo, DateTime? requestDateTime, string requestDeptName,
        string requestPhysician, string technician, DateTime? reportDateTime,
        string reporter, string severityCode, string diagResult, string fileGUID,
        string heartRate, string PDuration, string PRInterval, string QRSDuration,
        string QTInterval, string QTcInterval, string PAxis, string QRSAxis,
        string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker,
        string doctorAdvice, string priority, string examReason, string clinDiag,
        string custom1, string custom2, string phone_number, string mailing_address);

        /// <summary>
        /// 根据登记记录GUID
        /// </summary>
        /// <param name="recordGuid"></param>
        /// <returns></returns>
        public abstract DataTable GetExportRegisterRecordStatus(string recordGuid);

        /// <summary>
        /// 得到新的病人ID
        /// </summary>
        /// <param name="isAccumulative"></param>
        /// <returns>病人ID</returns>
        public abstract string NewPatientID(string isAccumulative);

        /// <summary>
        /// 根据病人ID得到病人信息
        /// </summary>
        /// <param name="patientID">病人ID</param>
        /// <returns>DataTable</returns>
        public abstract DataTable GetPatientInfoByPatientID(string patientID);

        /// <summary>
        /// 获取当前科室
        /// </summary>
        /// <param name="strUser"></param>
        /// <returns></returns>
        public abstract DataTable GetRightOfDept(string strUser);

        /// <summary>
        /// 获取检查的严重程度
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetEXAM_PRIORITY_DICT();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public static AcRgExam GetAcRgExam()
        {
            // Starts as null so that each branch either assigns an implementation or leaves early;
            // the variable is returned only after one of the two known settings matched.
            AcRgExam _AcRgExam = null;
            // The setting is compared with exact, case-sensitive string equality, so only
            // "Network" and "Local" select an implementation; any other spelling, an empty value
            // or a null falls through to the null return.
            string flagDB = DbType.GetDbType();
            if (flagDB == "Network")
            {
                // "Network" maps to the SQL Server implementation, built with its parameterless
                // constructor.
                _AcRgExam = new AcRgExamBySQLServer();
            }
            else if (flagDB == "Local")
            {
                // "Local" maps to the PostgreSQL implementation; here it is built without
                // arguments, whereas the string overload passes the type string to its
                // constructor.
                _AcRgExam = new AcRgExamByPostgreSQL();
            }
            else
            {
                // Callers must check for null: an unrecognised database setting yields no instance
                // at all rather than a default, unlike the overload that takes a string.
                return null;
            }
            // Reached only when one of the two recognised settings matched, so the value returned
            // here is never null.
            return _AcRgExam;
        }

        /// <summary>
        /// 用一个字符串得到一个对象实体
        /// </summary>
        public static AcRgExam GetAcRgExam(string dbType)
        {
            // No initial value is needed because both branches below assign it, so this overload
            // never returns null.
            AcRgExam _AcRgExam;
            // Only the exact string "Local" selects PostgreSQL; every other value, including null,
            // an empty string or "Network", falls to the SQL Server branch.
            if (dbType == "Local")
            {
                // The given type string is passed on to the PostgreSQL constructor, unlike the
                // parameterless construction in the overload that reads the setting.
                _AcRgExam = new AcRgExamByPostgreSQL(dbType);
            }
            else
            {
                // SQL Server is the fallback for any value other than "Local", so a misspelt
                // setting connects to the server database instead of failing.
                _AcRgExam = new AcRgExamBySQLServer();
            }

            // Always a fresh instance; neither factory method caches or shares the object between
            // calls.
            return _AcRgExam;
        }
    }
}
