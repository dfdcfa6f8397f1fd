/*
 * Writes one merged set of patient and exam fields back to the database, and runs two read queries
 * tied to exams. MergeExamInfoAndPatientInfo reads only row 0 of its input table and builds two
 * statements: a fixed patient update taken from SqlContext, and an exam_master update that names
 * only the columns whose input is non-empty. Each statement has its own parameter table, kept at
 * the same index in a parallel list, and both lists go to helper.ExecuteSqlTran in one call.
 * GetCompleteExamTableCount assembles filter text and a shared parameter table before running a
 * scalar count. GetExamIdByPatientId instead formats an escaped id directly into the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using IXSANIX.Core.SQLHelper;
namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        public int MergeExamInfoAndPatientInfo(string guid, DataTable dtParam)
        {
            #region 拼写动态SQL语句
            // These two lists stay in step index for index. Statement 0 (the patient update) pairs
            // with parameter table 0 and statement 1 (the exam update) with table 1, so adding to
            // one list without the other would bind parameters to the wrong statement.
            List<string> exportSQLList = new List<string>();
            List<DataTable> paramList = new List<DataTable>();

            // A null dtParam skips all statement building. Both lists stay empty and only the
            // ExecuteSqlTran call and the return mapping below run.
            if (dtParam != null)
            {
                // DBNull.Value.ToString() is the empty string, so a database null and an empty
                // value are treated alike here. Both become a null parameter value for patient_id,
                // patient_name, sex, date_of_birth and race.
                String patient_id = dtParam.Rows[0]["patient_id"].ToString() == "" ? null : dtParam.Rows[0]["patient_id"].ToString();
                string patient_name = dtParam.Rows[0]["patient_name"].ToString() == "" ? null : dtParam.Rows[0]["patient_name"].ToString();
                string sex = dtParam.Rows[0]["sex"].ToString() == "" ? null : dtParam.Rows[0]["sex"].ToString();
                string date_of_birth = dtParam.Rows[0]["date_of_birth"].ToString() == "" ? null : dtParam.Rows[0]["date_of_birth"].ToString();
                string race = dtParam.Rows[0]["race"].ToString() == "" ? null : dtParam.Rows[0]["race"].ToString();
                // Unlike the five fields above, these four keep an empty string instead of turning
                // it into null. The patient update therefore receives "" for them, and the
                // IsNullOrEmpty checks further down decide whether they also go into the exam
                // update.
                string punit = dtParam.Rows[0]["punit"].ToString();
                string pmailingaddress = dtParam.Rows[0]["pmailingaddress"].ToString();
                string pzipcode = dtParam.Rows[0]["pzipcode"].ToString();
                string pphonenumber = dtParam.Rows[0]["pphonenumber"].ToString();
                //update patient_master

            exportSQLList.Add(SqlContext.UpdatePatientInfoById);
            // Parameter table for the fixed patient statement. Each row added here is a
            // two-element name/value pair whose name must match a placeholder in
            // SqlContext.UpdatePatientInfoById.
            DataTable newParam = CustomerDataTable.GetDataTable();
            // Every patient parameter is added unconditionally, even when its value is null or
            // empty. This statement can therefore overwrite stored patient fields with blanks,
            // unlike the exam update below.
            newParam.Rows.Add(new object[] { "@patient_name", patient_name });
            newParam.Rows.Add(new object[] { "@sex", sex });
            newParam.Rows.Add(new object[] { "@date_of_birth", date_of_birth });
            newParam.Rows.Add(new object[] { "@race", race });
            newParam.Rows.Add(new object[] { "@unit", punit });
            newParam.Rows.Add(new object[] { "@mailing_address", pmailingaddress });
            newParam.Rows.Add(new object[] { "@zip_code", pzipcode });
            newParam.Rows.Add(new object[] { "@phone_number", pphonenumber });
            newParam.Rows.Add(new object[] { "@patient_id", patient_id }); //这个参数单独放到最后赋值
            paramList.Add(newParam);
            //update exam_master
            StringBuilder newExportSql = new StringBuilder();

            // A new table is needed here. Adding the exam parameters to the table already placed
            // in paramList would mix both statements' parameters into entry 0.
            newParam = CustomerDataTable.GetDataTable();
            #region EXAM MSTER

            // The exam update is built clause by clause. Each clause ends with a comma, and the
            // trailing comma is removed when the statement is finished. A column is added only
            // when its input value is non-empty, so blank inputs leave the stored value untouched.
            // For example, with only fee and age filled, the SET list becomes " fee=@fee,
            // age=@age,".
            newExportSql.Append("update exam_master SET ");
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["doctor_advice"].ToString()))
            {
                newExportSql.Append(" doctor_advice=@doctor_advice,");
                // The raw cell object is bound instead of its string form, so the parameter keeps
                // the column's own type, such as a number or date. Only the emptiness test uses
                // ToString.
                newParam.Rows.Add(new object[] { "@doctor_advice", dtParam.Rows[0]["doctor_advice"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["reason_statements"].ToString()))
            {
                newExportSql.Append(" reason_statements=@reason_statements,");
                newParam.Rows.Add(new object[] { "@reason_statements", dtParam.Rows[0]["reason_statements"] });
            }

            if (!string.IsNullOrEmpty(dtParam.Rows[0]["priority"].ToString()))
            {
                newExportSql.Append(" priority=@priority,");
                newParam.Rows.Add(new object[] { "@priority", dtParam.Rows[0]["priority"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["fee"].ToString()))
            {
                newExportSql.Append(" fee=@fee,");
                newParam.Rows.Add(new object[] { "@fee", dtParam.Rows[0]["fee"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["currency_unit"].ToString()))
            {
                newExportSql.Append(" currency_unit=@currency_unit,");
                newParam.Rows.Add(new object[] { "@currency_unit", dtParam.Rows[0]["currency_unit"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["consultation_purpose"].ToString()))
            {
                newExportSql.Append(" consultation_purpose=@consultation_purpose,");
                newParam.Rows.Add(new object[] { "@consultation_purpose", dtParam.Rows[0]["consultation_purpose"] });
            }

            string req_consultation_physician = dtParam.Rows[0]["req_consultation_physician"].ToString();
            // A non-empty value equal to the exact string "ECG" is skipped, so it is never written
            // to req_consultation_physician. The same test guards req_physician, technician,
            // reporter and regist_user_id.
            if (!string.IsNullOrEmpty(req_consultation_physician) && req_consultation_physician != "ECG")
            {
                newExportSql.Append(" req_consultation_physician=@req_consultation_physician,");
                newParam.Rows.Add(new object[] { "@req_consultation_physician", dtParam.Rows[0]["req_consultation_physician"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_consultation_date_time"].ToString()))
            {
                newExportSql.Append(" req_consultation_date_time=@req_consultation_date_time,");
                newParam.Rows.Add(new object[] { "@req_consultation_date_time", dtParam.Rows[0]["req_consultation_date_time"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["upload_status"].ToString()))
            {
                newExportSql.Append(" upload_status=@upload_status,");
                newParam.Rows.Add(new object[] { "@upload_status", dtParam.Rows[0]["upload_status"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["export_status"].ToString()))
            {
                newExportSql.Append(" export_status=@export_status,");
                newParam.Rows.Add(new object[] { "@export_status", dtParam.Rows[0]["export_status"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["file_guid"].ToString()))
            {
                newExportSql.Append(" file_guid=@file_guid,");
                newParam.Rows.Add(new object[] { "@file_guid", dtParam.Rows[0]["file_guid"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["appoint_id"].ToString()))
            {
                newExportSql.Append(" appoint_id=@appoint_id,");
                newParam.Rows.Add(new object[] { "@appoint_id", dtParam.Rows[0]["appoint_id"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["performed_by"].ToString()))
            {
                newExportSql.Append(" performed_by=@performed_by,");
                newParam.Rows.Add(new object[] { "@performed_by", dtParam.Rows[0]["performed_by"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["exam_class"].ToString()))
            {
                newExportSql.Append(" exam_class=@exam_class,");
                newParam.Rows.Add(new object[] { "@exam_class", dtParam.Rows[0]["exam_class"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["exam_item"].ToString()))
            {
                newExportSql.Append(" exam_item=@exam_item,");
                newParam.Rows.Add(new object[] { "@exam_item", dtParam.Rows[0]["exam_item"] });
            }
            // patient_id is also written into exam_master when present. Its @patient_id parameter
            // lives in this table, separate from the one in the patient update, so the two never
            // collide.
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["patient_id"].ToString()))
            {
                newExportSql.Append(" patient_id=@patient_id,");
                newParam.Rows.Add(new object[] { "@patient_id", dtParam.Rows[0]["patient_id"] });
            }
            // punit, pmailingaddress, pzipcode and pphonenumber come from the strings read
            // earlier. These exam columns therefore follow the same values sent to the patient
            // update, but only when the values are non-empty.
            if (!string.IsNullOrEmpty(punit))
            {
                newExportSql.Append(" unit=@unit,");
                newParam.Rows.Add(new object[] { "@unit", punit });
            }
            if (!string.IsNullOrEmpty(pmailingaddress))
            {
                newExportSql.Append(" mailing_address=@mailing_address,");
                newParam.Rows.Add(new object[] { "@mailing_address", pmailingaddress });
            }
            if (!string.IsNullOrEmpty(pzipcode))
            {
                newExportSql.Append(" zip_code=@zip_code,");
                newParam.Rows.Add(new object[] { "@zip_code", pzipcode });
            }
            if (!string.IsNullOrEmpty(pphonenumber))
            {
                newExportSql.Append(" phone_number=@phone_number,");
                newParam.Rows.Add(new object[] { "@phone_number", pphonenumber });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["age"].ToString()))
            {
                newExportSql.Append(" age=@age,");
                newParam.Rows.Add(new object[] { "@age", dtParam.Rows[0]["age"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["age_unit"].ToString()))
            {
                newExportSql.Append(" age_unit=@age_unit,");
                newParam.Rows.Add(new object[] { "@age_unit", dtParam.Rows[0]["age_unit"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_height"].ToString()))
            {
                newExportSql.Append(" body_height=@body_height,");
                newParam.Rows.Add(new object[] { "@body_height", dtParam.Rows[0]["body_height"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_height_unit"].ToString()))
            {
                newExportSql.Append(" body_height_unit=@body_height_unit,");
                newParam.Rows.Add(new object[] { "@body_height_unit", dtParam.Rows[0]["body_height_unit"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_weight"].ToString()))
            {
                newExportSql.Append(" body_weight=@body_weight,");
                newParam.Rows.Add(new object[] { "@body_weight", dtParam.Rows[0]["body_weight"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_weight_unit"].ToString()))
            {
                newExportSql.Append(" body_weight_unit=@body_weight_unit,");
                newParam.Rows.Add(new object[] { "@body_weight_unit", dtParam.Rows[0]["body_weight_unit"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["systolic_pressure"].ToString()))
            {
                newExportSql.Append(" systolic_pressure=@systolic_pressure,");
                newParam.Rows.Add(new object[] { "@systolic_pressure", dtParam.Rows[0]["systolic_pressure"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["diastolic_pressure"].ToString()))
            {
                newExportSql.Append(" diastolic_pressure=@diastolic_pressure,");
                newParam.Rows.Add(new object[] { "@diastolic_pressure", dtParam.Rows[0]["diastolic_pressure"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["pressure_unit"].ToString()))
            {
                newExportSql.Append(" pressure_unit=@pressure_unit,");
                newParam.Rows.Add(new object[] { "@pressure_unit", dtParam.Rows[0]["pressure_unit"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["exam_reason"].ToString()))
            {
                newExportSql.Append(" exam_reason=@exam_reason,");
                newParam.Rows.Add(new object[] { "@exam_reason", dtParam.Rows[0]["exam_reason"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["clin_symp"].ToString()))
            {
                newExportSql.Append(" clin_symp=@clin_symp,");
                newParam.Rows.Add(new object[] { "@clin_symp", dtParam.Rows[0]["clin_symp"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["phys_sign"].ToString()))
            {
                newExportSql.Append(" phys_sign=@phys_sign,");
                newParam.Rows.Add(new object[] { "@phys_sign", dtParam.Rows[0]["phys_sign"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["relevant_lab_test"].ToString()))
            {
                newExportSql.Append(" relevant_lab_test=@relevant_lab_test,");
                newParam.Rows.Add(new object[] { "@relevant_lab_test", dtParam.Rows[0]["relevant_lab_test"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["relevant_diag"].ToString()))
            {
                newExportSql.Append(" relevant_diag=@relevant_diag,");
                newParam.Rows.Add(new object[] { "@relevant_diag", dtParam.Rows[0]["relevant_diag"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["patient_source"].ToString()))
            {
                newExportSql.Append(" patient_source=@patient_source,");
                newParam.Rows.Add(new object[] { "@patient_source", dtParam.Rows[0]["patient_source"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["visit_id"].ToString()))
            {
                newExportSql.Append(" visit_id=@visit_id,");
                newParam.Rows.Add(new object[] { "@visit_id", dtParam.Rows[0]["visit_id"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["ward_no"].ToString()))
            {
                newExportSql.Append(" ward_no=@ward_no,");
                newParam.Rows.Add(new object[] { "@ward_no", dtParam.Rows[0]["ward_no"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["sickbed_no"].ToString()))
            {
                newExportSql.Append(" sickbed_no=@sickbed_no,");
                newParam.Rows.Add(new object[] { "@sickbed_no", dtParam.Rows[0]["sickbed_no"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_date_time"].ToString()))
            {
                newExportSql.Append(" req_date_time=@req_date_time,");
                newParam.Rows.Add(new object[] { "@req_date_time", dtParam.Rows[0]["req_date_time"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_dept_name"].ToString()))
            {
                newExportSql.Append(" req_dept_name=@req_dept_name,");
                newParam.Rows.Add(new object[] { "@req_dept_name", dtParam.Rows[0]["req_dept_name"] });
            }
            // Same rule as req_consultation_physician: an empty value or the exact value "ECG"
            // leaves req_physician unchanged.
            string req_physician = dtParam.Rows[0]["req_physician"].ToString();
            if (!string.IsNullOrEmpty(req_physician) && req_physician != "ECG")
            {
                newExportSql.Append(" req_physician=@req_physician,");
                newParam.Rows.Add(new object[] { "@req_physician", dtParam.Rows[0]["req_physician"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_memo"].ToString()))
            {
                newExportSql.Append(" req_memo=@req_memo,");
                newParam.Rows.Add(new object[] { "@req_memo", dtParam.Rows[0]["req_memo"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["device_id"].ToString()))
            {
                newExportSql.Append(" device_id=@device_id,");
                newParam.Rows.Add(new object[] { "@device_id", dtParam.Rows[0]["device_id"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["exam_date_time"].ToString()))
            {
                newExportSql.Append(" exam_date_time=@exam_date_time,");
                newParam.Rows.Add(new object[] { "@exam_date_time", dtParam.Rows[0]["exam_date_time"] });
            }
            // technician follows the same skip rule for empty and "ECG" values.
            string technician = dtParam.Rows[0]["technician"].ToString();
            if (!string.IsNullOrEmpty(technician) && technician != "ECG")
            {
                newExportSql.Append(" technician=@technician,");
                newParam.Rows.Add(new object[] { "@technician", dtParam.Rows[0]["technician"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["report_date_time"].ToString()))
            {
                newExportSql.Append(" report_date_time=@report_date_time,");
                newParam.Rows.Add(new object[] { "@report_date_time", dtParam.Rows[0]["report_date_time"] });
            }
            // reporter is also guarded against empty and "ECG" values, so this column keeps its
            // stored value in those cases.
            string reporter = dtParam.Rows[0]["reporter"].ToString();
            if (!string.IsNullOrEmpty(reporter) && reporter != "ECG")
            {
                newExportSql.Append(" reporter=@reporter,");
                newParam.Rows.Add(new object[] { "@reporter", dtParam.Rows[0]["reporter"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["clin_diag"].ToString()))
            {
                newExportSql.Append(" clin_diag=@clin_diag,");
                newParam.Rows.Add(new object[] { "@clin_diag", dtParam.Rows[0]["clin_diag"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["result_status"].ToString()))
            {
                newExportSql.Append(" result_status=@result_status,");
                newParam.Rows.Add(new object[] { "@result_status", dtParam.Rows[0]["result_status"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["custom_1"].ToString()))
            {
                newExportSql.Append(" custom_1=@custom_1,");
                newParam.Rows.Add(new object[] { "@custom_1", dtParam.Rows[0]["custom_1"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["custom_2"].ToString()))
            {
                newExportSql.Append(" custom_2=@custom_2,");
                newParam.Rows.Add(new object[] { "@custom_2", dtParam.Rows[0]["custom_2"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["medicine_history"].ToString()))
            {
                newExportSql.Append(" medicine_history=@medicine_history,");
                newParam.Rows.Add(new object[] { "@medicine_history", dtParam.Rows[0]["medicine_history"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["patient_statement"].ToString()))
            {
                newExportSql.Append(" patient_statement=@patient_statement,");
                newParam.Rows.Add(new object[] { "@patient_statement", dtParam.Rows[0]["patient_statement"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["disease_history"].ToString()))
            {
                newExportSql.Append(" disease_history=@disease_history,");
                newParam.Rows.Add(new object[] { "@disease_history", dtParam.Rows[0]["disease_history"] });
            }
            // regist_user_id is the last column with the "ECG" exclusion.
            string regist_user_id = dtParam.Rows[0]["regist_user_id"].ToString();
            if (!string.IsNullOrEmpty(regist_user_id) && regist_user_id != "ECG")
            {
                newExportSql.Append(" regist_user_id=@regist_user_id,");
                newParam.Rows.Add(new object[] { "@regist_user_id", dtParam.Rows[0]["regist_user_id"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["order_date_time"].ToString()))
            {
                newExportSql.Append(" order_date_time=@order_date_time,");
                newParam.Rows.Add(new object[] { "@order_date_time", dtParam.Rows[0]["order_date_time"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["severity"].ToString()))
            {
                newExportSql.Append(" severity=@severity,");
                newParam.Rows.Add(new object[] { "@severity", dtParam.Rows[0]["severity"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["pacemake"].ToString()))
            {
                newExportSql.Append(" pacemake=@pacemake,");
                newParam.Rows.Add(new object[] { "@pacemake", dtParam.Rows[0]["pacemake"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["print_status"].ToString()))
            {
                newExportSql.Append(" print_status=@print_status,");
                newParam.Rows.Add(new object[] { "@print_status", dtParam.Rows[0]["print_status"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["diag_result"].ToString()))
            {
                newExportSql.Append(" diag_result=@diag_result,");
                newParam.Rows.Add(new object[] { "@diag_result", dtParam.Rows[0]["diag_result"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["queue_serial_number"].ToString()))
            {
                newExportSql.Append(" queue_serial_number=@queue_serial_number,");
                newParam.Rows.Add(new object[] { "@queue_serial_number", dtParam.Rows[0]["queue_serial_number"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["call_status"].ToString()))
            {
                newExportSql.Append(" call_status=@call_status,");
                newParam.Rows.Add(new object[] { "@call_status", dtParam.Rows[0]["call_status"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["consultation_status"].ToString()))
            {
                newExportSql.Append(" consultation_status=@consultation_status,");
                newParam.Rows.Add(new object[] { "@consultation_status", dtParam.Rows[0]["consultation_status"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["heart_rate"].ToString()))
            {
                newExportSql.Append(" heart_rate=@heart_rate,");
                newParam.Rows.Add(new object[] { "@heart_rate", dtParam.Rows[0]["heart_rate"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["p_duration"].ToString()))
            {
                newExportSql.Append(" p_duration=@p_duration,");
                newParam.Rows.Add(new object[] { "@p_duration", dtParam.Rows[0]["p_duration"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["pr_interval"].ToString()))
            {
                newExportSql.Append(" pr_interval=@pr_interval,");
                newParam.Rows.Add(new object[] { "@pr_interval", dtParam.Rows[0]["pr_interval"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["qrs_duration"].ToString()))
            {
                newExportSql.Append(" qrs_duration=@qrs_duration,");
                newParam.Rows.Add(new object[] { "@qrs_duration", dtParam.Rows[0]["qrs_duration"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["qt_interval"].ToString()))
            {
                newExportSql.Append(" qt_interval=@qt_interval,");
                newParam.Rows.Add(new object[] { "@qt_interval", dtParam.Rows[0]["qt_interval"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["qtc_interval"].ToString()))
            {
                newExportSql.Append(" qtc_interval=@qtc_interval,");
                newParam.Rows.Add(new object[] { "@qtc_interval", dtParam.Rows[0]["qtc_interval"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["p_axis"].ToString()))
            {
                newExportSql.Append(" p_axis=@p_axis,");
                newParam.Rows.Add(new object[] { "@p_axis", dtParam.Rows[0]["p_axis"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["qrs_axis"].ToString()))
            {
                newExportSql.Append(" qrs_axis=@qrs_axis,");
                newParam.Rows.Add(new object[] { "@qrs_axis", dtParam.Rows[0]["qrs_axis"] });
            }
            if (!string.IsNullOrEmpty(dtParam.Rows[0]["t_axis"].ToString()))
            {
                newExportSql.Append(" t_axis=@t_axis,");
                newParam.Rows.Add(new object[] { "@t_axis", dtParam.Rows[0]["t_axis"] });
            }
            //其他参数染到最后
            newParam.Rows.Add(new object[] { "@record_guid", guid });
            #endregion

            // @record_guid is added last to the table, after every SET parameter. The SQL text is
            // trimmed, cut from its last comma onward, and given a WHERE clause. Example: "update
            // exam_master SET  fee=@fee, age=@age," becomes "...fee=@fee, age=@age where
            // record_guid=@record_guid and result_status<>'4'". Rows whose result_status is '4'
            // are not updated. If no column was added, the text contains no comma, LastIndexOf
            // returns -1 and Remove throws ArgumentOutOfRangeException.
            exportSQLList.Add(newExportSql.ToString().Trim().Remove(newExportSql.ToString().Trim().LastIndexOf(",")) + " where record_guid=@record_guid and result_status<>'4'");
            // Added right after its statement so this table stays at index 1, matching the exam
            // update in exportSQLList.
            paramList.Add(newParam);
            }

            // Both statements are handed over together. Index 0 of each list belongs to the
            // patient update and index 1 to the exam update.
            int count = helper.ExecuteSqlTran(exportSQLList, paramList);

            // Any non-negative count, zero included, counts as success. Callers only ever see 1 or
            // -1, never the count itself.
            if (count >= 0)
            {
                return 1;
            }
            else
                return -1;
            #endregion 拼写SQL语句结束
        }

        /// <summary>
        /// Counts rows from SqlContext.GetCompleteExamTableCount that are filtered by a
        /// REPORT_DATE_TIME range and, optionally, by reporter. param is passed to GenSubSQL and
        /// GenDateRangSQL and then to helper.GetSingle, so anything they add to it reaches the
        /// query. A null doctorIDs throws at the Length check.
        /// </summary>
        public int GetCompleteExamTableCount(string[] doctorIDs, DateTime? reqDateTimeStart, DateTime? reqDateTimeEnd)
        {
            var param = CustomerDataTable.GetDataTable();

            string subSQL = "";
            // An empty doctorIDs array adds no reporter filter, so the count covers every reporter
            // in the date range.
            if (doctorIDs.Length > 0)
            {
                subSQL = string.Format(" and REPORTER in ({0})", GenSubSQL(doctorIDs, param));
            }

            // The date-range text comes first and the reporter clause is appended after it. The
            // combined string fills the single {0} slot of the count query.
            string dateRang = GenDateRangSQL("REPORT_DATE_TIME", reqDateTimeStart, reqDateTimeEnd, param) + subSQL;
            // The filter is inserted as raw SQL text into the SqlContext template. Only the values
            // placed in param are passed as parameters.
            string sql = string.Format(SqlContext.GetCompleteExamTableCount, dateRang);
            // Convert.ToInt32 turns a null scalar into 0 and throws InvalidCastException on
            // DBNull. Any numeric scalar type returned by the provider is converted to int.
            return Convert.ToInt32(helper.GetSingle(sql, param));
        }


        /// <summary>
        /// Returns the query result as a DataTable, with no parameter table involved.
        /// </summary>
        public DataTable GetExamIdByPatientId(string pId)
        {
            // Each single quote in pId is doubled, so O'Neil becomes O''Neil before it is
            // formatted into the SQL text. A null pId is formatted as an empty string in the {0}
            // slot.
            string sql = string.Format(SqlContext.GetExamIdByPatientId, pId == null ? null : pId.Replace("'", "''"));
            // The id is part of the text itself, so helper.Query is called with only the SQL
            // string.
            return helper.Query(sql);
        }

    }
}
