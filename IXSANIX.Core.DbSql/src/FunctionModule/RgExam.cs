/*
 * Handles examination requests against the database. It looks up exam items and exam rows,
 * registers and updates exam master rows together with the patient row they belong to, stores and
 * reads signature columns, and hands out exam and patient numbers from serial tables. Every
 * statement goes through the helper chosen for the database type given to the constructor, with
 * parameters passed as rows of name and value built by CustomerDataTable. Registration checks
 * whether the patient exists, draws a new exam number from NewExamID, builds one parameter table
 * for the exam row and one for the patient row, then sends all statements to ExecuteSqlTran in one
 * call. NewExamID and NewPatientID read the latest date and counter from their serial table and
 * then either start a new day or raise the counter and write it back, so the number they return
 * depends on that table's state at call time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IXSANIX.Core.SQLHelper;
using System.Data;
using IXSANIX.Core.Data;
using IXSANIX.Core.DbSql.Dictionary;
using IXSANIX.Core.DbSql;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    /// <summary>
    /// Instances hold only the database type and its helper, and no data is cached between calls,
    /// so each method runs its own statements from scratch.
    /// </summary>
    public class RgExam
    {
        /// <summary>
        /// Chosen once in the constructor from DbType; every query and statement in this class goes
        /// through it.
        /// </summary>
        private SQLHelperBase helper;
        /// <summary>
        /// Kept so that the ReqDeptDict and SystemSetting objects created inside the methods use
        /// the same database type as this instance.
        /// </summary>
        private string DbType = "";

        public RgExam(string dbType)
        {
            this.DbType = dbType;
            // GetHelper is given the type string here, so the helper is set before any other
            // method can run.
            helper = SQLHelperBase.GetHelper(DbType);
        }

        /// <summary>
        /// 根据检查类型分类编码查询检查项目表
        /// </summary>
        /// <param name="examClassCode"></param>
        /// <returns></returns>
        public DataTable GetExamItemListTableByExam_Class_Code(string examClassCode)
        {
            // Each parameter is one row holding a name and a value; this query needs only the
            // class code.
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@exam_class_code", examClassCode });
            return helper.Query(SqlContext.GetExamItemListTableByExam_Class_Code, param);

        }

        /// <summary>
        /// 修改查询检查项目
        /// </summary>
        /// <param name="selName"></param>
        /// <returns></returns>
        public DataTable GetExamItem(string selName)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            // The argument is bound to @exam_item_code, so callers must pass an item code here.
            param.Rows.Add(new object[] { "@exam_item_code", selName });
            return helper.Query(SqlContext.GetExamItemName, param);

        }

        /// <summary>
        /// Returns the rows GetDataByExamId selects for one exam id; errors from the helper are not
        /// caught, unlike the signature methods below.
        /// </summary>
        public DataTable GetExamDataByExamId(string examId)
        {
            DataTable param = CustomerDataTable.GetDataTable();

            param.Rows.Add(new object[] { "@exam_id", examId });

            return helper.Query(SqlContext.GetDataByExamId, param);
        }


        /// <summary>
        /// 检查申请单预约登记
        /// </summary>
        /// <returns></returns>
        public string InsertExamMasterRow(string examId, string appointId, string performedBy, string examClass, string examItem, string patientId, string patientName, string sex, DateTime? dateOfBirth, string race, string unit, string mailingAddress, string zipCode, string phoneNumber, int? age, string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight, string bodyWeightUnit, int? systolicPressure, int? diastolicPressure, string pressureUnit, string examReason, string clinSymp, string physSign, string relevantLabTest, string relevantDiag, string patientSource, string visitId, string wardNo, string sickbedNo, decimal fee, string currency_unit, DateTime? reqDateTime, string reqDeptName, string reqPhysician, string reqMemo, string deviceId, string clinDiag, string resultStatus, string custom1, string custom2, string medicineHistory, string patientStatement, string diseaseHistory, string registUserId, string serialno, string callstatus, string consultation, DateTime? orderDateTime,
            string pacemake, string fileGuid, string operater, string reqConsultationDateTime, string reqConsultationPhysician, string consultationPurpose, string priority, string tAxis, string qrsAxis, string pAxis, string qtcInterval, string qtInterval, string qrsDuration, string prInterval, string pDuration, string heartRate, string exportStatus, string uploadStatus, string diagResult, string reasonStatements, string severity, string reporter, string reportDateTime, string technician, string examDateTime, string doctorAdvice, string printStatus, string recordGuid)
        {
            // Set only on the branch that updates an existing patient; after the transaction it
            // decides whether an operate record is written.
            bool needUpdatePatient = false;

            // True when the patient id already has a row; it selects UpdatePatientInfoById instead
            // of InsertPatientInfo for the patient statement.
            bool flag = false;
            // The batch always holds the exam insert and one patient statement, so a result below
            // 2 from ExecuteSqlTran counts as failure; an optional appointment update raises the
            // statement count but not this threshold.
            int count = 2;
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@patient_id", patientId });
            int patientCount = 0;
            try
            {
                // If the count query throws, the method returns null before any exam number is
                // drawn or any row is written.
                patientCount = Convert.ToInt32(helper.GetSingle(SqlContext.GetCountByPatientID, param));
                if (patientCount > 0)
                {
                    flag = true;
                }
            }
            catch
            {
                return null;
            }

            DataTable param1 = CustomerDataTable.GetDataTable();
           
            // Free-text times are parsed and rewritten as yyyy-MM-dd HH:mm:ss. A string that does
            // not parse is stored as NULL, so the registration still goes ahead.
            if (string.IsNullOrEmpty(reqConsultationDateTime) == false)
            {
                try
                {
                    DateTime s = Convert.ToDateTime(reqConsultationDateTime.Trim());
                    // In a custom format the colon stands for the culture's time separator, so a
                    // culture that uses a dot would give 10.05.00; Replace turns that into
                    // 10:05:00. The hyphens in the date part are literal and do not change.
                    param1.Rows.Add(new object[] { "@req_consultation_date_time", s.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
                }
                catch
                {
                    param1.Rows.Add(new object[] { "@req_consultation_date_time", DBNull.Value});
                }
            }
            else
            {
                param1.Rows.Add(new object[] { "@req_consultation_date_time", DBNull.Value });
            }
            // For optional columns an empty string becomes DBNull; a null argument does not equal
            // "" and is passed through as null.
            param1.Rows.Add(new object[] { "@req_consultation_physician", reqConsultationPhysician == "" ? DBNull.Value : (object)reqConsultationPhysician });
            param1.Rows.Add(new object[] { "@consultation_purpose", consultationPurpose });
            // An empty priority defaults to R; any other value, including null, passes through
            // unchanged.
            param1.Rows.Add(new object[] { "@priority", priority == "" ? "R" : priority });
            param1.Rows.Add(new object[] { "@t_axis", tAxis == "" ? DBNull.Value : (object)tAxis });
            param1.Rows.Add(new object[] { "@qrs_axis", qrsAxis == "" ? DBNull.Value : (object)qrsAxis });
            param1.Rows.Add(new object[] { "@p_axis", pAxis == "" ? DBNull.Value : (object)pAxis });
            param1.Rows.Add(new object[] { "@qtc_interval", qtcInterval == "" ? DBNull.Value : (object)qtcInterval });
            param1.Rows.Add(new object[] { "@qt_interval", qtInterval == "" ? DBNull.Value : (object)qtInterval });
            param1.Rows.Add(new object[] { "@qrs_duration", qrsDuration == "" ? DBNull.Value : (object)qrsDuration });
            param1.Rows.Add(new object[] { "@pr_interval", prInterval == "" ? DBNull.Value : (object)prInterval });
            param1.Rows.Add(new object[] { "@p_duration", pDuration == "" ? DBNull.Value : (object)pDuration });
            param1.Rows.Add(new object[] { "@heart_rate", heartRate == "" ? DBNull.Value : (object)heartRate });
            param1.Rows.Add(new object[] { "@export_status", exportStatus == "" ? DBNull.Value : (object)exportStatus });
            // An empty upload status defaults to UNUPLOADED rather than NULL.
            param1.Rows.Add(new object[] { "@upload_status", uploadStatus == "" ? "UNUPLOADED" : (object)uploadStatus });
            param1.Rows.Add(new object[] { "@diag_result", diagResult });
            param1.Rows.Add(new object[] { "@reason_statements", reasonStatements });
            param1.Rows.Add(new object[] { "@severity", severity == "" ? DBNull.Value : (object)severity });
            param1.Rows.Add(new object[] { "@reporter", reporter == "" ? DBNull.Value : (object)reporter });
            if (string.IsNullOrEmpty(reportDateTime) == false)
            {
                try
                {
                    DateTime s = Convert.ToDateTime(reportDateTime.Trim());
                    param1.Rows.Add(new object[] { "@report_date_time", s.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
                }
                catch
                {                  
                    param1.Rows.Add(new object[] { "@report_date_time", DBNull.Value });
                }
            }
            else
            {
                param1.Rows.Add(new object[] { "@report_date_time", DBNull.Value });
            }
            param1.Rows.Add(new object[] { "@technician", technician == "" ? DBNull.Value : (object)technician });
            if (string.IsNullOrEmpty(examDateTime)==false)
            {
                try
                {
                    DateTime s = Convert.ToDateTime(examDateTime.Trim());
                    param1.Rows.Add(new object[] { "@exam_date_time", s.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
                }
                catch
                {   
                    param1.Rows.Add(new object[] { "@exam_date_time", DBNull.Value });
                }
            }
            else
            {
                param1.Rows.Add(new object[] { "@exam_date_time", DBNull.Value });
            }
            param1.Rows.Add(new object[] { "@doctor_advice", doctorAdvice });
            param1.Rows.Add(new object[] { "@print_status", printStatus == "" ? DBNull.Value : (object)printStatus });
            param1.Rows.Add(new object[] { "@appoint_id", appointId });

            // The exam number comes from NewExamID. It advances the serial table through its own
            // ExecuteSql calls, before and apart from the ExecuteSqlTran batch below. If NewExamID
            // returns null, null is bound as @exam_id.
            string exam_Id = NewExamID();
            param1.Rows.Add(new object[] { "@exam_id", exam_Id });

            // A missing or empty performer defaults to 1.
            if (!string.IsNullOrEmpty(performedBy))
            {
                param1.Rows.Add(new object[] { "@performed_by", performedBy });
            }
            else
            {
                param1.Rows.Add(new object[] { "@performed_by", "1" });
            }
            param1.Rows.Add(new object[] { "@exam_class", examClass });
            param1.Rows.Add(new object[] { "@exam_item", examItem });
            param1.Rows.Add(new object[] { "@patient_id", patientId });
            param1.Rows.Add(new object[] { "@visit_id", visitId });
            param1.Rows.Add(new object[] { "@device_id", deviceId });
            // ToString on a null int? returns an empty string, so this test is really a null
            // check. An age of 35 binds "35" and a null age binds DBNull. Weight, height and both
            // pressures below use the same pattern.
            if (!string.IsNullOrEmpty(age.ToString()))
            {
                param1.Rows.Add(new object[] { "@age", age.ToString() });
            }
            else
            {
                param1.Rows.Add(new object[] { "@age", DBNull.Value });
            }
            param1.Rows.Add(new object[] { "@age_unit", ageUnit });
            param1.Rows.Add(new object[] { "@unit", unit });
            param1.Rows.Add(new object[] { "@zip_code", zipCode });
            param1.Rows.Add(new object[] { "@phone_number", phoneNumber });
            if (!string.IsNullOrEmpty(bodyWeight.ToString()))
            {
                param1.Rows.Add(new object[] { "@body_weight", bodyWeight.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@body_weight", DBNull.Value }); }
            param1.Rows.Add(new object[] { "@body_weight_unit", bodyWeightUnit });
            if (!string.IsNullOrEmpty(bodyHeight.ToString()))
            {
                param1.Rows.Add(new object[] { "@body_height", bodyHeight.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@body_height", DBNull.Value }); }
            param1.Rows.Add(new object[] { "@body_height_unit", bodyHeightUnit });
            if (!string.IsNullOrEmpty(systolicPressure.ToString()))
            {
                param1.Rows.Add(new object[] { "@systolic_pressure", systolicPressure.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@systolic_pressure", DBNull.Value }); }
            if (!string.IsNullOrEmpty(diastolicPressure.ToString()))
            {
                param1.Rows.Add(new object[] { "@diastolic_pressure", diastolicPressure.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@diastolic_pressure", DBNull.Value }); }
            param1.Rows.Add(new object[] { "@pressure_unit", pressureUnit });
            param1.Rows.Add(new object[] { "@medicine_history", medicineHistory });
            param1.Rows.Add(new object[] { "@patient_statement", patientStatement });
            param1.Rows.Add(new object[] { "@disease_history", diseaseHistory });
            param1.Rows.Add(new object[] { "@patient_source", patientSource });
            param1.Rows.Add(new object[] { "@exam_reason", examReason });
            param1.Rows.Add(new object[] { "@ward_no", wardNo });
            // reqDateTime is already a DateTime, so it needs no parsing, only the same format and
            // separator step used for the text times.
            if (reqDateTime != null)
            {
                param1.Rows.Add(new object[] { "@req_date_time", reqDateTime.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            else
            {
                param1.Rows.Add(new object[] { "@req_date_time", DBNull.Value });
            }
            // The exam row stores the request department by code. The name is looked up first. A
            // non-empty name with no code yet is inserted into the department dictionary and then
            // looked up again, so new department names are registered as a side effect.
            string reqDeptCode = new ReqDeptDict(DbType).GetDeptCodeByName(reqDeptName);
            if (string.IsNullOrEmpty(reqDeptCode) && !string.IsNullOrEmpty(reqDeptName))
            {
                new ReqDeptDict(DbType).InsertReqDept(reqDeptName);
                reqDeptCode = new ReqDeptDict(DbType).GetDeptCodeByName(reqDeptName);
            }
            param1.Rows.Add(new object[] { "@req_dept", reqDeptCode });
            param1.Rows.Add(new object[] { "@req_physician", reqPhysician });
            param1.Rows.Add(new object[] { "@clin_symp", clinSymp });
            param1.Rows.Add(new object[] { "@phys_sign", physSign });
            param1.Rows.Add(new object[] { "@relevant_lab_test", relevantLabTest });
            param1.Rows.Add(new object[] { "@relevant_diag", relevantDiag });
            param1.Rows.Add(new object[] { "@sickbed_no", sickbedNo });
            param1.Rows.Add(new object[] { "@fee", fee });

            // A null or empty currency defaults to RMB.
            if (string.IsNullOrEmpty(currency_unit))
            {
                param1.Rows.Add(new object[] { "@currency_unit", "RMB" });
            }
            else
            {
                param1.Rows.Add(new object[] { "@currency_unit", currency_unit });
            }
            
            param1.Rows.Add(new object[] { "@req_memo", reqMemo });
            param1.Rows.Add(new object[] { "clin_diag", clinDiag });
            param1.Rows.Add(new object[] { "@result_status", resultStatus });
            param1.Rows.Add(new object[] { "@custom_1", custom1 });
            param1.Rows.Add(new object[] { "@custom_2", custom2 });
            param1.Rows.Add(new object[] { "@regist_user_id", registUserId });
            param1.Rows.Add(new object[] { "@queue_serial_number", serialno });
            // Only an empty string maps to NULL here; null passes through as null.
            if (callstatus == "")
            {
                param1.Rows.Add(new object[] { "@call_status", DBNull.Value });
            }
            else
            {
                param1.Rows.Add(new object[] { "@call_status", callstatus });
            }
            param1.Rows.Add(new object[] { "@consultation_status", consultation == "" ? DBNull.Value : (object)consultation  });
            // The registration time is always the local clock at the moment of the call.
            param1.Rows.Add(new object[] { "@regist_date_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':')  });

            // When no order time is given, the current time is used, so the order and registration
            // columns then hold nearly the same value.
            if (orderDateTime != null)
            {
                param1.Rows.Add(new object[] { "@order_date_time", ((DateTime)orderDateTime).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            else
            {
                param1.Rows.Add(new object[] { "@order_date_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            param1.Rows.Add(new object[] { "@pacemake", pacemake });
            param1.Rows.Add(new object[] { "@mailing_address", mailingAddress });
            param1.Rows.Add(new object[] { "@file_guid", fileGuid });
            // A GUID supplied by the caller is kept; otherwise a new one is generated, so every
            // inserted exam row carries a record GUID that GetExportRegisterRecordStatus can look
            // up.
            if (string.IsNullOrEmpty(recordGuid))
            {
                recordGuid = System.Guid.NewGuid().ToString();
            }
            param1.Rows.Add(new object[] { "@record_guid", recordGuid });


            // param2 feeds whichever patient statement is chosen below, insert or update by id, so
            // it carries the same names in both cases.
            DataTable param2 = CustomerDataTable.GetDataTable();
            param2.Rows.Add(new object[] { "@patient_id", patientId });
            param2.Rows.Add(new object[] { "@patient_name", patientName });
            if (dateOfBirth != null)
            {
                param2.Rows.Add(new object[] { "@date_of_birth", ((DateTime)dateOfBirth).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            else
            {
                param2.Rows.Add(new object[] { "@date_of_birth", DBNull.Value });
            }
            param2.Rows.Add(new object[] { "@sex", sex });
            param2.Rows.Add(new object[] { "@race", race });
            param2.Rows.Add(new object[] { "@mailing_address", mailingAddress });
            param2.Rows.Add(new object[] { "@zip_code", zipCode });
            param2.Rows.Add(new object[] { "@phone_number", phoneNumber });
            param2.Rows.Add(new object[] { "@unit", unit });

            // Statements and parameter tables are paired by position: listSql[i] runs with
            // listParmeter[i]. Both lists must therefore be appended in the same order: exam row,
            // patient row, then the optional appointment.
            List<string> listSql = new List<string>();

            listSql.Add(SqlContext.InsertExamMasterRow);
            if (!flag)
            {
                listSql.Add(SqlContext.InsertPatientInfo);
            }
            else
            {
                listSql.Add(SqlContext.UpdatePatientInfoById);
                needUpdatePatient = true;
            }
            List<DataTable> listParmeter = new List<DataTable>();
            listParmeter.Add(param1);
            listParmeter.Add(param2);
            //增加申请时更新预约状态
            if (!string.IsNullOrEmpty(appointId))
            {
                // A non-empty appointment id adds a third statement and its parameter table at
                // matching positions.
                DataTable param3 = CustomerDataTable.GetDataTable();
                param3.Rows.Add(new object[] { "@appoint_id", appointId });
                listSql.Add(SqlContext.UpdateAppointByAppointID);
                listParmeter.Add(param3);
            }

            // All statements go to the helper in one ExecuteSqlTran call, and its integer result
            // alone decides success.
            int result = helper.ExecuteSqlTran(listSql, listParmeter);
            if (result >= count)
            {
               
                // A history record is written only when an existing patient was updated and an
                // operator name was given. It is keyed by the newly generated exam number.
                if (needUpdatePatient && !string.IsNullOrEmpty(operater))
                {
                    SystemSetting setting = new SystemSetting(DbType);
                    setting.InsertOperateRecord(exam_Id, operater, "", "EXAM_PATIENT_HISTORY");
                }
                // The caller receives the generated exam number, not the examId argument.
                return exam_Id;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites an existing exam row identified by examId and updates the patient row by
        /// patientId in the same transaction. Unlike InsertExamMasterRow, it draws no new number,
        /// adds no request department, binds no consultation, ECG or upload fields, and passes
        /// currency_unit without a default.
        /// </summary>
        public string UpdateExamMasterRow(string examId, string appointId, string performedBy, string examClass, string examItem, string patientId, string patientName, string sex, DateTime? dateOfBirth, string race, string unit, string mailingAddress, string zipCode, string phoneNumber, int? age, string ageUnit, int? bodyHeight, string bodyHeightUnit, int? bodyWeight, string bodyWeightUnit, int? systolicPressure, int? diastolicPressure, string pressureUnit, string examReason, string clinSymp, string physSign, string relevantLabTest, string relevantDiag, string patientSource, string visitId, string wardNo, string sickbedNo, decimal fee, string currency_unit, DateTime? reqDateTime, string reqDeptName, string reqPhysician, string reqMemo, string deviceId, string clinDiag, string resultStatus, string custom1, string custom2, string medicineHistory, string patientStatement, string diseaseHistory, string registUserId, DateTime? registDateTime,
            string pacemake, string operater, string priority, string reasonStatements, string severity, string reporter, string technician, string doctorAdvice, string printStatus)
        {

            bool needUpdatePatient = false;

            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@patient_id", patientId });

            DataTable param1 = CustomerDataTable.GetDataTable();
            // Defaults here match InsertExamMasterRow: an empty priority becomes R and empty
            // optional text columns become NULL.
            param1.Rows.Add(new object[] { "@priority", priority == "" ? "R" : priority });
            param1.Rows.Add(new object[] { "@reason_statements", reasonStatements });
            param1.Rows.Add(new object[] { "@severity", severity == "" ? DBNull.Value : (object)severity });
            param1.Rows.Add(new object[] { "@reporter", reporter == "" ? DBNull.Value : (object)reporter });
            param1.Rows.Add(new object[] { "@technician", technician == "" ? DBNull.Value : (object)technician });
            param1.Rows.Add(new object[] { "@doctor_advice", doctorAdvice });
            param1.Rows.Add(new object[] { "@print_status", printStatus == "" ? DBNull.Value : (object)printStatus });
            param1.Rows.Add(new object[] { "@appoint_id", appointId });
            param1.Rows.Add(new object[] { "@exam_id", examId });
            if (!string.IsNullOrEmpty(performedBy))
            {
                param1.Rows.Add(new object[] { "@performed_by", performedBy });
            }
            else
            {
                param1.Rows.Add(new object[] { "@performed_by", "1" });
            }
            param1.Rows.Add(new object[] { "@exam_class", examClass });
            param1.Rows.Add(new object[] { "@exam_item", examItem });
            param1.Rows.Add(new object[] { "@patient_id", patientId });
            param1.Rows.Add(new object[] { "@visit_id", visitId });
            param1.Rows.Add(new object[] { "@device_id", deviceId });
            if (!string.IsNullOrEmpty(age.ToString()))
            {
                param1.Rows.Add(new object[] { "@age", age.ToString() });
            }
            else
            {
                param1.Rows.Add(new object[] { "@age", DBNull.Value });
            }
            param1.Rows.Add(new object[] { "@age_unit", ageUnit });
            param1.Rows.Add(new object[] { "@unit", unit });
            param1.Rows.Add(new object[] { "@zip_code", zipCode });
            param1.Rows.Add(new object[] { "@phone_number", phoneNumber });
            if (!string.IsNullOrEmpty(bodyWeight.ToString()))
            {
                param1.Rows.Add(new object[] { "@body_weight", bodyWeight.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@body_weight", DBNull.Value }); }
            param1.Rows.Add(new object[] { "@body_weight_unit", bodyWeightUnit });
            if (!string.IsNullOrEmpty(bodyHeight.ToString()))
            {
                param1.Rows.Add(new object[] { "@body_height", bodyHeight.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@body_height", DBNull.Value }); }
            param1.Rows.Add(new object[] { "@body_height_unit", bodyHeightUnit });
            if (!string.IsNullOrEmpty(systolicPressure.ToString()))
            {
                param1.Rows.Add(new object[] { "@systolic_pressure", systolicPressure.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@systolic_pressure", DBNull.Value }); }
            if (!string.IsNullOrEmpty(diastolicPressure.ToString()))
            {
                param1.Rows.Add(new object[] { "@diastolic_pressure", diastolicPressure.ToString() });
            }
            else { param1.Rows.Add(new object[] { "@diastolic_pressure", DBNull.Value }); }
            param1.Rows.Add(new object[] { "@pressure_unit", pressureUnit });
            param1.Rows.Add(new object[] { "@medicine_history", medicineHistory });
            param1.Rows.Add(new object[] { "@patient_statement", patientStatement });
            param1.Rows.Add(new object[] { "@disease_history", diseaseHistory });
            param1.Rows.Add(new object[] { "@patient_source", patientSource });
            param1.Rows.Add(new object[] { "@exam_reason", examReason });
            param1.Rows.Add(new object[] { "@ward_no", wardNo });
            if (reqDateTime != null)
            {
                param1.Rows.Add(new object[] { "@req_date_time", ((DateTime)reqDateTime).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            else
            {
                param1.Rows.Add(new object[] { "@req_date_time", DBNull.Value });
            }
            // This only looks up the department code. An unknown name binds whatever the lookup
            // returns, and no dictionary row is added.
            string reqDeptCode = new ReqDeptDict(DbType).GetDeptCodeByName(reqDeptName);
            param1.Rows.Add(new object[] { "@req_dept", reqDeptCode });
            param1.Rows.Add(new object[] { "@req_physician", reqPhysician });
            param1.Rows.Add(new object[] { "@clin_symp", clinSymp });
            param1.Rows.Add(new object[] { "@phys_sign", physSign });
            param1.Rows.Add(new object[] { "@relevant_lab_test", relevantLabTest });
            param1.Rows.Add(new object[] { "@relevant_diag", relevantDiag });
            param1.Rows.Add(new object[] { "@sickbed_no", sickbedNo });
            param1.Rows.Add(new object[] { "@fee", fee });
            param1.Rows.Add(new object[] { "@currency_unit", currency_unit });
            
            param1.Rows.Add(new object[] { "@req_memo", reqMemo });
            param1.Rows.Add(new object[] { "clin_diag", clinDiag });
            param1.Rows.Add(new object[] { "@result_status", resultStatus });
            param1.Rows.Add(new object[] { "@custom_1", custom1 });
            param1.Rows.Add(new object[] { "@custom_2", custom2 });
            param1.Rows.Add(new object[] { "@regist_user_id", registUserId });
            // registDateTime fills @order_date_time; when it is null, the current time is used.
            if (registDateTime != null)
            {
                param1.Rows.Add(new object[] { "@order_date_time", ((DateTime)registDateTime).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            else
            {
                param1.Rows.Add(new object[] { "@order_date_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            param1.Rows.Add(new object[] { "@pacemake", pacemake });
            param1.Rows.Add(new object[] { "@mailing_address", mailingAddress });


            DataTable param2 = CustomerDataTable.GetDataTable();
            param2.Rows.Add(new object[] { "@patient_id", patientId });
            param2.Rows.Add(new object[] { "@patient_name", patientName });
            if (dateOfBirth != null)
            {
                param2.Rows.Add(new object[] { "@date_of_birth", ((DateTime)dateOfBirth).ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            }
            else
            {
                param2.Rows.Add(new object[] { "@date_of_birth", DBNull.Value });
            }
            param2.Rows.Add(new object[] { "@sex", sex });
            param2.Rows.Add(new object[] { "@race", race });
            param2.Rows.Add(new object[] { "@mailing_address", mailingAddress });
            param2.Rows.Add(new object[] { "@zip_code", zipCode });
            param2.Rows.Add(new object[] { "@phone_number", phoneNumber });
            param2.Rows.Add(new object[] { "@unit", unit });

            List<string> listSql = new List<string>();
            listSql.Add(SqlContext.UpdateExamMasterRowAll);
            // The patient update is always added, with no existence check of the kind
            // InsertExamMasterRow makes, so needUpdatePatient is always true on this path.
            listSql.Add(SqlContext.UpdatePatientInfoById);
            needUpdatePatient = true;
                       
            List<DataTable> listParam = new List<DataTable>();
            listParam.Add(param1);
            listParam.Add(param2);

            int result_new = helper.ExecuteSqlTran(listSql, listParam);
            // Any positive result counts as success, which is a looser test than the 2 required on
            // insert.
            if (result_new > 0)
            {                
                // The history record is written whenever examId is not null, even when operater is
                // empty.
                if (needUpdatePatient && !(examId==null)) 
                {
                    SystemSetting setting = new SystemSetting(DbType);
                    setting.InsertOperateRecord(examId, operater, "", "EXAM_PATIENT_HISTORY");
                }
                // Returns examId, or patientId when examId is null, so success yields a value
                // whenever either of the two was given; failure yields null.
                return examId == null ? patientId : examId;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 五个电子签名 
        /// </summary>
        /// <param name="EXAM_ID"></param>
        /// <param name="publicKey"></param>
        /// <param name="elecSign"></param>
        /// <returns></returns>
        public int UpdateEXAM_MASTER(string EXAM_ID, string publicKey, string elecSign)
        {
            // Stores the public key and signature value for one exam. The SQL is written inline
            // rather than taken from SqlContext.
            string sSql = "update EXAM_MASTER set PUBLIC_KEY=@public_key,DIGITAL_SIGNATURE=@digital_signature  where EXAM_ID=@exam_id";
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@public_key", publicKey });
            param.Rows.Add(new object[] { "@digital_signature", elecSign });
            param.Rows.Add(new object[] { "@exam_id", EXAM_ID });

            int num = -1;
            // Returns the helper's affected-row count, or 0 when the statement throws. The initial
            // -1 is replaced on both paths.
            try
            {
                num = helper.ExecuteSql(sSql, param);
            }
            catch (Exception)
            {
                num = 0;
            }

            return num;
        }

        /// <summary>
        /// 根据检查号查询公钥和签名
        /// </summary>
        /// <param name="ExamID"></param>
        /// <returns></returns>
        public DataTable GetEXAM_MASTER_ByExamID(string ExamID)
        {
            // Reads the signature-related columns and the diagnosis for one exam. A query that
            // throws returns null, so callers must check for null before reading rows.
            string sSql = "select PUBLIC_KEY,DIGITAL_SIGNATURE,ca_signature,electronic_stamp ,usercertId , diag_result from EXAM_MASTER where EXAM_ID=@exam_id";
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@exam_id", ExamID });

            try
            {
                return helper.Query(sSql, param);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up export status by the record GUID that InsertExamMasterRow stores or generates.
        /// </summary>
        public DataTable GetExportRegisterRecordStatus(string recordGuid)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@record_guid", recordGuid });
            string sql = SqlContext.GetExportRegisterRecordStatus;
            return helper.Query(sql, param);
        }

        #region 获取检查号
        /// <summary>
        /// 产生唯一检查号
        /// </summary>
        /// <returns></returns>
        public string NewExamID()
        {
            // Returns null when any step throws. It also returns null when the serial write
            // affects no rows, because exam_id then keeps its initial null.
            string exam_id = null;
            int rowsCount = 0;
            string sql = SqlContext.GetExamIdSerialCount;
            try
            {
                //取得 exam_id_serial 表中的行数
                rowsCount = Convert.ToInt32(helper.GetSingle(sql, null).ToString());

                IXSANIX.Core.Data.SystemSetting syst = new IXSANIX.Core.Data.SystemSetting();
                // The configured date format with hyphens and slashes removed becomes the prefix
                // format; for example, yyyy-MM-dd becomes yyyyMMdd, giving an eight-digit day
                // prefix.
                string date_time = syst.DateFormat.Replace("-", "").Replace("/", "");

                if (rowsCount > 0)
                {
                    DataTable queryTable = new DataTable();
                    queryTable = helper.Query(SqlContext.GetCurrentDateAndSerialNoExamID, null);
                    // Only the first row of the query result is used as the current date and
                    // counter.
                    DateTime ID_Date = Convert.ToDateTime(queryTable.Rows[0]["date"]);
                    int queue_serial_number = Convert.ToInt32(queryTable.Rows[0]["queue_serial_number"].ToString());  //流水号
                    int seq_Id = Convert.ToInt32(queryTable.Rows[0]["serial_no"].ToString());

                    DataTable up = CustomerDataTable.GetDataTable();

                    // A stored date earlier than today starts a new day: a new serial row with
                    // counter 1 is inserted, and the number ends in 00001.
                    if (ID_Date.Date < DateTime.Now.Date) //更改日期时间
                    {
                        up.Rows.Add(new object[] { "@date", DateTime.Now.Date.ToString("yyyy-MM-dd") });

                        up.Rows.Add(new object[] { "@queue_serial_number", "1" });

                        //时间不相同获取当前日期

                        if (helper.ExecuteSql(SqlContext.InsertExamIdSerial, up) > 0)
                        {
                            exam_id = DateTime.Now.Date.ToString(date_time) + "00001";
                        }

                    }
                    else
                    {
                        // On the same day the counter is raised and written back to the row
                        // identified by serial_no. With a stored counter of 41, the number is the
                        // stored day's prefix plus 00042, padded to five digits by D5; past 99999
                        // the suffix grows to six digits.
                        queue_serial_number++;

                        up.Rows.Add(new object[] { "@queue_serial_number", queue_serial_number.ToString() });
                        up.Rows.Add(new object[] { "@serial_no", seq_Id.ToString() });

                        if (helper.ExecuteSql(SqlContext.UpdateExamIdSerial, up) > 0)
                        {
                            //相同
                            exam_id = ID_Date.Date.ToString(date_time) + string.Format("{0:D5}", queue_serial_number);
                        }
                    }
                }
                //表里没有数据
                else
                {
                    // An empty serial table is seeded with today's date and counter 1.
                    DataTable param = CustomerDataTable.GetDataTable();
                    param.Rows.Add(new object[] { "@date", DateTime.Now.Date.ToString("yyyy-MM-dd") });
                    param.Rows.Add(new object[] { "@queue_serial_number", "1" });
                    if (helper.ExecuteSql(SqlContext.InsertExamIdSerial, param) > 0)
                    {
                        exam_id = DateTime.Now.Date.ToString(date_time) + "00001";
                    }
                }
            }
            catch
            {
                return null;
            }
            return exam_id;
        }

        /// <summary>
        /// 产生唯一病人号
        /// </summary>
        /// <returns></returns>
        public string NewPatientID(string isAccumulative)
        {
            // Like NewExamID, this returns null on any exception. Its counter suffix is four
            // digits, one fewer than exam numbers.
            string patient_id = null;
            int rowsCount = 0;
            string sql = SqlContext.GetPatientIdSerialCount;
            try
            {
                //取得病人号流水表中的行数
                rowsCount = Convert.ToInt32(helper.GetSingle(sql, null).ToString());

                IXSANIX.Core.Data.SystemSetting syst = new IXSANIX.Core.Data.SystemSetting();
                string date_time = syst.DateFormat.Replace("-", "").Replace("/", "");

                if (rowsCount > 0)
                {
                    DataTable queryTable = new DataTable();
                    queryTable = helper.Query(SqlContext.GetCurrentDateAndSerialNoPatientID, null);
                    DateTime ID_Date = Convert.ToDateTime(queryTable.Rows[0]["date"]);
                    int queue_serial_number = Convert.ToInt32(queryTable.Rows[0]["queue_serial_number"].ToString());  //流水号
                    int seq_Id = Convert.ToInt32(queryTable.Rows[0]["serial_no"].ToString());
                    // A candidate is built from the stored date and counter before anything is
                    // changed: counter 7 gives the stored day's prefix plus 0007.
                    patient_id = ID_Date.Date.ToString(date_time) + string.Format("{0:D4}", queue_serial_number);

                    DataTable queryModel = CustomerDataTable.GetDataTable();
                    queryModel.Rows.Add(new object[] { "@patient_id", patient_id.ToString() });

                    // The candidate is checked against existing patient rows; the counter is
                    // advanced only when that number is already taken.
                    int rowsInPatientCount = Convert.ToInt32(helper.GetSingle(SqlContext.GetCountByPatientID, queryModel).ToString());

                    if (rowsInPatientCount > 0)
                    {
                        DataTable up = CustomerDataTable.GetDataTable();

                        // If the candidate is taken and the day has changed, a new serial row with
                        // counter 1 is inserted and the returned number ends in 0000, not 0001.
                        if (ID_Date.Date < DateTime.Now.Date) //更改日期时间
                        {
                            up.Rows.Add(new object[] { "@date", DateTime.Now.Date.ToString("yyyy-MM-dd") });

                            up.Rows.Add(new object[] { "@queue_serial_number", "1" });

                            //时间不相同获取当前日期

                            if (helper.ExecuteSql(SqlContext.InsertPatientIdSerial, up) > 0)
                            {
                                patient_id = DateTime.Now.Date.ToString(date_time) + "0000";
                            }

                        }
                        else
                        {
                            // If the candidate is taken on the same day, counter 7 becomes 8, the
                            // row is updated, and the number ends in 0008.
                            queue_serial_number++;

                            up.Rows.Add(new object[] { "@queue_serial_number", queue_serial_number.ToString() });
                            up.Rows.Add(new object[] { "@serial_no", seq_Id.ToString() });

                            if (helper.ExecuteSql(SqlContext.UpdatePatientIdSerial, up) > 0)
                            {
                                //相同
                                patient_id = ID_Date.Date.ToString(date_time) + string.Format("{0:D4}", queue_serial_number);
                            }
                        }

                    }
                    else
                    {
                        // When the candidate is free, Accumulative mode scans all stored patient
                        // numbers to continue past the highest suffix. Any other mode keeps the
                        // candidate unless the day has changed.
                        if (isAccumulative == "Accumulative")
                        {
                            string patientiDpFormat = string.Empty;
                            string partFist0 = string.Empty;

                            ArrayList listSeq_Id = new ArrayList();

                            //取出 PATIENT_INFO 表中的病人号
                            DataTable patientId = helper.Query("select patient_id from PATIENT_INFO", null);

                            if (patientId != null && patientId.Rows.Count > 0)
                            {
                                for (int i = 0; i < patientId.Rows.Count; i++)
                                {

                                    string pid = patientId.Rows[i]["patient_id"].ToString();
                                    // Only ids longer than 13 characters whose thirteenth
                                    // character from the end is a dot are collected, and the 12
                                    // characters after the dot are kept.
                                    if (pid.Length > 13)
                                    {

                                        patientiDpFormat = pid.Substring(pid.Length - 13, 13);

                                        partFist0 = patientiDpFormat.Substring(0, 1);
                                        //13位的时候
                                        if (partFist0 == ".")
                                        {
                                            listSeq_Id.Add(pid.Substring((pid.Length - 12), 12));
                                        }

                                    }
                                }

                                // getMax starts from the last four digits of the first collected
                                // entry, or from 0 when nothing was collected; a non-numeric
                                // suffix throws and the method returns null.
                                int getMax = listSeq_Id.Count > 0 ? Convert.ToInt32(listSeq_Id[0].ToString().Substring((listSeq_Id[0].ToString().Length - 4), 4)) : 0;
                                for (int i = 0; i < listSeq_Id.Count; i++)
                                {
                                    int value = -1;

                                    // head is the first 8 of the 12 kept characters and the suffix
                                    // is the last 4; the loop keeps the largest suffix seen so
                                    // far.
                                    string head = listSeq_Id[i].ToString().Substring(0, 8);

                                    if (getMax < Convert.ToInt32(listSeq_Id[i].ToString().Substring((listSeq_Id[i].ToString().Length - 4), 4)))
                                    {
                                        getMax = Convert.ToInt32(listSeq_Id[i].ToString().Substring((listSeq_Id[i].ToString().Length - 4), 4));
                                    }
                                    value = getMax + 1;


                                    // patient_id is rebuilt on every pass, so it ends as the last
                                    // scanned entry's head plus the overall maximum plus one:
                                    // suffixes 0007 and 0012 give 0013. If no ids match,
                                    // patient_id stays the candidate. This mode never writes the
                                    // serial table.
                                    patient_id = head + string.Format("{0:D4}", value);

                                }
                            }
                        }
                        else
                        {
                            DataTable param = CustomerDataTable.GetDataTable();
                            param.Rows.Add(new object[] { "@date", DateTime.Now.Date.ToString("yyyy-MM-dd") });
                            param.Rows.Add(new object[] { "@queue_serial_number", "1" });

                            // Outside Accumulative mode, a new day inserts a fresh serial row and
                            // returns today's prefix plus 0000. On the same day the free candidate
                            // is returned unchanged and the counter is not written.
                            if (ID_Date.Date < DateTime.Now.Date) //更改日期时间
                            {
                                if (helper.ExecuteSql(SqlContext.InsertPatientIdSerial, param) > 0)
                                {
                                    patient_id = DateTime.Now.Date.ToString(date_time) + "0000";
                                }
                            }

                        }
                    }
                }
                //表里没有数据
                else
                {
                    // An empty serial table is seeded with counter 1, and the number returned ends
                    // in 0000.
                    DataTable param = CustomerDataTable.GetDataTable();
                    param.Rows.Add(new object[] { "@date", DateTime.Now.Date.ToString("yyyy-MM-dd") });
                    param.Rows.Add(new object[] { "@queue_serial_number", "1" });
                    if (helper.ExecuteSql(SqlContext.InsertPatientIdSerial, param) > 0)
                    {
                        patient_id = DateTime.Now.Date.ToString(date_time) + "0000";
                    }
                }
            }
            catch
            {
                return null;
            }
            return patient_id;
        }
        #endregion

        #region
        /// <summary>
        /// 检查申请单优先级
        /// </summary>
        /// <returns></returns>
        public DataTable GetEXAM_PRIORITY_DICT()
        {
            // Reads the priority dictionary with no parameters; errors from the helper are not
            // caught.
            string sql = SqlContext.GetEXAM_PRIORITY_DICT;
            return helper.Query(sql, null);
        }

        #endregion

        // 判断患者是否存在
        public int CheckPatientInfoExist(string pid)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@patient_id", pid });
            // Uses the same count query InsertExamMasterRow uses to choose between insert and
            // update. A null result converts to 0 under Convert.ToInt32.
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetCountByPatientID, param));
        }
      
        // 判断患者是否存在
        public int PatientInfoExist(string pid)
        {
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@pid", pid });
            // Limits the check to today's local date: the window runs from 00:00:00 to 23:59:59
            // and is passed as strings built from the current clock.
            param.Rows.Add(new object[] { "@timeStart", DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00" });
            param.Rows.Add(new object[] { "@timeend", DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59" });
            return Convert.ToInt32(helper.GetSingle(SqlContext.PatientInfoExist, param));
        }
    }
}
