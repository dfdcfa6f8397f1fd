/*
 * Builds the SQL text for exam records as static string properties of the partial SqlContext
 * class. The statements read appointments and exam rows with their dictionary names, insert,
 * update and delete exam rows, link local and remote exam ids, and compute per-user and
 * per-department statistics. Each getter builds a new string on every read and hands it to
 * ReplaceParaSymbol before returning it, so callers always get whatever form that helper produces
 * from the @name placeholders. A few getters switch on DataBaseType, which is read at each call,
 * and several wrap date placeholders in FormatDateForOracle before that final step. Some texts
 * keep {n} slots that the caller must fill with string formatting after getting the text; the rest
 * are complete statements that only need parameter values bound.
 */
using System;
using System.Text;

namespace IXSANIX.Core.DbSql
{
    public partial class SqlContext
    {
        /// <summary>
        /// Reads every appointment row with the display names of its codes. All joins are left
        /// outer joins, so an appointment whose sex, race, class, item, department, source or unit
        /// code has no dictionary row is still returned, with the matching name columns null. If a
        /// dictionary holds the same code twice, the appointment appears once per match.
        /// patient_name has each '^' turned into a space, so a stored "A^B" reads back as "A B".
        /// The is_valid and is_default columns carry dictionary prefixes as aliases because several
        /// dictionaries share these column names, and without the aliases the result would have
        /// duplicate names.
        /// </summary>
        public static string GetExamAppointsTable
        {
            get
            {

                System.Text.StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select exam_appoints.appoint_id, exam_appoints.performed_by, 
                                      exam_appoints.exam_class, exam_appoints.exam_item, 
                                      exam_appoints.patient_id, Replace(exam_appoints.patient_name,'^',' ') AS patient_name, 
                                      exam_appoints.sex, exam_appoints.race, exam_appoints.unit, 
                                      exam_appoints.mailing_address, exam_appoints.zip_code, 
                                      exam_appoints.phone_number, exam_appoints.age, 
                                      exam_appoints.age_unit, exam_appoints.body_height_unit, 
                                      exam_appoints.body_weight_unit, exam_appoints.systolic_pressure, 
                                      exam_appoints.diastolic_pressure, exam_appoints.pressure_unit, 
                                      exam_appoints.exam_reason, exam_appoints.patient_source, 
                                      exam_appoints.visit_id, exam_appoints.req_dept_name, 
                                      exam_appoints.req_physician, exam_appoints.req_memo, 
                                      exam_appoints.medicine_history, exam_appoints.patient_statement, 
                                      exam_appoints.disease_history, dept_dict.dept_name, 
                                      exam_class_dict.exam_class_name, exam_item_dict.exam_item_name, 
                                      race_dict.race_name, sex_dict.sex_name, 
                                      patient_source_dict.patient_source_name, 
                                      exam_appoints.date_of_birth, exam_appoints.clin_symp, 
                                      exam_appoints.phys_sign, exam_appoints.relevant_lab_test, 
                                      exam_appoints.relevant_diag, exam_appoints.ward_no, 
                                      exam_appoints.sickbed_no, exam_appoints.req_date_time, 
                                      exam_appoints.custom_1, exam_appoints.custom_2, 
                                      exam_class_dict.is_valid as exam_class_is_valid, 
                                      exam_item_dict.is_valid as exam_item_is_valid, 
                                      pressure_unit_dict.is_default as pressure_unit_is_default, 
                                      pressure_unit_dict.pressure_unit_name, age_unit_dict.age_unit_name, 
                                      age_unit_dict.is_default as age_unit_is_default, 
                                      body_weight_unit_dict.body_weight_unit_name, 
                                      body_weight_unit_dict.is_default as body_weight_unit_is_default, 
                                      body_height_unit_dict.body_height_unit_name, 
                                      body_height_unit_dict.is_default as body_height_unit_is_default, 
                                      exam_appoints.body_height, exam_appoints.body_weight
                                from exam_appoints left outer join
                                      patient_source_dict on 
                                      exam_appoints.patient_source = patient_source_dict.patient_source_code
                                       left outer join
                                      race_dict on exam_appoints.race = race_dict.race_flag left outer join
                                      exam_class_dict on 
                                      exam_appoints.exam_class = exam_class_dict.exam_class_code left outer
                                       join
                                      sex_dict on exam_appoints.sex = sex_dict.sex_flag left outer join
                                      exam_item_dict on 
                                      exam_appoints.exam_item = exam_item_dict.exam_item_code left outer join
                                      dept_dict on 
                                      exam_appoints.performed_by = dept_dict.dept_code left outer join
                                      body_height_unit_dict on 
                                      exam_appoints.body_height_unit = body_height_unit_dict.unit_code left
                                       outer join
                                      age_unit_dict on 
                                      exam_appoints.age_unit = age_unit_dict.unit_code left outer join
                                      body_weight_unit_dict on 
                                      exam_appoints.body_weight_unit = body_weight_unit_dict.unit_code left
                                       outer join
                                      pressure_unit_dict on 
                                      exam_appoints.pressure_unit = pressure_unit_dict.unit_code");

                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        public static string InsertExamMasterRow
        {
            get
            {

                System.Text.StringBuilder strSQL = new StringBuilder();
                // The switch compares DataBaseType as a C# string, which is case-sensitive, so
                // only the exact value "oracle" takes the first branch. Any other value, including
                // null or "Oracle", falls through to the general statement below.
                switch (DataBaseType)
                {
                    case "oracle":
                        strSQL.Append(@"INSERT INTO exam_master(
                        appoint_id, exam_id, performed_by, exam_class, exam_item, patient_id, 
                        unit, mailing_address, zip_code, phone_number, age, age_unit, 
                        body_height, body_height_unit, body_weight, body_weight_unit, 
                        systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
                        doctor_advice, clin_symp, phys_sign, relevant_lab_test, relevant_diag, 
                        patient_source, visit_id, ward_no, sickbed_no, req_date_time, 
                        req_dept, req_physician, req_memo, device_id, exam_date_time, 
                        technician, report_date_time, reporter, clin_diag, result_status, 
                        custom_1, custom_2, medicine_history, patient_statement, disease_history, 
                        regist_user_id, regist_date_time, severity, pacemake, print_status, 
                        reason_statements, diag_result, queue_serial_number, call_status, 
                        consultation_status, upload_status, export_status, heart_rate, 
                        p_duration, pr_interval, qrs_duration, qt_interval, ""QTc_INTERVAL"", 
                        p_axis, qrs_axis, t_axis, file_guid, record_guid, priority, fee, 
                        currency_unit, consultation_purpose, req_consultation_physician, 
                        req_consultation_date_time,order_date_time)
                VALUES (@appoint_id, @exam_id, @performed_by,@exam_class,@exam_item,@patient_id,
                        @unit,@mailing_address,@zip_code,@phone_number,@age,@age_unit,
                        @body_height,@body_height_unit,@body_weight,@body_weight_unit,
                        @systolic_pressure,@diastolic_pressure,@pressure_unit,@exam_reason,
                        @doctor_advice,@clin_symp,@phys_sign,@relevant_lab_test,@relevant_diag,
                        @patient_source,@visit_id,@ward_no,@sickbed_no,@req_date_time,
                        @req_dept,@req_physician,@req_memo,@device_id,@exam_date_time,
                        @technician,@report_date_time,@reporter,@clin_diag,@result_status,
                        @custom_1,@custom_2,@medicine_history,@patient_statement,@disease_history,
                        @regist_user_id,@regist_date_time,@severity,@pacemake,@print_status,
                        @reason_statements,@diag_result,@queue_serial_number,@call_status,
                        @consultation_status,@upload_status,@export_status,@heart_rate,
                        @p_duration,@pr_interval,@qrs_duration,@qt_interval,@qtc_interval,
                        @p_axis,@qrs_axis,@t_axis,@file_guid,@record_guid,@priority,@fee,
                        @currency_unit,@consultation_purpose,@req_consultation_physician,
                        @req_consultation_date_time,@order_date_time)");

                        // StringBuilder.Replace changes every occurrence of the text, not whole
                        // words, so a placeholder that merely starts with "@req_date_time" would
                        // be rewritten as well. None of the other placeholders here share these
                        // prefixes, and the column names lack the @, so they stay unchanged. Only
                        // req_date_time, regist_date_time and order_date_time are wrapped;
                        // exam_date_time, report_date_time and req_consultation_date_time go out
                        // as bound.
                        strSQL = strSQL.Replace("@req_date_time", FormatDateForOracle("@req_date_time"));
                        strSQL = strSQL.Replace("@regist_date_time", FormatDateForOracle("@regist_date_time"));
                        strSQL = strSQL.Replace("@order_date_time", FormatDateForOracle("@order_date_time"));
                        return SqlContext.ReplaceParaSymbol(strSQL.ToString());
                }
                // General statement, used for every DataBaseType other than "oracle". It writes
                // the QTc column unquoted as qtc_interval and leaves all date placeholders
                // unwrapped.
                strSQL.Append(@"INSERT INTO exam_master(
                        appoint_id, exam_id, performed_by, exam_class, exam_item, patient_id, 
                        unit, mailing_address, zip_code, phone_number, age, age_unit, 
                        body_height, body_height_unit, body_weight, body_weight_unit, 
                        systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
                        doctor_advice, clin_symp, phys_sign, relevant_lab_test, relevant_diag, 
                        patient_source, visit_id, ward_no, sickbed_no, req_date_time, 
                        req_dept, req_physician, req_memo, device_id, exam_date_time, 
                        technician, report_date_time, reporter, clin_diag, result_status, 
                        custom_1, custom_2, medicine_history, patient_statement, disease_history, 
                        regist_user_id, regist_date_time, severity, pacemake, print_status, 
                        reason_statements, diag_result, queue_serial_number, call_status, 
                        consultation_status, upload_status, export_status, heart_rate, 
                        p_duration, pr_interval, qrs_duration, qt_interval, qtc_interval, 
                        p_axis, qrs_axis, t_axis, file_guid, record_guid, priority, fee, 
                        currency_unit, consultation_purpose, req_consultation_physician, 
                        req_consultation_date_time,order_date_time)
                VALUES (@appoint_id, @exam_id, @performed_by,@exam_class,@exam_item,@patient_id,
                        @unit,@mailing_address,@zip_code,@phone_number,@age,@age_unit,
                        @body_height,@body_height_unit,@body_weight,@body_weight_unit,
                        @systolic_pressure,@diastolic_pressure,@pressure_unit,@exam_reason,
                        @doctor_advice,@clin_symp,@phys_sign,@relevant_lab_test,@relevant_diag,
                        @patient_source,@visit_id,@ward_no,@sickbed_no,@req_date_time,
                        @req_dept,@req_physician,@req_memo,@device_id,@exam_date_time,
                        @technician,@report_date_time,@reporter,@clin_diag,@result_status,
                        @custom_1,@custom_2,@medicine_history,@patient_statement,@disease_history,
                        @regist_user_id,@regist_date_time,@severity,@pacemake,@print_status,
                        @reason_statements,@diag_result,@queue_serial_number,@call_status,
                        @consultation_status,@upload_status,@export_status,@heart_rate,
                        @p_duration,@pr_interval,@qrs_duration,@qt_interval,@qtc_interval,
                        @p_axis,@qrs_axis,@t_axis,@file_guid,@record_guid,@priority,@fee,
                        @currency_unit,@consultation_purpose,@req_consultation_physician,
                        @req_consultation_date_time,@order_date_time)");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Records that a local exam id corresponds to an exam id from another system, one row per
        /// pair. The statement itself makes no existence check before inserting.
        /// </summary>
        public static string InsertExamIdRelation
        {
            get
            {
                System.Text.StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"insert into exam_id_relation (local_exam_id, remote_exam_id) 
                                values (@local_exam_id, @remote_exam_id ) ");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Looks up an exam by its record_guid and returns only its id and result_status, so a
        /// caller can learn whether a registered record exists and what state it is in. An empty
        /// result means no exam carries that guid.
        /// </summary>
        public static string GetExportRegisterRecordStatus
        {
            get
            {
                System.Text.StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select exam_id, result_status 
                                from   exam_master
                                where exam_master.record_guid=@record_guid ");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Reads one exam for display from the view VIEW_PATINFO_EXAMMASTER_EXAM, aliased as
        /// exam_master so the exam_master.column prefixes resolve against the view. Only rows with
        /// result_status '1' are returned, so an exam in any other status yields an empty result
        /// even when the id exists. The unprefixed name columns such as sex_name, race_name and
        /// exam_class_name come straight from the view.
        /// </summary>
        public static string GetExamMasterTableByExamID
        {

            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select exam_master.appoint_id, exam_master.exam_id, 
                          exam_master.req_dept_name, exam_master.req_physician,
                          exam_master.appoint_id, exam_master.regist_user_id,
                          exam_master.order_date_time, exam_master.technician,
                          exam_master.exam_date_time, exam_master.reporter,
                          exam_master.report_date_time, exam_master.consultation_purpose,
                          exam_master.req_consultation_physician, exam_master.req_consultation_date_time,
                          exam_master.patient_id, exam_master.visit_id,
                          Replace(exam_master.patient_name,'^',' ') AS patient_name 
, exam_master.device_id, 
                          exam_master.exam_date_time, exam_master.age, 
                          exam_master.body_height, exam_master.body_height_unit, 
                          exam_master.body_weight, exam_master.body_weight_unit, 
                          exam_master.systolic_pressure, exam_master.diastolic_pressure, 
                          exam_master.pressure_unit , exam_master.date_of_birth, 
                          sex_name, race_name, 
                          exam_class_name, exam_item_name, 
                         exam_master.exam_reason, 
                          exam_master.req_memo, exam_master.result_status, 
                          exam_master.medicine_history, exam_master.patient_statement, 
                          exam_master.disease_history, age_unit_name, 
                          exam_master.patient_source, exam_master.doctor_advice 
                          from VIEW_PATINFO_EXAMMASTER_EXAM as exam_master 
                          where (exam_master.exam_id = @ExamID) and 
                          (exam_master.result_status = '1')");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Collects the details of one exam id by joining exam_master to the patient table and to
        /// the requesting department. req_dept_dict is a LEFT JOIN, so an unknown or empty req_dept
        /// gives a null REQ_DEPT_NAME. patient_info is linked only through the WHERE clause, which
        /// acts as an inner join: an exam whose patient_id has no patient_info row returns nothing.
        /// Unlike the view-based readers, no result_status filter applies here.
        /// </summary>
        public static string GetMessageInforByExamID
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                // The comma after the LEFT JOIN adds patient_info as a cross-joined source, and
                // the patient_id equality in WHERE is its only link. Without that equality, the
                // exam would pair with every patient row.
                strSQL.Append(@"select exam_master.appoint_id, exam_master.exam_id, patient_info.patient_id, Replace(patient_info.patient_name,'^',' ') AS patient_name , 
                              exam_master.performed_by, exam_master.exam_reason, exam_master.doctor_advice, exam_master.technician, 
                              exam_master.exam_date_time, exam_master.report_date_time, exam_master.reporter, exam_master.regist_user_id, 
                              exam_master.order_date_time, exam_master.req_consultation_physician, exam_master.req_consultation_date_time, 
                              exam_master.consultation_purpose,exam_master.WARD_NO, dept_name as REQ_DEPT_NAME,exam_master.SICKBED_NO,exam_master.DIAG_RESULT,exam_master.PRIORITY
                            from exam_master LEFT JOIN req_dept_dict ON exam_master.req_dept= req_dept_dict.dept_code,
                              patient_info where exam_master.patient_id = patient_info.patient_id and exam_master.exam_id=@ExamID");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }

        }

        /// <summary>
        /// Uses the view's columns minus the request, staff and consultation fields, and filters by
        /// patient id. A patient can have many exams, so this can return several rows, again only
        /// those with result_status '1'.
        /// </summary>
        public static string GetExamMasterTableByPatientID
        {

            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select exam_master.appoint_id, exam_master.exam_id, 
                          exam_master.patient_id, exam_master.visit_id, 
                          Replace(exam_master.patient_name,'^',' ') AS patient_name 
, exam_master.device_id, 
                          exam_master.exam_date_time, exam_master.age, 
                          exam_master.body_height, exam_master.body_height_unit, 
                          exam_master.body_weight, exam_master.body_weight_unit, 
                          exam_master.systolic_pressure, exam_master.diastolic_pressure, 
                          exam_master.pressure_unit, exam_master.date_of_birth, 
                          sex_name, race_name, 
                          exam_class_name, exam_item_name, 
                          exam_master.exam_reason, 
                          exam_master.req_memo, exam_master.result_status, 
                          exam_master.medicine_history, exam_master.patient_statement, 
                          exam_master.disease_history, age_unit_name, 
                          exam_master.patient_source
                          from view_patinfo_exammaster_exam as exam_master 
                          where (exam_master.patient_id = @PatientID) and 
                          (exam_master.result_status = '1')");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }
        /// <summary>
        /// Returns the status-'1' exams booked under one appointment id, with the same columns as
        /// the patient-id reader.
        /// </summary>
        public static string GetExamMasterTableByAppointID
        {

            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select exam_master.appoint_id, exam_master.exam_id, 
                          exam_master.patient_id, exam_master.visit_id, 
                          Replace(exam_master.patient_name,'^',' ') AS patient_name 
, exam_master.device_id, 
                          exam_master.exam_date_time, exam_master.age, 
                          exam_master.body_height, exam_master.body_height_unit, 
                          exam_master.body_weight, exam_master.body_weight_unit, 
                          exam_master.systolic_pressure, exam_master.diastolic_pressure, 
                          exam_master.pressure_unit, exam_master.date_of_birth, 
                          sex_name, race_name, 
                          exam_class_name, exam_item_name, 
                          exam_master.exam_reason, 
                          exam_master.req_memo, exam_master.result_status, 
                          exam_master.medicine_history, exam_master.patient_statement, 
                          exam_master.disease_history, age_unit_name, 
                          exam_master.patient_source
                          from VIEW_PATINFO_EXAMMASTER_EXAM as exam_master 
                          where (exam_master.result_status = '1') and 
                          (exam_master.appoint_id = @APPOINT_ID)");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Matches a row only when both visit_id and patient_source equal the bound values, and
        /// only in status '1'. A null source never matches, because SQL equality with null is
        /// unknown. This column list has no sex_name, so code reading this result cannot take the
        /// sex name from it.
        /// </summary>
        public static string GetExamMasterTableByVisitID
        {

            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select exam_master.appoint_id, exam_master.exam_id, 
                          exam_master.patient_id, exam_master.visit_id, 
                          Replace(exam_master.patient_name,'^',' ') AS patient_name , exam_master.device_id, 
                          exam_master.exam_date_time, exam_master.age, 
                          exam_master.body_height, exam_master.body_height_unit, 
                          exam_master.body_weight, exam_master.body_weight_unit, 
                          exam_master.systolic_pressure, exam_master.diastolic_pressure, 
                          exam_master.pressure_unit, exam_master.date_of_birth, 
                         race_name, 
                          exam_class_name, exam_item_name, 
                          exam_master.exam_reason, 
                          exam_master.req_memo, exam_master.result_status, 
                          exam_master.medicine_history, exam_master.patient_statement, 
                          exam_master.disease_history,age_unit_name, 
                          exam_master.patient_source
                    from VIEW_PATINFO_EXAMMASTER_EXAM as exam_master 
                    where (exam_master.result_status = '1') and 
                          (exam_master.visit_id =@VISIT_ID ) and 
                          (exam_master.patient_source =@PATIENT_SOURCE )");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Deletes every exam_master row with the given exam id, whatever its result_status. Rows
        /// in other tables that refer to that exam id are not touched by this statement.
        /// </summary>
        public static string DeleteRecordByExamID
        {
            get
            {
                return SqlContext.ReplaceParaSymbol("delete from exam_master where (exam_id = @examid)");
            }
        }

        /// <summary>
        /// Counts exams whose result_status is '2', '3' or '5'. The {0} slot is filled by string
        /// formatting after this getter returns and must hold a complete condition, such as one on
        /// a date column. An empty value leaves "and ( )", which is a syntax error. The slot passes
        /// through ReplaceParaSymbol unfilled, so any text inserted into it later does not go
        /// through that helper.
        /// </summary>
        public static string GetExamedTotalityExamed
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select count(*) as count from exam_master
                            where ((result_status = '2') or (result_status = '3') or
                            (result_status = '5')) and ({0} )");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Returns the performing department code of an exam. With no matching exam id the result
        /// is empty, and if the id occurs more than once it returns one row per copy.
        /// </summary>
        public static string GetExamDeptByExamID
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select performed_by from exam_master
                            where (exam_id = @examid)");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }

        }

        /// <summary>
        /// Lists the rights of one user from VIEW_USER_RIGHT, one row per right, with details
        /// joined from users. user_id is written as v.user_id in the select list because both
        /// sources have that column, and an unqualified name would be ambiguous.
        /// </summary>
        public static string GetViewUserLight
        {
            get
            {
                return SqlContext.ReplaceParaSymbol("select right_id, right_name,user_name, v.user_id, dept_code from VIEW_USER_RIGHT as v left join users on v.user_id=users.user_id where v.user_id=@user_id");
            }
        }

        /// <summary>
        /// Lists exam_manually_match rows with the names of their codes. All joins are inner joins,
        /// so a row whose age unit, department, device, class, item, sex or result status has no
        /// dictionary match is left out. The device is matched on both device_id and the performing
        /// department, so the same device id registered under another department does not match.
        /// Age and unit name are joined into one text column: age 35 with unit name "Y" gives
        /// "35Y".
        /// </summary>
        public static string GetManuallyMatchListTable
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                // Each branch returns directly, so the general text after the switch is built only
                // when DataBaseType matched neither case.
                switch (DataBaseType)
                {
                    case "oracle":
                        // Oracle joins text with ||, converting the numeric age to text
                        // implicitly.
                        strSQL.Append(@"select exam_manually_match.serial_no, exam_manually_match.appoint_id, 
                          exam_manually_match.exam_id, exam_manually_match.patient_id, 
                          replace(exam_manually_match.name,'^',' ') as name, exam_manually_match.date_of_birth, 
                          exam_manually_match.age||age_unit_dict.age_unit_name as age , exam_manually_match.visit_id, 
                          exam_manually_match.exam_date_time, exam_manually_match.cause, 
                          exam_manually_match.guid,  
                          exam_class_dict.exam_class_name, exam_item_dict.exam_item_name, 
                          ecg_devices_dict.device_name, dept_dict.dept_name, 
                          sex_dict.sex_name, exam_manually_match.performed_by, 
                          exam_result_status_dict.exam_result_status_name
                          from exam_manually_match inner join
                          age_unit_dict on 
                          exam_manually_match.age_unit = age_unit_dict.unit_code inner join
                          dept_dict on 
                          exam_manually_match.performed_by = dept_dict.dept_code inner join
                          ecg_devices_dict on 
                          exam_manually_match.device_id = ecg_devices_dict.device_id and 
                          dept_dict.dept_code = ecg_devices_dict.dept_code inner join
                          exam_class_dict on 
                          exam_manually_match.exam_class = exam_class_dict.exam_class_code inner
                           join
                          exam_item_dict on 
                          exam_manually_match.exam_item = exam_item_dict.exam_item_code inner
                           join
                          sex_dict on exam_manually_match.sex = sex_dict.sex_flag inner join
                          exam_result_status_dict on 
                          exam_manually_match.result_status = exam_result_status_dict.exam_result_status_code");
                        return SqlContext.ReplaceParaSymbol(strSQL.ToString());
                    // In SQL Server, + with a numeric operand tries to convert the text to a
                    // number. Age is therefore converted to varchar(11) first, so the unit name is
                    // appended rather than added.
                    case "sqlserver":
                        strSQL.Append(@"select exam_manually_match.serial_no, exam_manually_match.appoint_id, 
                          exam_manually_match.exam_id, exam_manually_match.patient_id, 
                          replace(exam_manually_match.name,'^',' ') as name, exam_manually_match.date_of_birth, 
                          convert(varchar(11), exam_manually_match.age)+age_unit_dict.age_unit_name as age, exam_manually_match.visit_id, 
                          exam_manually_match.exam_date_time, exam_manually_match.cause, 
                          exam_manually_match.guid,  
                          exam_class_dict.exam_class_name, exam_item_dict.exam_item_name, 
                          ecg_devices_dict.device_name, dept_dict.dept_name, 
                          sex_dict.sex_name, exam_manually_match.performed_by, 
                          exam_result_status_dict.exam_result_status_name
                          from exam_manually_match inner join
                          age_unit_dict on 
                          exam_manually_match.age_unit = age_unit_dict.unit_code inner join
                          dept_dict on 
                          exam_manually_match.performed_by = dept_dict.dept_code inner join
                          ecg_devices_dict on 
                          exam_manually_match.device_id = ecg_devices_dict.device_id and 
                          dept_dict.dept_code = ecg_devices_dict.dept_code inner join
                          exam_class_dict on 
                          exam_manually_match.exam_class = exam_class_dict.exam_class_code inner
                           join
                          exam_item_dict on 
                          exam_manually_match.exam_item = exam_item_dict.exam_item_code inner
                           join
                          sex_dict on exam_manually_match.sex = sex_dict.sex_flag inner join
                          exam_result_status_dict on 
                          exam_manually_match.result_status = exam_result_status_dict.exam_result_status_code");
                        return SqlContext.ReplaceParaSymbol(strSQL.ToString());
                }
                // Any DataBaseType other than "oracle" and "sqlserver" gets the || form, the same
                // text as the Oracle branch.
                strSQL.Append(@"select exam_manually_match.serial_no, exam_manually_match.appoint_id, 
                          exam_manually_match.exam_id, exam_manually_match.patient_id, 
                          replace(exam_manually_match.name,'^',' ') as name, exam_manually_match.date_of_birth, 
                          exam_manually_match.age||age_unit_dict.age_unit_name as age , exam_manually_match.visit_id, 
                          exam_manually_match.exam_date_time, exam_manually_match.cause, 
                          exam_manually_match.guid, 
                          exam_class_dict.exam_class_name, exam_item_dict.exam_item_name, 
                          ecg_devices_dict.device_name, dept_dict.dept_name, 
                          sex_dict.sex_name, exam_manually_match.performed_by, 
                          exam_result_status_dict.exam_result_status_name
                          from exam_manually_match inner join
                          age_unit_dict on 
                          exam_manually_match.age_unit = age_unit_dict.unit_code inner join
                          dept_dict on 
                          exam_manually_match.performed_by = dept_dict.dept_code inner join
                          ecg_devices_dict on 
                          exam_manually_match.device_id = ecg_devices_dict.device_id and 
                          dept_dict.dept_code = ecg_devices_dict.dept_code inner join
                          exam_class_dict on 
                          exam_manually_match.exam_class = exam_class_dict.exam_class_code inner
                           join
                          exam_item_dict on 
                          exam_manually_match.exam_item = exam_item_dict.exam_item_code inner
                           join
                          sex_dict on exam_manually_match.sex = sex_dict.sex_flag inner join
                          exam_result_status_dict on 
                          exam_manually_match.result_status = exam_result_status_dict.exam_result_status_code");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Lists the status-'1' exams from the view with their display names. No further filter is
        /// applied here, so every such exam comes back.
        /// </summary>
        public static string GetExamMasterListTable
        {
            get
            {

                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select appoint_id, exam_id,    patient_id, visit_id,  Replace(patient_name,'^',' ') AS patient_name ,date_of_birth, 
                             sex_name, exam_class_name,  device_name, age_unit_name, exam_item_name, dept_name,  age, performed_by , 
                             order_date_time from  view_patinfo_exammaster_exam  where (result_status = '1')");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Moves one exam_master_item_data row, chosen by its guid, under a new exam id. Only
        /// exam_id changes; the rest of the row stays as it was.
        /// </summary>
        public static string UpdateExamItemDataQuery
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"update exam_master_item_data
                            set exam_id = @exam_id
                            where (guid = @original_guid)");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        /// <summary>
        /// Counts status-'1' rows with the given exam id. A result of 0 means there is no such exam
        /// in that status, whatever rows with other statuses exist.
        /// </summary>
        public static string GetExamCountByExamId
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select count(*)
                            from exam_master
                            where (result_status = '1') and 
                                  (exam_id = @original_exam_id)");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        public static string UpdateExamMaster
        {
            get
            {
                string UpdateQuery = "";

                UpdateQuery = @"update exam_master
                            set exam_date_time = @exam_date_time, 
                                  technician = @technician, 
                                  result_status = @result_status
                            where (exam_id = @original_exam_id)";

                // The date wrap is applied here whatever DataBaseType holds, unlike
                // InsertExamMasterRow, which wraps dates only on its Oracle branch. What each
                // database receives therefore depends on FormatDateForOracle.
                UpdateQuery = UpdateQuery.Replace("@exam_date_time", FormatDateForOracle("@exam_date_time"));
                               
                return SqlContext.ReplaceParaSymbol(UpdateQuery);

            }
        }

        /// <summary>
        /// Overwrites most registration columns of the exam with the given exam_id. exam_id itself,
        /// exam_date_time, report_date_time, result_status and every other column not listed keep
        /// their stored values. A value must be bound for every placeholder, since the statement
        /// sets each listed column even when the caller means to leave it unchanged.
        /// </summary>
        public static string UpdateExamMasterRowAll
        {
            get
            {
                System.Text.StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"update exam_master set 
            appoint_id=@appoint_id, performed_by=@performed_by, 
            exam_class=@exam_class, exam_item=@exam_item, patient_id=@patient_id, 
            unit=@unit, mailing_address=@mailing_address, zip_code=@zip_code, 
            phone_number=@phone_number, age=@age, age_unit=@age_unit, 
            body_height=@body_height, body_height_unit=@body_height_unit, 
            body_weight=@body_weight, body_weight_unit=@body_weight_unit, 
            systolic_pressure=@systolic_pressure, diastolic_pressure=@diastolic_pressure,
            pressure_unit=@pressure_unit, exam_reason=@exam_reason, 
            doctor_advice=@doctor_advice, clin_symp=@clin_symp, phys_sign=@phys_sign,
            relevant_lab_test=@relevant_lab_test, relevant_diag=@relevant_diag, 
            patient_source=@patient_source, visit_id=@visit_id, ward_no=@ward_no, 
            sickbed_no=@sickbed_no, req_date_time=@req_date_time, 
            req_dept=@req_dept, req_physician=@req_physician, req_memo=@req_memo, device_id=@device_id, 
            technician=@technician, reporter=@reporter, clin_diag=@clin_diag, 
            custom_1=@custom_1, custom_2=@custom_2, medicine_history=@medicine_history,
            patient_statement=@patient_statement, disease_history=@disease_history, 
            regist_user_id=@regist_user_id, order_date_time=@order_date_time, 
            severity=@severity, pacemake=@pacemake, print_status=@print_status, 
            reason_statements=@reason_statements, priority=@priority, fee=@fee, 
            currency_unit=@currency_unit where exam_id=@exam_id");
                // Only req_date_time and order_date_time are wrapped, as these are the only date
                // placeholders in this SET list. Each Replace affects every occurrence of its
                // text.
                strSQL = strSQL.Replace("@req_date_time", FormatDateForOracle("@req_date_time"));
                strSQL = strSQL.Replace("@order_date_time", FormatDateForOracle("@order_date_time"));
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }

        public static string UpdateExamMasterByExamId
        {
            get
            {
                string UpdateQuery = "";

                UpdateQuery = @"update exam_master
                            set appoint_id = @appoint_id,  visit_id = @visit_id, 
                                  device_id = @device_id, 
                                  exam_date_time = @exam_date_time, age = @age, age_unit = @age_unit, 
                                  body_height = @body_height, body_height_unit = @body_height_unit, 
                                  body_weight = @body_weight, 
                                  body_weight_unit = @body_weight_unit, 
                                  systolic_pressure = @systolic_pressure, 
                                  diastolic_pressure = @diastolic_pressure, 
                                  pressure_unit = @pressure_unit, 
                                  medicine_history = @medicine_history, 
                                  patient_statement = @patient_statement, 
                                  disease_history = @disease_history, 
                                  performed_by = @performed_by, exam_class = @exam_class, 
                                  exam_item = @exam_item, 
                                  patient_source = @patient_source, ward_no = @ward_no, 
                                  sickbed_no = @sickbed_no, req_date_time = @req_date_time, 
                                  req_dept = @req_dept, req_physician = @req_physician, 
                                  technician = @technician, report_date_time = @report_date_time, 
                                  reporter = @reporter, severity = @severity, 
                                  diag_result = @diag_result,pacemake=@pacemake ,match_upload_datetime=@match_upload_datetime
                            where (exam_id = @original_exam_id)";

                UpdateQuery = UpdateQuery.Replace("@exam_date_time", FormatDateForOracle("@exam_date_time"));
                UpdateQuery = UpdateQuery.Replace("@req_date_time", FormatDateForOracle("@req_date_time"));
                UpdateQuery = UpdateQuery.Replace("@report_date_time", FormatDateForOracle("@report_date_time"));
                                
                return SqlContext.ReplaceParaSymbol(UpdateQuery);
            }
        }

        public static string UpdatePatientInfo
        {
            get
            {
                string UpdateQuery = "";


                UpdateQuery = @"update PATIENT_INFO set patient_name = @patient_name,date_of_birth = @date_of_birth, sex = @sex,race = @race
                            where patient_id =@patientId";
                UpdateQuery = UpdateQuery.Replace("@date_of_birth", FormatDateForOracle("@date_of_birth"));
                
                return SqlContext.ReplaceParaSymbol(UpdateQuery);

            }
        }

        /// <summary>
        /// Gives per-user counts of exams registered, performed and reported, for the user ids
        /// placed in {3}. {0}, {1} and {2} sit right after an equality inside each CASE WHEN, so
        /// each must be empty or start with "and", for example an extra condition on a date column.
        /// {0} appears in both regist_count and total_count, and likewise {1} and {2}, so the total
        /// always uses the same filters as its parts. The caller fills the slots with string
        /// formatting after this getter returns; an empty {3} leaves "in ()", which is a syntax
        /// error.
        /// </summary>
        public static string GetStatisticUser
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                // The join matches an exam to a user through any of the three roles, so one exam
                // joins once for each distinct user in those roles. Example: user 7 both
                // registered and performed exam E, so the pair joins once and regist_count and
                // exam_count each get 1, and total_count gets 2 from that exam. A user with no
                // exams survives the full outer join with null exam columns; every CASE yields 0,
                // so that user is listed with zeros. Exam rows with no user are dropped by the
                // WHERE on users.user_id.
                strSQL.Append(@"select users.user_id, users.user_name, 
                                  sum(case when  exam_master.regist_user_id =  users.user_id {0} then 1 else 0 end) as regist_count, 
                                  sum(case when  exam_master.technician =  users.user_id {1}
                                  then 1 else 0 end) as exam_count, 
                                  sum(case when  exam_master.reporter =  users.user_id {2}
                                  then 1 else 0 end) as diagnose_count, 
                                  sum(case when  exam_master.regist_user_id =  users.user_id {0} then 1 else 0 end) 
                                  + sum(case when  exam_master.technician =  users.user_id {1}   then 1 else 0 end) 
                                  + sum(case when  exam_master.reporter =  users.user_id {2}
                                  then 1 else 0 end) as total_count
                            from exam_master full outer join
                                  users on exam_master.regist_user_id = users.user_id or 
                                  exam_master.reporter = users.user_id or 
                                  exam_master.technician = users.user_id
                            where (users.user_id in ({3}))
                            group by users.user_id, users.user_name");
                return SqlContext.ReplaceParaSymbol(strSQL.ToString());

            }
        }
        /// <summary>
        /// Gives per-department statistics. {0} takes the select-list expressions and must be valid
        /// under the GROUP BY, such as aggregates over exam_master columns, and {1} takes the list
        /// of department codes. Both are filled by string formatting after this getter returns.
        /// Grouping by both name and code keeps two departments that share a name in separate rows.
        /// The full outer join followed by the WHERE on dept_dict.dept_code keeps departments
        /// without exams, with null exam columns, and drops exams whose performed_by has no
        /// dictionary row.
        /// </summary>
        public static string GetStatisticDeptTable
        {
            get
            {
                StringBuilder strSQL = new StringBuilder();
                strSQL.Append(@"select dept_dict.dept_name, {0} from exam_master full outer join 
                            dept_dict on exam_master.performed_by = dept_dict.dept_code where 
                            (dept_dict.dept_code in ({1})) group by dept_dict.dept_name,dept_dict.dept_code");

                return SqlContext.ReplaceParaSymbol(strSQL.ToString());
            }
        }
    }
}
