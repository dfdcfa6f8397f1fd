/*
 * Looks up examination records by exam ID, patient ID, patient name, visit ID or appointment ID,
 * and writes matching results back to the database. Every method follows the same path. It builds
 * a fresh parameter table of name/value rows, pairs it with a fixed statement from SqlContext, and
 * hands both to the helper picked in the constructor from the database type string. UpdateByExamID
 * builds two parameter tables, one for the exam statement and one for the patient statement, and
 * runs them together through ExecuteSqlTran. The stored type string is reused there to build a
 * department dictionary for the same database kind.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using System.Data;
using IXSANIX.Core.DbSql.Dictionary;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class AutoMatch
    {
        /// <summary>
        /// Chosen once in the constructor from the database type string and used by every query and
        /// write in the class, so one instance always talks to one kind of database.
        /// </summary>
        private SQLHelperBase helper;
        /// <summary>
        /// 数据库类型（Oracle or SQLServer）
        /// </summary>
        private string DbType = "";

        /// <summary>
        /// 构造方法，传入数据库类型，实例化SqlHelper类
        /// </summary>
        /// <param name="dbType">数据库类型（Oracle or SQLServer）</param>
        public AutoMatch(string dbType)
        {
            DbType = dbType;
            // The helper is created here and never reassigned, so the choice of database is fixed
            // for the object's lifetime; a different type needs a new AutoMatch.
            helper = SQLHelperBase.GetHelper(dbType);
        }

        /// <summary>
        /// 根据检查号查询未匹配的检查
        /// </summary>
        /// <param name="examId">检查号</param>
        /// <returns>未匹配的检查</returns>
        public DataTable GetDataByExamId(string examId)
        {

            // A new parameter table is made on every call, and each row holds a parameter name
            // followed by its value, so values from one call cannot carry over into the next.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@exam_id", examId });
            // This method only binds @exam_id. Which records count as unmatched is decided
            // entirely by the SqlContext statement, and its result table is returned to the caller
            // unchanged.
            return helper.Query(SqlContext.GetDataByExamId, paramTable);
        }

        /// <summary>
        /// 根据病人ID查询未匹配的检查
        /// </summary>
        /// <param name="patientId">病人ID</param>
        /// <returns>未匹配的检查</returns>
        public DataTable GetDataByPatientId(string patientId)
        {
            // Same pattern as the exam lookup, binding @patient_id. The value is passed as given,
            // so a null or empty ID goes to the statement without substitution.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@patient_id", patientId });
            return helper.Query(SqlContext.GetDataByPatientId, paramTable);
        }

        /// <summary>
        /// 根据检查号查询已匹配的检查
        /// </summary>
        /// <param name="examID">检查号</param>
        /// <returns>已匹配的检查</returns>
        public DataTable GetRegistedByExamID(string examID)
        {
            // Binds the same @exam_id name as GetDataByExamId but runs a different SqlContext
            // statement. Only the statement text separates the matched lookup from the unmatched
            // one.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@exam_id", examID });
            return helper.Query(SqlContext.GetRegistedByExamID, paramTable);
        }

        /// <summary>
        /// 根据病人ID查询已匹配的检查
        /// </summary>
        /// <param name="patientID">病人ID</param>
        /// <returns>已匹配的检查</returns>
        public DataTable GetRegistedByPatientID(string patientID)
        {
            // Binds @patient_id for the matched-record statement; the returned table comes
            // straight from the helper.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@patient_id", patientID });
            return helper.Query(SqlContext.GetRegistedByPatientID, paramTable);
        }

        /// <summary>
        /// 根据病人姓名查询已匹配的检查
        /// </summary>
        /// <param name="patientName">病人姓名</param>
        /// <returns>已匹配的检查</returns>
        public DataTable GetRegistedByPatientName(string patientName)
        {
            // The parameter name here is @patientname, without an underscore, unlike the other
            // multi-word names in this class. It must stay spelled this way for this statement.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@patientname", patientName });
            return helper.Query(SqlContext.GetRegistedByPatientName, paramTable);
        }

        /// <summary>
        /// 根据就诊号查询已匹配的检查
        /// </summary>
        /// <param name="visitID">就诊号</param>
        /// <param name="patientSource">就诊类型</param>
        /// <returns>已匹配的检查</returns>
        public DataTable GetRegistedByVisitID(string visitID, string patientSource)
        {
            // Two rows are bound, visit ID first and then patient source, so the statement can
            // narrow a visit ID that is shared across different patient sources.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@visit_id", visitID });
            // The source string is passed through as given; no default is put in place when it is
            // empty.
            paramTable.Rows.Add(new Object[] { "@patient_source", patientSource });
            return helper.Query(SqlContext.GetRegistedByVisitID, paramTable);
        }

        /// <summary>
        /// 根据就诊号查询已匹配的检查（就诊类型無法判定时调用）
        /// </summary>
        /// <param name="visitID">就诊号</param>
        /// <returns>已匹配的检查</returns>
        public DataTable GetRegistedByVisitID_NoSource(string visitID)
        {
            // Only the visit ID is bound, so the result can contain records from any patient
            // source that uses the same visit ID.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@visit_id", visitID });

            // Uses a separate SqlContext statement that needs no @patient_source value, rather
            // than passing an empty source to the two-parameter one.
            return helper.Query(SqlContext.GetRegistedByVisitID_NoSource, paramTable);
        }

        /// <summary>
        /// 根据预约ID查询已匹配的检查
        /// </summary>
        /// <param name="appointID">预约ID</param>
        /// <returns>已匹配的检查</returns>
        public DataTable GetRegistedByAppointID(string appointID)
        {
            // Binds @appoint_id for the appointment lookup; like the other lookups, it returns the
            // helper's result with no post-processing.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@appoint_id", appointID });
            return helper.Query(SqlContext.GetRegistedByAppointID, paramTable);
        }

        /// <summary>
        /// 根据检查ID更新匹配信息
        /// </summary>
        /// <param name="appointID">预约ID</param>
        /// <param name="examID">检查ID</param>
        /// <param name="patientID">病人ID</param>
        /// <param name="visitID">就诊ID</param>
        /// <param name="patientName">病人姓名</param>
        /// <param name="deviceID">设备ID</param>
        /// <param name="examDateTime">检查时间</param>
        /// <param name="age">年龄</param>
        /// <param name="ageUnit">年龄单位</param>
        /// <param name="bodyHeight">身高</param>
        /// <param name="bodyHeightUnit">身高单位</param>
        /// <param name="bodyWeight">体重</param>
        /// <param name="bodyWeightUnit">体重单位</param>
        /// <param name="systolicPressure">收缩压</param>
        /// <param name="diastolicPressure">舒张压</param>
        /// <param name="pressureUnit">血压单位</param>
        /// <param name="dateOfBirth">出生日期</param>
        /// <param name="medicineHistory">药物历史</param>
        /// <param name="patientStatement">病人陈述</param>
        /// <param name="diseaseHistory">病史</param>
        /// <param name="performedBy">检查操作者</param>
        /// <param name="examClass">检查类型</param>
        /// <param name="examItem">检查方法</param>
        /// <param name="sex">性别</param>
        /// <param name="race">种族</param>
        /// <param name="patientSource">门（急）诊号</param>
        /// <param name="wardNo">病人所在病区</param>
        /// <param name="sickbedNo">床号</param>
        /// <param name="requestDateTime">申请时间</param>
        /// <param name="requestDeptName">申请科室</param>
        /// <param name="requestPhysician">申请医生</param>
        /// <param name="technician">技师</param>
        /// <param name="reportDateTime">报告时间</param>
        /// <param name="reporter">报告者</param>
        /// <param name="severityCode">危急值标识码</param>
        /// <param name="diagResult">诊断结果</param>
        /// <param name="fileGUID">关联影像GUID</param>
        /// <param name="heartRate">心率</param>
        /// <param name="PDuration">P波时限</param>
        /// <param name="PRInterval">PR间期</param>
        /// <param name="QRSDuration">QRS时长</param>
        /// <param name="QTInterval">QT间期</param>
        /// <param name="QTcInterval">QTc间期</param>
        /// <param name="PAxis">P波电轴</param>
        /// <param name="QRSAxis">QRS电轴</param>
        /// <param name="TAxis">T波电轴</param>
        /// <param name="SV1">V1导SV1</param>
        /// <param name="SV2">V2导SV2</param>
        /// <param name="RV5">V5导RV5</param>
        /// <param name="RV6">V6导RV6</param>
        /// <param name="pacemaker">安装起搏器</param>
        /// <param name="doctorAdvice">医生建议</param>
        /// <param name="priority">优先级</param>
        /// <param name="examReason">检查原因</param>
        /// <param name="clinDiag">临床诊断</param>
        /// <param name="custom1">自定义字段1</param>
        /// <param name="custom2">自定义字段2</param>
        /// <param name="phone_number">联系电话</param>
        /// <param name="mailing_address">邮寄地址</param>
        /// <returns>
        /// true 匹配信息更新成功
        /// false 匹配信息更新失败
        /// </returns>
        public bool UpdateByExamID(string appointID, string examID, string patientID, string visitID,
            string patientName, string deviceID, DateTime? examDateTime, int? age, string ageUnit, int? bodyHeight,
            string bodyHeightUnit, int? bodyWeight, string bodyWeightUnit, int? systolicPressure, int? diastolicPressure, 
            string pressureUnit, DateTime? dateOfBirth, string medicineHistory, string patientStatement, string diseaseHistory,
            string performedBy, string examClass, string examItem, string sex, string race, string patientSource, string wardNo, 
            string sickbedNo, DateTime? requestDateTime, string requestDeptName, string requestPhysician, string technician, DateTime? reportDateTime,
            string reporter, string severityCode, string diagResult, string fileGUID, string heartRate, string PDuration,
            string PRInterval, string QRSDuration, string QTInterval, string QTcInterval, string PAxis, string QRSAxis,
            string TAxis, string SV1, string SV2, string RV5, string RV6, string pacemaker, string doctorAdvice,
            string priority, string examReason, string clinDiag, string custom1, string custom2, string phone_number, string mailing_address)
        {
            //EXAM信息表
            DataTable paramTableEXAM = CustomerDataTable.GetDataTable();
            // Identifiers are bound as given, with no empty-to-null conversion. A null or empty
            // appointID, examID, patientID or visitID reaches the update statement unchanged.
            paramTableEXAM.Rows.Add(new Object[] { "@appoint_id", appointID });
            paramTableEXAM.Rows.Add(new Object[] { "@exam_id", examID });
            paramTableEXAM.Rows.Add(new Object[] { "@patient_id", patientID });
            paramTableEXAM.Rows.Add(new Object[] { "@visit_id", visitID });
            paramTableEXAM.Rows.Add(new Object[] { "@device_id", deviceID });
            // Nullable dates become DBNull.Value when missing, so the column is written as SQL
            // NULL. Otherwise the boxed DateTime is bound.
            if (examDateTime != null)
            {
                paramTableEXAM.Rows.Add(new Object[] { "@exam_date_time", examDateTime });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@exam_date_time", DBNull.Value });
            }
            // For an int? with no value, ToString returns an empty string, which is how a missing
            // age is detected. For example, age 45 binds the string "45" and a null age binds
            // DBNull.Value. The number is bound as text, not as an int.
            if (!string.IsNullOrEmpty(age.ToString()))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@age", age.ToString() });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@age", DBNull.Value });
            }
            // Unit strings are bound as given, even when the matching measurement was null and
            // bound as DBNull.
            paramTableEXAM.Rows.Add(new Object[] { "@age_unit", ageUnit });
            // Same empty-string test as age. Weight is added before height here, so row order does
            // not follow the method's parameter order.
            if (!string.IsNullOrEmpty(bodyWeight.ToString())) //体重
            {
                paramTableEXAM.Rows.Add(new Object[] { "@body_weight", bodyWeight.ToString() });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@body_weight", DBNull.Value });
            }
            paramTableEXAM.Rows.Add(new Object[] { "@body_weight_unit", bodyWeightUnit });
            // Height uses the same rule: a missing value becomes DBNull and a present one is bound
            // as its string form, such as 170 becoming "170".
            if (!string.IsNullOrEmpty(bodyHeight.ToString()))//身高
            {
                paramTableEXAM.Rows.Add(new Object[] { "@body_height", bodyHeight.ToString() });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@body_height", DBNull.Value });
            }
            paramTableEXAM.Rows.Add(new Object[] { "@body_height_unit", bodyHeightUnit });
            // Systolic and diastolic pressure are checked one by one, so a reading with only one
            // value binds a number for one and DBNull for the other.
            if (!string.IsNullOrEmpty(systolicPressure.ToString()))//收缩压
            {
                paramTableEXAM.Rows.Add(new Object[] { "@systolic_pressure", systolicPressure.ToString() });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@systolic_pressure", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(diastolicPressure.ToString()))//舒张压
            {
                paramTableEXAM.Rows.Add(new Object[] { "@diastolic_pressure", diastolicPressure.ToString() });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@diastolic_pressure", DBNull.Value });
            }
            // Pressure unit and the three free-text history fields have no null handling and are
            // bound as received.
            paramTableEXAM.Rows.Add(new Object[] { "@pressure_unit", pressureUnit });
            paramTableEXAM.Rows.Add(new Object[] { "@medicine_history", medicineHistory });
            paramTableEXAM.Rows.Add(new Object[] { "@patient_statement", patientStatement });
            paramTableEXAM.Rows.Add(new Object[] { "@disease_history", diseaseHistory });
            // An empty or null operator is replaced by the literal "1" rather than NULL, so
            // @performed_by always carries a value.
            if (!string.IsNullOrEmpty(performedBy))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@performed_by", performedBy });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@performed_by", "1" });
            }
            // Exam class, exam item, patient source, ward and bed numbers are bound as received.
            paramTableEXAM.Rows.Add(new Object[] { "@exam_class", examClass });
            paramTableEXAM.Rows.Add(new Object[] { "@exam_item", examItem });
            paramTableEXAM.Rows.Add(new Object[] { "@patient_source", patientSource });
            paramTableEXAM.Rows.Add(new Object[] { "@ward_no", wardNo });
            paramTableEXAM.Rows.Add(new Object[] { "@sickbed_no", sickbedNo });
            // A missing request time is bound as DBNull.Value, the same way as the exam and report
            // times.
            if (requestDateTime != null)
            {
                paramTableEXAM.Rows.Add(new Object[] { "@req_date_time", requestDateTime });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@req_date_time", System.DBNull.Value });
            }
            // The caller passes a department name, but @req_dept receives whatever code
            // GetDeptCodeByName returns for it. A new ReqDeptDict is built on every update, using
            // the DbType stored by the constructor.
            string requestDept = "";
            ReqDeptDict reqDept = new ReqDeptDict(DbType);
            requestDept = reqDept.GetDeptCodeByName(requestDeptName);
            paramTableEXAM.Rows.Add(new Object[] { "@req_dept", requestDept });
            // The requesting physician is bound as received, with no empty-to-null conversion.
            paramTableEXAM.Rows.Add(new Object[] { "@req_physician", requestPhysician });
            // Technician and reporter turn empty strings into DBNull. This differs from
            // performedBy, which gets a literal default.
            if (!string.IsNullOrEmpty(technician))//技师
            {
                paramTableEXAM.Rows.Add(new Object[] { "@technician", technician });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@technician", DBNull.Value });
            }
            // Report time follows the nullable-date rule: DBNull when absent, the boxed DateTime
            // otherwise.
            if (reportDateTime != null)
            {
                paramTableEXAM.Rows.Add(new Object[] { "@report_date_time", reportDateTime });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@report_date_time", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(reporter))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@reporter", reporter });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@reporter", DBNull.Value });
            }
            // An empty severity code is replaced by the literal "UNKNOWN", so @severity is never
            // NULL.
            if (!string.IsNullOrEmpty(severityCode))//危急值标识码
            {
                paramTableEXAM.Rows.Add(new Object[] { "@severity", severityCode });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@severity", "UNKNOWN" });
            }
            // The parameter name is upper case, @PRIORITY. An empty priority becomes the literal
            // "R".
            if (!string.IsNullOrEmpty(priority))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@PRIORITY", priority });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@PRIORITY", "R" });
            }
            // The diagnosis result is bound as received, even when it is null or empty.
            paramTableEXAM.Rows.Add(new Object[] { "@diag_result", diagResult });
            // The file GUID that links images to the exam becomes DBNull when empty.
            if (!string.IsNullOrEmpty(fileGUID))//影像关联
            {
                paramTableEXAM.Rows.Add(new Object[] { "@file_guid", fileGUID });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@file_guid", DBNull.Value });
            }

            //病人信息表
            DataTable paramTablePatient = CustomerDataTable.GetDataTable();
            // The patient table starts with the same patientID as the exam table, so both
            // statements in the transaction work on the same patient.
            paramTablePatient.Rows.Add(new Object[] { "@patient_id", patientID });
            paramTablePatient.Rows.Add(new Object[] { "@patient_name", patientName });
            // Date of birth follows the nullable-date rule and goes into the patient table.
            if (dateOfBirth != null)
            {
                paramTablePatient.Rows.Add(new Object[] { "@date_of_birth", dateOfBirth });
            }
            else
            {
                paramTablePatient.Rows.Add(new Object[] { "@date_of_birth", System.DBNull.Value });
            }
            // Although this block comes after the patient table is created, the ECG measurements
            // are all added to the exam table. Each one is a string, and null or empty becomes
            // DBNull.
            if (!string.IsNullOrEmpty(heartRate))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@heart_rate", heartRate });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@heart_rate", DBNull.Value });
            }
            // P duration and the interval fields below repeat the same test: a non-empty string is
            // bound as is, otherwise DBNull.
            if (!string.IsNullOrEmpty(PDuration))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@p_duration", PDuration });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@p_duration", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(PRInterval))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@pr_interval", PRInterval });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@pr_interval", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(QRSDuration))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qrs_duration", QRSDuration });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qrs_duration", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(QTInterval))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qt_interval", QTInterval });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qt_interval", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(QTcInterval))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qtc_interval", QTcInterval });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qtc_interval", DBNull.Value });
            }
            // The three axis values follow the same empty-to-DBNull rule as the durations and
            // intervals above.
            if (!string.IsNullOrEmpty(PAxis))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@p_axis", PAxis });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@p_axis", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(QRSAxis))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qrs_axis", QRSAxis });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@qrs_axis", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(TAxis))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@t_axis", TAxis });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@t_axis", DBNull.Value });
            }
            // SV1, SV2, RV5 and RV6 are bound as the strings received, with no numeric parsing.
            if (!string.IsNullOrEmpty(SV1))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@sv1", SV1 });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@sv1", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(SV2))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@sv2", SV2 });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@sv2", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(RV5))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@rv5", RV5 });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@rv5", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(RV6))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@rv6", RV6 });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@rv6", DBNull.Value });
            }
            // An empty pacemaker flag becomes the literal "2" rather than NULL, so this column
            // always gets a value.
            if (!string.IsNullOrEmpty(pacemaker))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@pacemaker", pacemaker });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@pacemaker", "2" });
            }
            // Doctor's advice, exam reason and clinical diagnosis all turn empty strings into
            // DBNull.
            if (!string.IsNullOrEmpty(doctorAdvice))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@doctor_advice", doctorAdvice });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@doctor_advice", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(examReason))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@exam_reason", examReason });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@exam_reason", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(clinDiag))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@clin_diag", clinDiag });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@clin_diag", DBNull.Value });
            }
            // The two custom fields follow the same rule and are the last rows added to the exam
            // table.
            if (!string.IsNullOrEmpty(custom1))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@custom_1", custom1 });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@custom_1", DBNull.Value });
            }
            if (!string.IsNullOrEmpty(custom2))
            {
                paramTableEXAM.Rows.Add(new Object[] { "@custom_2", custom2 });
            }
            else
            {
                paramTableEXAM.Rows.Add(new Object[] { "@custom_2", DBNull.Value });
            }

            // Sex and race are added to the patient table as received, after all exam rows have
            // been added.
            paramTablePatient.Rows.Add(new Object[] { "@sex", sex });
            paramTablePatient.Rows.Add(new Object[] { "@race", race });
            // Mailing address and phone number turn null into an empty string, not DBNull, so
            // these two patient columns get "" when nothing is supplied.
            paramTablePatient.Rows.Add(new Object[] { "@mailing_address", string.IsNullOrEmpty(mailing_address) ? "" : mailing_address });
            paramTablePatient.Rows.Add(new Object[] { "@phone_number", string.IsNullOrEmpty(phone_number) ? "" : phone_number });
            //创建sql及参数列表
            List<string> paramSql = new List<string>();
            // The statement list and the table list are parallel. Index 0 pairs the exam update
            // with the exam table, and index 1 pairs the patient update with the patient table.
            // Reordering one list without the other would bind parameters to the wrong statement.
            paramSql.Add(SqlContext.UpdateByExamID);
            paramSql.Add(SqlContext.UpdatePatientInfoByExamId);
            List<DataTable> paramTableList = new List<DataTable>();
            paramTableList.Add(paramTableEXAM);
            paramTableList.Add(paramTablePatient);
            // Both statements are handed to ExecuteSqlTran together with their parameter tables,
            // and its integer result alone decides the return value.
            int Count = helper.ExecuteSqlTran(paramSql, paramTableList);
            // Any non-negative result counts as success, including zero. Only a negative value
            // from ExecuteSqlTran makes this method return false.
            if (Count >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>  
        /// 插入匹配表并返回执行结果
        /// </summary>
        /// <param name="appointID">预约号</param>
        /// <param name="examID">检查号</param>
        /// <param name="performedBy">检查人员</param>
        /// <param name="examClass">检查方法</param>
        /// <param name="examItem">检查项目</param>
        /// <param name="patientID">病人号</param>
        /// <param name="name">病人姓名</param>
        /// <param name="sex">性别</param>
        /// <param name="dateOfBirth">出生日期</param>
        /// <param name="age">年龄</param>
        /// <param name="ageUnit">年龄单位</param>
        /// <param name="visitID">门急诊</param>
        /// <param name="deviceID">设备号</param>
        /// <param name="examDateTime">检查日期</param>
        /// <param name="cause">匹配方式</param>
        /// <param name="guid">文件关联字段</param>
        /// <param name="resultStatus">结果状态</param>
        /// <returns>执行结果</returns>
        public int InsertToMatch(string appointID, string examID, string performedBy, string examClass,
            string examItem, string patientID, string name, string sex, DateTime? dateOfBirth, int? age,
            string ageUnit, string visitID, string deviceID, DateTime? examDateTime, string cause, string guid, string resultStatus)
        {
            // Seventeen name/value rows are added in a fixed order. Nullable values such as
            // dateOfBirth, age and examDateTime are added as they are, without the DBNull
            // substitution used in UpdateByExamID.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@appoint_id", appointID });
            paramTable.Rows.Add(new Object[] { "@exam_id", examID });
            paramTable.Rows.Add(new Object[] { "@performed_by", performedBy });
            paramTable.Rows.Add(new Object[] { "@exam_class", examClass });
            paramTable.Rows.Add(new Object[] { "@exam_item", examItem });
            paramTable.Rows.Add(new Object[] { "@patient_id", patientID });
            paramTable.Rows.Add(new Object[] { "@name", name });
            paramTable.Rows.Add(new Object[] { "@sex", sex });
            paramTable.Rows.Add(new Object[] { "@date_of_birth", dateOfBirth });
            // Unlike UpdateByExamID, the age is not turned into a string here. The nullable int
            // itself is placed in the row.
            paramTable.Rows.Add(new Object[] { "@age", age });
            paramTable.Rows.Add(new Object[] { "@age_unit", ageUnit });
            paramTable.Rows.Add(new Object[] { "@visit_id", visitID });
            paramTable.Rows.Add(new Object[] { "@device_id", deviceID });
            paramTable.Rows.Add(new Object[] { "@exam_date_time", examDateTime });
            // The match method, file GUID and result status strings are bound as received; the
            // GUID ties this row to the file path later written by InsertToMedia.
            paramTable.Rows.Add(new Object[] { "@cause", cause });
            paramTable.Rows.Add(new Object[] { "@guid", guid });
            paramTable.Rows.Add(new Object[] { "@result_status", resultStatus });
            // The helper's integer result is returned unchanged, so the caller decides how to read
            // it.
            return helper.ExecuteSql(SqlContext.InsertToMatch, paramTable);
        }

        /// <summary>  
        /// 匹配成功后插入媒体文件路径信息
        /// </summary>
        /// <param name="examID">检查号</param>
        /// <param name="media">媒体类型</param>
        /// <param name="path">路径信息</param>
        /// <param name="dataType">数据类型</param>
        /// <param name="guid">文件关联字段</param>
        public void InsertToMedia(string examID, int media, string path, string dataType, string guid)	//插入路径表
        {
            // Parameter names here use camelCase, such as @examID and @dataType, unlike the
            // snake_case names elsewhere in this class. They have to stay matched to the
            // InsertToMedia statement.
            DataTable paramTable = CustomerDataTable.GetDataTable();
            paramTable.Rows.Add(new Object[] { "@examID", examID });
            // The media type is bound as an int, and the path and data type as strings, all
            // without null handling.
            paramTable.Rows.Add(new Object[] { "@media", media });
            paramTable.Rows.Add(new Object[] { "@path", path });
            paramTable.Rows.Add(new Object[] { "@dataType", dataType });
            paramTable.Rows.Add(new Object[] { "@guid", guid });
            // The result of ExecuteSql is discarded, so callers of this void method get no row
            // count back.
            helper.ExecuteSql(SqlContext.InsertToMedia, paramTable);
        }

    }
}
