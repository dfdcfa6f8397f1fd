/*
 * Merges examination records under one patient by queuing parameterized SQL statements and running
 * them in a single call to the helper's ExecuteSqlTran. All values come from the first row of
 * dtParam. They first insert a new patient row or update an existing one. Then each id in examId
 * gets an exam_master update built only from the columns that hold text, and, when flag is set,
 * each id in listPatientId gets a status update. listSql and paramList are filled in lockstep, so
 * entry k of paramList carries the parameters for statement k. The helper's result is reduced to 1
 * for any non-negative value and to -1 otherwise.
 */
using System;
using System.Text;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        /// <summary>
        /// 合并病历
        /// </summary>
        public int MergeRecords(string[] examId, bool checkRecordExist, DataTable dtParam, string[] listPatientId,bool flag)
        {
            // Holds the statements in the order they are queued: the patient insert or update at
            // index 0, then one exam_master update per exam id, then the optional status updates.
            List<string> listSql = new List<string>();
            // Runs parallel to listSql. Every Add to listSql below is paired with exactly one Add
            // here, which keeps the two lists index-aligned; adding a statement without its
            // parameter table would shift every later pairing.
            List<DataTable> paramList = new List<DataTable>();

            // When dtParam is null nothing is queued, and ExecuteSqlTran receives two empty lists.
            // A non-null table must have at least one row and every column read below, or Rows[0]
            // or the column lookup throws before any SQL runs. Only row 0 is ever read; extra rows
            // are ignored.
            if (dtParam != null)
            {
                // A DBNull cell's ToString() is "", so both missing and blank values become null
                // for these five patient fields. The four fields that follow (unit, mailing
                // address, zip code and phone number) keep "" as their value instead.
                var patientId = dtParam.Rows[0]["patient_id"].ToString() == "" ? null : dtParam.Rows[0]["patient_id"].ToString();
                var patientName = dtParam.Rows[0]["patient_name"].ToString() == "" ? null : dtParam.Rows[0]["patient_name"].ToString();
                var sex = dtParam.Rows[0]["sex"].ToString() == "" ? null : dtParam.Rows[0]["sex"].ToString();
                var dateOfBirth = dtParam.Rows[0]["date_of_birth"].ToString() == "" ? null : dtParam.Rows[0]["date_of_birth"].ToString();
                var race = dtParam.Rows[0]["race"].ToString() == "" ? null : dtParam.Rows[0]["race"].ToString();
                var unit = dtParam.Rows[0]["unit"].ToString();
                var mailingAddress = dtParam.Rows[0]["mailing_address"].ToString();
                var zipCode = dtParam.Rows[0]["zip_code"].ToString();
                var phoneNumber = dtParam.Rows[0]["phone_number"].ToString();

                // Convert.ToDateTime parses with the current culture and throws FormatException on
                // text it cannot read, which aborts the whole merge before anything executes.
                if (!string.IsNullOrEmpty(dateOfBirth))
                {
                    var dt = Convert.ToDateTime(dateOfBirth);
                    // In a custom format string ':' stands for the culture's time separator, which
                    // some cultures define as '.'. The Replace forces colons back so the text has
                    // a fixed shape; for example, a parsed 3 May 1980 becomes "1980-05-03
                    // 00:00:00".
                    dateOfBirth = dt.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':');
                }
                //执行新增或者修改病人信息sql
                if (!checkRecordExist)
                {
                    // checkRecordExist picks the statement. When it is false,
                    // SqlContext.InsertPatientInfo is queued with @patient_id first; when it is
                    // true, the update branch is used. Either way the patient statement lands at
                    // index 0, ahead of the exam updates that point exams at patient_id.
                    listSql.Add(SqlContext.InsertPatientInfo);
                    // Each statement gets its own parameter table from
                    // CustomerDataTable.GetDataTable(), filled with one name/value row per
                    // parameter.
                    DataTable paramSqlPatient = CustomerDataTable.GetDataTable();
                    paramSqlPatient.Rows.Add("@patient_id", patientId);
                    paramSqlPatient.Rows.Add("@patient_name", patientName);
                    paramSqlPatient.Rows.Add("@sex", sex);
                    paramSqlPatient.Rows.Add("@date_of_birth", dateOfBirth);
                    paramSqlPatient.Rows.Add("@race", race);
                    paramSqlPatient.Rows.Add("@unit", unit);
                    paramSqlPatient.Rows.Add("@mailing_address", mailingAddress);
                    paramSqlPatient.Rows.Add("@zip_code", zipCode);
                    paramSqlPatient.Rows.Add("@phone_number", phoneNumber);
                    paramList.Add(paramSqlPatient);
                }
                else
                {
                    // This branch sets the same fields as the insert but adds @patient_id after
                    // them rather than first.
                    listSql.Add(SqlContext.UpdatePatientInfoById);
                    DataTable paramSqlPatient = CustomerDataTable.GetDataTable();
                    paramSqlPatient.Rows.Add("@patient_name", patientName);
                    paramSqlPatient.Rows.Add("@sex", sex);
                    paramSqlPatient.Rows.Add("@date_of_birth", dateOfBirth);
                    paramSqlPatient.Rows.Add("@race", race);
                    paramSqlPatient.Rows.Add("@unit", unit);
                    paramSqlPatient.Rows.Add("@mailing_address", mailingAddress);
                    paramSqlPatient.Rows.Add("@zip_code", zipCode);
                    paramSqlPatient.Rows.Add("@phone_number", phoneNumber);
                    paramSqlPatient.Rows.Add("@patient_id", patientId);
                    paramList.Add(paramSqlPatient);
                }
                //循环执行修改检查信息sql
                for (int i = 0; i < examId.Length; i++)
                {
                    // One statement is built per exam id. All field values come from the same
                    // Rows[0], so the SET clauses are identical across exams and only @exam_id
                    // differs. A null examId throws here, after the patient statement is queued
                    // but before anything runs. A fresh builder and parameter table on each pass
                    // keep the statements from sharing parameters.
                    StringBuilder updateExam = new StringBuilder();
                    DataTable paramSqlExam = CustomerDataTable.GetDataTable();
                    // Every clause appended below begins with a space and ends with a comma; the
                    // trailing comma is cut once the last field check is done.
                    updateExam.Append("update exam_master SET ");
                    // Each column is set only when its text is non-empty, so a blank or DBNull
                    // cell leaves the stored exam value unchanged instead of clearing it. Unlike
                    // the patient fields above, the raw cell object is passed as the parameter
                    // value, not its string form.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["appoint_id"].ToString()))
                    {
                        updateExam.Append(" appoint_id=@appoint_id,");
                        // The parameter name matches the placeholder appended just above. Adding
                        // the clause and the parameter together means the SQL never names a
                        // parameter that is missing from the table.
                        paramSqlExam.Rows.Add("@appoint_id", dtParam.Rows[0]["appoint_id"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["performed_by"].ToString()))
                    {
                        updateExam.Append(" performed_by=@performed_by,");
                        paramSqlExam.Rows.Add("@performed_by", dtParam.Rows[0]["performed_by"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["priority"].ToString()))
                    {
                        updateExam.Append(" priority=@priority,");
                        paramSqlExam.Rows.Add("@priority", dtParam.Rows[0]["priority"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["fee"].ToString()))
                    {
                        updateExam.Append(" fee=@fee,");
                        paramSqlExam.Rows.Add("@fee", dtParam.Rows[0]["fee"]);
                    }
                    // Writing patient_id is what moves each exam onto the merged patient. When
                    // this cell is empty, the exam keeps its current patient even though the
                    // patient statement above was still queued.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["patient_id"].ToString()))
                    {
                        updateExam.Append(" patient_id=@patient_id,");
                        paramSqlExam.Rows.Add("@patient_id", dtParam.Rows[0]["patient_id"]);
                    }
                    // unit, mailing_address, zip_code and phone_number are written to both the
                    // patient row and every exam row. Here they are written only when non-empty,
                    // whereas the patient statement always carries them, as "" when blank.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["unit"].ToString()))
                    {
                        updateExam.Append(" unit=@unit,");
                        paramSqlExam.Rows.Add("@unit", dtParam.Rows[0]["unit"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["mailing_address"].ToString()))
                    {
                        updateExam.Append(" mailing_address=@mailing_address,");
                        paramSqlExam.Rows.Add("@mailing_address", dtParam.Rows[0]["mailing_address"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["zip_code"].ToString()))
                    {
                        updateExam.Append(" zip_code=@zip_code,");
                        paramSqlExam.Rows.Add("@zip_code", dtParam.Rows[0]["zip_code"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["phone_number"].ToString()))
                    {
                        updateExam.Append(" phone_number=@phone_number,");
                        paramSqlExam.Rows.Add("@phone_number", dtParam.Rows[0]["phone_number"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["age"].ToString()))
                    {
                        updateExam.Append(" age=@age,");
                        paramSqlExam.Rows.Add("@age", dtParam.Rows[0]["age"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["age_unit"].ToString()))
                    {
                        updateExam.Append(" age_unit=@age_unit,");
                        paramSqlExam.Rows.Add("@age_unit", dtParam.Rows[0]["age_unit"]);
                    }
                    // Each value and its unit are checked separately. A height is written without
                    // its unit when only the height cell has text, and the same holds for weight
                    // and for the blood pressures with pressure_unit.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_height"].ToString()))
                    {
                        updateExam.Append(" body_height=@body_height,");
                        paramSqlExam.Rows.Add("@body_height", dtParam.Rows[0]["body_height"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_height_unit"].ToString()))
                    {
                        updateExam.Append(" body_height_unit=@body_height_unit,");
                        paramSqlExam.Rows.Add("@body_height_unit", dtParam.Rows[0]["body_height_unit"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_weight"].ToString()))
                    {
                        updateExam.Append(" body_weight=@body_weight,");
                        paramSqlExam.Rows.Add("@body_weight", dtParam.Rows[0]["body_weight"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["body_weight_unit"].ToString()))
                    {
                        updateExam.Append(" body_weight_unit=@body_weight_unit,");
                        paramSqlExam.Rows.Add("@body_weight_unit", dtParam.Rows[0]["body_weight_unit"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["systolic_pressure"].ToString()))
                    {
                        updateExam.Append(" systolic_pressure=@systolic_pressure,");
                        paramSqlExam.Rows.Add("@systolic_pressure", dtParam.Rows[0]["systolic_pressure"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["diastolic_pressure"].ToString()))
                    {
                        updateExam.Append(" diastolic_pressure=@diastolic_pressure,");
                        paramSqlExam.Rows.Add("@diastolic_pressure", dtParam.Rows[0]["diastolic_pressure"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["pressure_unit"].ToString()))
                    {
                        updateExam.Append(" pressure_unit=@pressure_unit,");
                        paramSqlExam.Rows.Add("@pressure_unit", dtParam.Rows[0]["pressure_unit"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["exam_reason"].ToString()))
                    {
                        updateExam.Append(" exam_reason=@exam_reason,");
                        paramSqlExam.Rows.Add("@exam_reason", dtParam.Rows[0]["exam_reason"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["clin_symp"].ToString()))
                    {
                        updateExam.Append(" clin_symp=@clin_symp,");
                        paramSqlExam.Rows.Add("@clin_symp", dtParam.Rows[0]["clin_symp"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["phys_sign"].ToString()))
                    {
                        updateExam.Append(" phys_sign=@phys_sign,");
                        paramSqlExam.Rows.Add("@phys_sign", dtParam.Rows[0]["phys_sign"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["relevant_lab_test"].ToString()))
                    {
                        updateExam.Append(" relevant_lab_test=@relevant_lab_test,");
                        paramSqlExam.Rows.Add("@relevant_lab_test", dtParam.Rows[0]["relevant_lab_test"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["relevant_diag"].ToString()))
                    {
                        updateExam.Append(" relevant_diag=@relevant_diag,");
                        paramSqlExam.Rows.Add("@relevant_diag", dtParam.Rows[0]["relevant_diag"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["patient_source"].ToString()))
                    {
                        updateExam.Append(" patient_source=@patient_source,");
                        paramSqlExam.Rows.Add("@patient_source", dtParam.Rows[0]["patient_source"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["visit_id"].ToString()))
                    {
                        updateExam.Append(" visit_id=@visit_id,");
                        paramSqlExam.Rows.Add("@visit_id", dtParam.Rows[0]["visit_id"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["ward_no"].ToString()))
                    {
                        updateExam.Append(" ward_no=@ward_no,");
                        paramSqlExam.Rows.Add("@ward_no", dtParam.Rows[0]["ward_no"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["sickbed_no"].ToString()))
                    {
                        updateExam.Append(" sickbed_no=@sickbed_no,");
                        paramSqlExam.Rows.Add("@sickbed_no", dtParam.Rows[0]["sickbed_no"]);
                    }
                    // Like the fields around it, req_date_time is written only when its text is
                    // non-empty.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_date_time"].ToString()))
                    {
                        updateExam.Append(" req_date_time=@req_date_time,");
                        paramSqlExam.Rows.Add("@req_date_time", dtParam.Rows[0]["req_date_time"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_dept"].ToString()))
                    {
                        updateExam.Append(" req_dept=@req_dept,");
                        paramSqlExam.Rows.Add("@req_dept", dtParam.Rows[0]["req_dept"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_physician"].ToString()))
                    {
                        updateExam.Append(" req_physician=@req_physician,");
                        paramSqlExam.Rows.Add("@req_physician", dtParam.Rows[0]["req_physician"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["req_memo"].ToString()))
                    {
                        updateExam.Append(" req_memo=@req_memo,");
                        paramSqlExam.Rows.Add("@req_memo", dtParam.Rows[0]["req_memo"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["device_id"].ToString()))
                    {
                        updateExam.Append(" device_id=@device_id,");
                        paramSqlExam.Rows.Add("@device_id", dtParam.Rows[0]["device_id"]);
                    }
                    // Date columns such as this one are passed as the raw cell object, without the
                    // reformatting applied to date_of_birth above.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["exam_date_time"].ToString()))
                    {
                        updateExam.Append(" exam_date_time=@exam_date_time,");
                        paramSqlExam.Rows.Add("@exam_date_time", dtParam.Rows[0]["exam_date_time"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["technician"].ToString()))
                    {
                        updateExam.Append(" technician=@technician,");
                        paramSqlExam.Rows.Add("@technician", dtParam.Rows[0]["technician"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["report_date_time"].ToString()))
                    {
                        updateExam.Append(" report_date_time=@report_date_time,");
                        paramSqlExam.Rows.Add("@report_date_time", dtParam.Rows[0]["report_date_time"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["reporter"].ToString()))
                    {
                        updateExam.Append(" reporter=@reporter,");
                        paramSqlExam.Rows.Add("@reporter", dtParam.Rows[0]["reporter"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["clin_diag"].ToString()))
                    {
                        updateExam.Append(" clin_diag=@clin_diag,");
                        paramSqlExam.Rows.Add("@clin_diag", dtParam.Rows[0]["clin_diag"]);
                    }
                    // Status columns are copied like any other field, so every merged exam takes
                    // row 0's status whenever that cell has text.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["result_status"].ToString()))
                    {
                        updateExam.Append(" result_status=@result_status,");
                        paramSqlExam.Rows.Add("@result_status", dtParam.Rows[0]["result_status"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["custom_1"].ToString()))
                    {
                        updateExam.Append(" custom_1=@custom_1,");
                        paramSqlExam.Rows.Add("@custom_1", dtParam.Rows[0]["custom_1"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["custom_2"].ToString()))
                    {
                        updateExam.Append(" custom_2=@custom_2,");
                        paramSqlExam.Rows.Add("@custom_2", dtParam.Rows[0]["custom_2"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["medicine_history"].ToString()))
                    {
                        updateExam.Append(" medicine_history=@medicine_history,");
                        paramSqlExam.Rows.Add("@medicine_history", dtParam.Rows[0]["medicine_history"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["patient_statement"].ToString()))
                    {
                        updateExam.Append(" patient_statement=@patient_statement,");
                        paramSqlExam.Rows.Add("@patient_statement", dtParam.Rows[0]["patient_statement"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["disease_history"].ToString()))
                    {
                        updateExam.Append(" disease_history=@disease_history,");
                        paramSqlExam.Rows.Add("@disease_history", dtParam.Rows[0]["disease_history"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["regist_user_id"].ToString()))
                    {
                        updateExam.Append(" regist_user_id=@regist_user_id,");
                        paramSqlExam.Rows.Add("@regist_user_id", dtParam.Rows[0]["regist_user_id"]);
                    }
                    // Likewise, order_date_time is written only when its text is non-empty.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["order_date_time"].ToString()))
                    {
                        updateExam.Append(" order_date_time=@order_date_time,");
                        paramSqlExam.Rows.Add("@order_date_time", dtParam.Rows[0]["order_date_time"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["severity"].ToString()))
                    {
                        updateExam.Append(" severity=@severity,");
                        paramSqlExam.Rows.Add("@severity", dtParam.Rows[0]["severity"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["pacemake"].ToString()))
                    {
                        updateExam.Append(" pacemake=@pacemake,");
                        paramSqlExam.Rows.Add("@pacemake", dtParam.Rows[0]["pacemake"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["print_status"].ToString()))
                    {
                        updateExam.Append(" print_status=@print_status,");
                        paramSqlExam.Rows.Add("@print_status", dtParam.Rows[0]["print_status"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["diag_result"].ToString()))
                    {
                        updateExam.Append(" diag_result=@diag_result,");
                        paramSqlExam.Rows.Add("@diag_result", dtParam.Rows[0]["diag_result"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["queue_serial_number"].ToString()))
                    {
                        updateExam.Append(" queue_serial_number=@queue_serial_number,");
                        paramSqlExam.Rows.Add("@queue_serial_number", dtParam.Rows[0]["queue_serial_number"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["call_status"].ToString()))
                    {
                        updateExam.Append(" call_status=@call_status,");
                        paramSqlExam.Rows.Add("@call_status", dtParam.Rows[0]["call_status"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["consultation_status"].ToString()))
                    {
                        updateExam.Append(" consultation_status=@consultation_status,");
                        paramSqlExam.Rows.Add("@consultation_status", dtParam.Rows[0]["consultation_status"]);
                    }
                    // The ECG measurement columns from heart_rate through t_axis follow the same
                    // rule. A numeric zero still has the text "0" and is written; only blank or
                    // DBNull cells are skipped.
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["heart_rate"].ToString()))
                    {
                        updateExam.Append(" heart_rate=@heart_rate,");
                        paramSqlExam.Rows.Add("@heart_rate", dtParam.Rows[0]["heart_rate"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["p_duration"].ToString()))
                    {
                        updateExam.Append(" p_duration=@p_duration,");
                        paramSqlExam.Rows.Add("@p_duration", dtParam.Rows[0]["p_duration"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["pr_interval"].ToString()))
                    {
                        updateExam.Append(" pr_interval=@pr_interval,");
                        paramSqlExam.Rows.Add("@pr_interval", dtParam.Rows[0]["pr_interval"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["qrs_duration"].ToString()))
                    {
                        updateExam.Append(" qrs_duration=@qrs_duration,");
                        paramSqlExam.Rows.Add("@qrs_duration", dtParam.Rows[0]["qrs_duration"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["qt_interval"].ToString()))
                    {
                        updateExam.Append(" qt_interval=@qt_interval,");
                        paramSqlExam.Rows.Add("@qt_interval", dtParam.Rows[0]["qt_interval"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["qtc_interval"].ToString()))
                    {
                        updateExam.Append(" qtc_interval=@qtc_interval,");
                        paramSqlExam.Rows.Add("@qtc_interval", dtParam.Rows[0]["qtc_interval"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["p_axis"].ToString()))
                    {
                        updateExam.Append(" p_axis=@p_axis,");
                        paramSqlExam.Rows.Add("@p_axis", dtParam.Rows[0]["p_axis"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["qrs_axis"].ToString()))
                    {
                        updateExam.Append(" qrs_axis=@qrs_axis,");
                        paramSqlExam.Rows.Add("@qrs_axis", dtParam.Rows[0]["qrs_axis"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["t_axis"].ToString()))
                    {
                        updateExam.Append(" t_axis=@t_axis,");
                        paramSqlExam.Rows.Add("@t_axis", dtParam.Rows[0]["t_axis"]);
                    }
                    if (!string.IsNullOrEmpty(dtParam.Rows[0]["doctor_advice"].ToString()))
                    {
                        updateExam.Append(" doctor_advice=@doctor_advice,");
                        paramSqlExam.Rows.Add("@doctor_advice", dtParam.Rows[0]["doctor_advice"]);
                    }
                    // @exam_id is added after all SET parameters and is the only parameter every
                    // exam statement is sure to carry.
                    paramSqlExam.Rows.Add("@exam_id", examId[i]);
                    // Each clause ends in a comma, so cutting at the last comma drops the trailing
                    // one before the WHERE clause. For example, "update exam_master SET  fee=@fee,
                    // age=@age," becomes "update exam_master SET  fee=@fee, age=@age where
                    // exam_id=@exam_id". At least one column must have text: with none, the string
                    // has no comma, LastIndexOf returns -1 and Remove throws
                    // ArgumentOutOfRangeException.
                    listSql.Add(updateExam.ToString().Trim().Remove(updateExam.ToString().Trim().LastIndexOf(","))
                        + " where exam_id=@exam_id");
                    // Added right after its statement so paramList stays aligned with listSql.
                    paramList.Add(paramSqlExam);
                }

                //变更需要合并病历的患者状态
                if(flag)
                {
                    // listPatientId is read only when flag is true; a null array then throws,
                    // while an empty array adds nothing. Each id, including a repeated one, queues
                    // its own SqlContext.UpdatePatientInfoStatus statement with a single
                    // @patient_id parameter. These statements come after all exam updates.
                    for (int i = 0; i < listPatientId.Length; i++)
                    {
                        listSql.Add(SqlContext.UpdatePatientInfoStatus);
                        // A separate parameter table per id, so each status statement binds only
                        // its own patient id.
                        DataTable paramSqlPatient = CustomerDataTable.GetDataTable();
                        paramSqlPatient.Rows.Add("@patient_id", listPatientId[i]);
                        paramList.Add(paramSqlPatient);
                    }
                }
            }
            //执行sql
            var ret = helper.ExecuteSqlTran(listSql, paramList);
            // Both lists go to helper.ExecuteSqlTran in one call. Any exception from building them
            // above is raised before this call and reaches the caller unchanged. Callers see only
            // 1 for a non-negative helper result and -1 for a negative one; the helper's own value
            // is not passed on.
            if (ret >= 0)
            {
                return 1;
            }
            // Reached only when the helper returns a negative value.
            return -1;
        }
    }
}
