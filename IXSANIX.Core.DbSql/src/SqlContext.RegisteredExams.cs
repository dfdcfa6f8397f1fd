/*
 * Builds the SQL text for exam registration and lookup as static string properties of SqlContext.
 * It covers appointment lists, registered-exam searches by exam, patient, name, visit and
 * appointment, pending diagnosis sync, recent data file paths, updates, a manual match insert and
 * exam item dictionaries. Each getter builds its text fresh on every read and, except
 * InsertToMedia, passes it through ReplaceParaSymbol before returning it. Several getters switch
 * on the shared DataBaseType value to choose an "oracle" form, a "sqlserver" form or a default
 * form, mostly for row limiting, sequences and column quoting. Some texts carry a {0} slot that
 * the caller fills with string.Format, and the caller binds values for the named parameters, so
 * names used here must match the ones the caller adds.
 */
using System;
using System.Linq;
using System.Text;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.DbSql
{
    public partial class SqlContext
    {
        /// <summary>
        /// 获取预约表数据
        /// </summary>
        public static string GetAppointTable_S
        {
            // The query returns exam_master rows with result_status '1', together with names
            // looked up from the department, class, item, patient, source, unit, race, priority,
            // user and requesting-department tables. Every join is a left join, so a missing
            // dictionary row only leaves its columns null and never drops the exam. There is no
            // order by, so the database alone decides which rows the top limit keeps.
            get
            {
                // The technician name comes from the joined users row, while the reporter name
                // comes from a correlated subquery on users. Both names can therefore be read from
                // the one users table without a second join alias. A reporter id with no users row
                // yields a null reporter column.
                StringBuilder builder = new StringBuilder();
                // The {0} placeholder must be filled with a row count through string.Format before
                // the query runs. "top" is SQL Server syntax and this property has no per-database
                // branch, so the text as written only fits SQL Server.
                builder.Append(@"select top {0} exam_master.exam_id, exam_master.appoint_id, 
                                  exam_master.patient_id,  patient_name, 
                                  patient_info.date_of_birth, exam_master.req_date_time, 
                                  req_dept_dict.dept_name as req_dept_name, exam_master.req_physician, 
                                  exam_master.device_id, dept_dict.dept_name, exam_master.exam_class,exam_master.exam_item,
                                  exam_class_dict.exam_class_name, exam_item_dict.exam_item_code, 
                                  patient_info.sex, exam_master.visit_id, exam_master.age, 
                                  exam_master.age_unit, exam_master.order_date_time, 
                                  exam_master.regist_user_id,visit_id,
                                  patient_source_name	,sickbed_no	,clin_diag	,
                                  users.user_name as technician,
                                  (select user_name from users where users.user_id =reporter) as reporter,
                                  body_height,	body_height_unit_name,body_weight,body_weight_unit_name	,race_dict.race_flag,
                                  diastolic_pressure,systolic_pressure	,pressure_unit_name ,
                                  ward_no	,exam_reason	,medicine_history	,
                                  exam_master.mailing_address	,exam_master.phone_number	,
                                  disease_history,pacemake	,custom_1,custom_2,fee,PRIORITY as priority_name,doctor_advice	
                            from exam_master left join
                                  dept_dict on exam_master.performed_by = dept_dict.dept_code left join
                                  exam_class_dict on  exam_master.exam_class = exam_class_dict.exam_class_code left join
                                  exam_item_dict on  exam_master.exam_item = exam_item_dict.exam_item_code left join 
                                  patient_info on  exam_master.patient_id = patient_info.patient_id
                                  left join patient_source_dict on  exam_master.patient_source = patient_source_dict.patient_source_code 
								  left join pressure_unit_dict on  exam_master.pressure_unit = pressure_unit_dict.unit_code
								  left join body_height_unit_dict on  exam_master.body_height_unit = body_height_unit_dict.unit_code
								  left join body_weight_unit_dict on  exam_master.body_weight_unit = body_weight_unit_dict.unit_code
								  left join race_dict on  patient_info.race = race_dict.race_flag
                                  left  join exam_priority_dict on  exam_master.priority =exam_priority_dict.priority_code 
								  left  join users on users.user_id =technician
                                  left  join req_dept_dict on req_dept_dict.dept_code = req_dept                                  
                            where (exam_master.result_status = '1')");
                // ReplaceParaSymbol runs after the text is built, so parameter names are written
                // here with the '@' prefix in every branch. The database-specific marker is
                // substituted afterwards.
                return ReplaceParaSymbol(builder.ToString());
            }
        }


        /// <summary>
        /// 获取待同步联合会诊的诊断结果
        /// </summary>
        public static string GetDiagnosisInfo
        {
            // The rows are the newest not-yet-synchronized results for one device. They carry the
            // measurement columns (heart_rate, the interval and axis fields, sv1, sv2, rv5, rv6)
            // and diag_result, plus the reporting user's id and name. The left outer join on users
            // keeps a row whose reporter has no users entry, with user_id and reporter returned as
            // null.
            get
            {
                // The caller formats a row count into {0}. For example, with 20 formatted in,
                // Oracle keeps rownum<=20 of the already sorted inner query, SQL Server takes top
                // 20 and the default form uses limit 20. All three then give the 20 rows with the
                // latest report_date_time for that device.
                StringBuilder builder = new StringBuilder();

                // Row limiting differs by database. Oracle wraps the ordered query and filters on
                // rownum, SQL Server uses "top", and every other value of DataBaseType falls
                // through to "limit".
                switch (DataBaseType)
                {
                    case "oracle":
                        // The {0} limit is filled in by the caller with string.Format after this
                        // property returns. The '@device_id' parameter is left for the command.
                        builder.Append(@"select * from (select sv1,sv2,rv5,rv6,exam_id,patient_id,file_guid,heart_rate,p_duration,pr_interval,qrs_duration,
                            qt_interval,qtc_interval,p_axis,qrs_axis,t_axis,diag_result,users.user_id,users.user_name as reporter,report_date_time
                            from exam_master left outer join users on users.user_id = reporter
                            where  device_id=@device_id and diagsync_status='UNSYNCHRONIZED'  
                            order by report_date_time desc) where rownum<={0}");
                        // 'UNSYNCHRONIZED' must match the value counted in GetDiagnosisInfoCount,
                        // and UpdateSynchronizeStatus moves rows out of this state. Changing the
                        // literal in one place only would break that pairing.
                        break;
                    // "top" is applied after the order by in the same statement, so SQL Server
                    // gets the newest rows without the wrapping subquery that Oracle needs.
                    case "sqlserver":
                        builder.Append(@"select top {0}  sv1,sv2,rv5,rv6,exam_id,patient_id,file_guid,heart_rate,p_duration,pr_interval,qrs_duration,
                            qt_interval,qtc_interval,p_axis,qrs_axis,t_axis,diag_result,users.user_id,users.user_name as reporter,report_date_time
                            from exam_master left outer join users on users.user_id = reporter
                            where device_id=@device_id and diagsync_status='UNSYNCHRONIZED' 
                            order by report_date_time desc ");
                        break;
                    // A C# string switch is case-sensitive, and a null value matches no case.
                    // Null, "Oracle", "SqlServer" or any other spelling therefore all land in this
                    // limit-based branch.
                    default:
                        builder.Append(@"select  sv1,sv2,rv5,rv6,exam_id,patient_id,file_guid,heart_rate,p_duration,pr_interval,qrs_duration,
                            qt_interval,qtc_interval,p_axis,qrs_axis,t_axis,diag_result,users.user_id,users.user_name as reporter,report_date_time
                            from exam_master left outer join users on users.user_id = reporter
                            where device_id=@device_id and diagsync_status='UNSYNCHRONIZED' 
                            order by report_date_time desc limit {0}");
                        break;
                }

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// 获取患者最近5条心电图数据文件路径
        /// </summary>
        public static string GetExamFileTable
        {
            // The comma join with the match in the where clause acts as an inner join. Exams with
            // no 'DAT' row in exam_master_item_data add nothing, and an unknown patient_id gives
            // an empty result.
            get
            {
                // The limit counts item rows, not exams. An exam with two 'DAT' rows adds two
                // paths, so the 5 paths may come from as few as 3 exams. Rows that share an
                // exam_date_time come back in an order the database picks.
                StringBuilder builder = new StringBuilder();

                // All three branches return at most 5 'DAT' file paths for the patient, ordered by
                // exam_date_time with the newest first. Only the limiting syntax differs between
                // them.
                switch (DataBaseType)
                {
                    case "oracle":
                        // Oracle applies rownum before order by, so the ordering is done in the
                        // inner query. Filtering on rownum outside it keeps the 5 newest rows
                        // rather than any 5.
                        builder.Append(@"select * from (select exam_master_item_data.path
                             from exam_master,exam_master_item_data
                            where exam_master.exam_id=exam_master_item_data.exam_id
                            and exam_master_item_data.data_type='DAT'
                            and exam_master.patient_id=@patient_id
                            order by exam_master.exam_date_time desc) where rownum<=5");
                        break;
                    // "top 5" is applied after ordering here, so the result matches the Oracle
                    // branch without a subquery.
                    case "sqlserver":
                        builder.Append(@"select top 5 exam_master_item_data.path
                             from exam_master,exam_master_item_data
                            where exam_master.exam_id=exam_master_item_data.exam_id
                            and exam_master_item_data.data_type='DAT'
                            and exam_master.patient_id=@patient_id
                            order by exam_master.exam_date_time desc");
                        break;
                    // Every DataBaseType value other than the two exact lowercase names uses the
                    // trailing "limit 5" form.
                    default:
                        builder.Append(@"select exam_master_item_data.path
                             from exam_master,exam_master_item_data
                            where exam_master.exam_id=exam_master_item_data.exam_id
                            and exam_master_item_data.data_type='DAT'
                            and exam_master.patient_id=@patient_id
                            order by exam_master.exam_date_time desc limit 5");
                        break;
                }

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// 更新心电图诊断同步状态
        /// </summary>
        public static string UpdateSynchronizeStatus
        {
            // Setting 'SYNCHRONIZED' takes the rows out of the 'UNSYNCHRONIZED' filter. For
            // example, with 30 pending rows and a limit of 20, the first fetch returns 20. Marking
            // those 20 ids here leaves 10 for the count query and for the next fetch.
            get
            {
                // The id list is inserted into the text as is. Any quoting that the exam_id values
                // need, such as '1','2' for text ids, must already be present in the string the
                // caller formats in. Ids not in exam_master are simply not matched.
                StringBuilder builder = new StringBuilder();
                // The {0} slot receives a literal list of exam ids through string.Format, not a
                // bound parameter. The caller must supply at least one id, because "in ()" is
                // invalid SQL.
                builder.Append("update exam_master set diagsync_status='SYNCHRONIZED' where exam_id in ({0})");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// 获取账户有多少待同步心电图诊断数据
        /// </summary>
        public static string GetDiagnosisInfoCount
        {
            // Exactly one scalar row comes back. A result of 0 means GetDiagnosisInfo with the
            // same device_id would return no rows.
            get
            {
                StringBuilder builder = new StringBuilder();
                // This uses the same device and 'UNSYNCHRONIZED' filter as GetDiagnosisInfo,
                // without its row limit. The count can therefore be larger than one fetched batch.
                builder.Append("select count(*) from exam_master where device_id=@device_id and diagsync_status='UNSYNCHRONIZED'");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Reads from exam_appoints rather than exam_master and applies no result_status filter.
        /// Every row with the given appoint_id is returned, and an unknown id gives an empty result
        /// rather than an error.
        /// </summary>
        public static string GetAppointDataByAppointID
        {
            get
            {
                // The parameter here is named @appointID. The command must add that exact name,
                // not the @appoint_id used by GetRegistedByAppointID.
                StringBuilder builder = new StringBuilder();

                // '^' in the stored patient name is shown as a space. req_dept_name is selected
                // twice, once in lower case and once in upper case, so readers must tolerate a
                // duplicate column name.
                builder.Append(@"select patient_id, Replace(patient_name,'^',' ') AS patient_name, req_dept_name, 
                                appoint_id, req_physician,WARD_NO,REQ_DEPT_NAME,SICKBED_NO,PRIORITY from exam_appoints 
                            where appoint_id = @appointID");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Returns one exam's full exam_master row. patient_info adds the name, sex, birth date and
        /// race, and req_dept_dict turns the req_dept code into req_dept_name. Both branches return
        /// patient_name as stored, without the '^' to space replacement used by the GetRegistedBy*
        /// queries.
        /// </summary>
        public static string GetDataByExamId
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                // The Oracle branch quotes "QTc_INTERVAL" to match a mixed-case column name
                // exactly. The default branch does not select b.phone_number or b.mailing_address,
                // while the Oracle branch does not include them at the start.
                switch (DataBaseType)
                {
                    // A department code with no req_dept_dict row still returns the exam, because
                    // only that join is an outer join.
                    case "oracle":
                        // The patient_info join is an inner comma join. An exam whose patient_id
                        // has no row in patient_info returns nothing, while a missing department
                        // only leaves req_dept_name null.
                        builder.Append(@"select  a.appoint_id, a.exam_id, a.performed_by, a.exam_class, a.exam_item, a.patient_id, 
                                   a.unit, a.mailing_address, a.zip_code, a.phone_number, a.age, a.age_unit, 
                                   a.body_height, a.body_height_unit, a.body_weight, a.body_weight_unit, 
                                   a.systolic_pressure, a.diastolic_pressure, a.pressure_unit, a.exam_reason, 
                                   a.clin_symp, a.phys_sign, a.relevant_lab_test, a.relevant_diag, a.patient_source, 
                                   a.visit_id, a.ward_no, a.sickbed_no, a.req_date_time, req_dept_dict.dept_name as req_dept_name,
                                   a.req_physician, a.req_memo, a.device_id, a.exam_date_time, a.technician, 
                                   a.report_date_time, a.reporter, a.clin_diag, a.result_status, a.custom_1, 
                                   a.custom_2, a.medicine_history, a.patient_statement, a.disease_history, 
                                   a.regist_user_id, a.order_date_time, a.severity, a.pacemake, a.print_status, 
                                   a.diag_result, a.queue_serial_number, a.call_status, a.consultation_status, 
                                   a.heart_rate, a.p_duration, a.pr_interval, a.qrs_duration, a.qt_interval, 
                                   a.""QTc_INTERVAL"", a.p_axis, a.qrs_axis, a.t_axis,b.patient_name,b.sex,
                                   b.date_of_birth,b.race,a.Priority,a.Doctor_Advice,fee,CURRENCY_UNIT
                                from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                    patient_info b
                                where (a.patient_id = b.patient_id) and (exam_id = @exam_id)");
                        break;
                    default:
                        // The first two columns are b.phone_number and b.mailing_address. They
                        // share names with a.phone_number and a.mailing_address later in the list,
                        // so readers that look up columns by name may pick either one.
                        builder.Append(@" select  b.phone_number,b.mailing_address,a.appoint_id, a.exam_id, a.performed_by, a.exam_class, a.exam_item, a.patient_id, 
                                   a.unit, a.mailing_address, a.zip_code, a.phone_number, a.age, a.age_unit, 
                                   a.body_height, a.body_height_unit, a.body_weight, a.body_weight_unit, 
                                   a.systolic_pressure, a.diastolic_pressure, a.pressure_unit, a.exam_reason, 
                                   a.clin_symp, a.phys_sign, a.relevant_lab_test, a.relevant_diag, a.patient_source, 
                                   a.visit_id, a.ward_no, a.sickbed_no,a.req_date_time, req_dept_dict.dept_name as req_dept_name,
                                   a.req_physician, a.req_memo, a.device_id, a.exam_date_time, a.technician, 
                                   a.report_date_time, a.reporter, a.clin_diag, a.result_status, a.custom_1, 
                                   a.custom_2, a.medicine_history, a.patient_statement, a.disease_history, 
                                   a.regist_user_id, a.order_date_time, a.severity, a.pacemake, a.print_status, 
                                   a.diag_result, a.queue_serial_number, a.call_status, a.consultation_status, 
                                   a.heart_rate, a.p_duration, a.pr_interval, a.qrs_duration, a.qt_interval, 
                                   a.qtc_interval, a.p_axis, a.qrs_axis, a.t_axis,b.patient_name,b.sex,
                                   b.date_of_birth,b.race,a.Priority,a.Doctor_Advice,fee,CURRENCY_UNIT 
                                from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                    patient_info b
                                where (a.patient_id = b.patient_id) and (exam_id = @exam_id)");
                        break;
                }

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Returns one row per exam of the patient, with no ordering. The requesting department is
        /// resolved through the outer join, so an unknown department code leaves req_dept_name
        /// null.
        /// </summary>
        public static string GetDataByPatientId
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                // Unlike the GetRegistedBy* queries, this has no result_status filter. Exams in
                // every status are returned for the patient.
                builder.Append(@"select a.age, a.age_unit, a.appoint_id, a.body_height, a.body_height_unit, 
                              a.body_weight, a.body_weight_unit, b.date_of_birth, a.device_id, a.diag_result, 
                              a.diastolic_pressure, a.disease_history, a.exam_class, a.exam_date_time, a.exam_reason,a.clin_diag,
                              a.exam_id, a.exam_item, a.medicine_history, a.patient_id, Replace(b.patient_name,'^',' ') AS patient_name, 
                              a.patient_source, a.patient_statement, a.performed_by, a.pressure_unit, 
                              b.race, a.reporter, a.report_date_time, a.req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                              a.req_physician, a.result_status, a.severity, b.sex, a.sickbed_no, 
                              a.systolic_pressure, a.technician, a.visit_id, a.ward_no 
                        from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                   patient_info b
                        where (a.patient_id = @patient_id) and (a.patient_id = b.patient_id)");

                // The '@patient_id' filter sits on exam_master, and patient_info is matched by the
                // same id. A patient with no exams therefore returns nothing, not an empty exam
                // row.
                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Because result_status must be '1', an exam in any other status returns no row here, even
        /// though GetDataByExamId would still return it. This property also returns custom_1,
        /// custom_2, priority and doctor_advice, which the patient and visit lookups do not all
        /// select.
        /// </summary>
        public static string GetRegistedByExamID
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                // Here patient_name is returned as stored, without the '^' to space replacement
                // that the sibling queries apply.
                builder.Append(@"select b.phone_number,b.mailing_address,custom_1,custom_2,a.priority,a.age, a.age_unit, a.appoint_id, a.body_height, a.body_height_unit, 
                              a.body_weight, a.body_weight_unit, b.date_of_birth, a.device_id, a.diag_result, 
                              a.diastolic_pressure, a.disease_history, a.exam_class, a.exam_date_time, a.exam_reason,a.clin_diag,
                              a.exam_id, a.exam_item, a.medicine_history, b.patient_id,b.patient_name AS patient_name, 
                              a.patient_source, a.patient_statement, a.performed_by, a.pressure_unit, 
                              b.race, a.reporter, a.report_date_time, a.req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                              a.req_physician, a.result_status, a.severity, b.sex, a.sickbed_no, 
                              a.systolic_pressure, a.technician, a.visit_id, a.ward_no ,a.doctor_advice 
                        from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                   patient_info b 
                        where (a.exam_id = @exam_id) and result_status='1' and (a.patient_id=b.patient_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Gathers patient and exam fields for one exam into a single row. The patient-side unit,
        /// address, zip code and phone are aliased as punit, pmailingaddress, pzipcode and
        /// pphonenumber. In the Oracle branch this keeps them apart from the exam-side columns of
        /// the same names.
        /// </summary>
        public static string UploadDataToNet
        {
            get
            {
                // Each branch returns straight away, so no StringBuilder is needed. The two column
                // lists are not identical: only Oracle selects item_status and the exam-side unit
                // and address fields, while only the default branch joins REQ_DEPT_DICT and adds
                // fee and consultation columns.
                switch (DataBaseType)
                {
                    case "oracle":
                        // patient_info is the left side of the join, but filtering on exam_id in
                        // the where clause drops any patient without a matching exam. In effect
                        // this is an inner match on the exam.
                        return ReplaceParaSymbol(@"SELECT p.patient_id, Replace(patient_name,'^',' ') AS patient_name, sex, date_of_birth, race, p.unit as punit, p.mailing_address as pmailingaddress, 
       p.zip_code as pzipcode, p.phone_number as pphonenumber, item_status,appoint_id, exam_id, performed_by, exam_class, exam_item, 
       e.unit , e.mailing_address, e.zip_code, e.phone_number, age, age_unit, 
       body_height, body_height_unit, body_weight, body_weight_unit, 
       systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
       clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
       visit_id, ward_no, sickbed_no, req_date_time, req_dept_name, 
       req_physician, req_memo, device_id, exam_date_time, technician, 
       report_date_time, reporter, clin_diag, result_status, custom_1, 
       custom_2, medicine_history, patient_statement, disease_history, 
       regist_user_id, order_date_time, severity, pacemake, print_status, 
       diag_result, queue_serial_number, call_status, consultation_status, 
       upload_status, export_status, heart_rate, p_duration, pr_interval, 
       qrs_duration, qt_interval, ""QTc_INTERVAL"", p_axis, qrs_axis, t_axis, 
       file_guid,record_guid FROM patient_info p left join exam_master e on p.patient_id=e.patient_id where exam_id=@exam_id");

                    // The REQ_DEPT_DICT join here is a left join. A missing department code only
                    // leaves DEPT_NAME null and keeps the row.
                    default:
                        // The same exam_id filter applies in this branch, so an exam_id that does
                        // not exist gives an empty result, not a patient row with null exam
                        // fields.
                        return ReplaceParaSymbol(@"SELECT p.patient_id, Replace(patient_name,'^',' ') AS patient_name, sex, date_of_birth, race, p.unit as punit, p.mailing_address as pmailingaddress, 
 p.zip_code as pzipcode, p.phone_number as pphonenumber, appoint_id, exam_id, performed_by, exam_class, exam_item,
age, age_unit, body_height, body_height_unit, body_weight, body_weight_unit, 
systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
doctor_advice, clin_symp, phys_sign, relevant_lab_test, relevant_diag, 
patient_source, visit_id, ward_no, sickbed_no, req_date_time, 
req_dept_name, req_physician, req_memo, device_id, exam_date_time, 
technician, report_date_time, reporter, clin_diag, result_status, 
custom_1, custom_2, medicine_history, patient_statement, disease_history, 
regist_user_id, order_date_time, severity, pacemake, print_status, 
reason_statements, diag_result, queue_serial_number, call_status, 
consultation_status, upload_status, export_status, heart_rate, 
p_duration, pr_interval, qrs_duration, qt_interval, qtc_interval, 
 p_axis, qrs_axis, t_axis, file_guid, priority, fee, currency_unit, 
consultation_purpose, req_consultation_physician, req_consultation_date_time, DEPT_NAME , 
record_guid FROM patient_info p left join exam_master e on p.patient_id=e.patient_id 
left join REQ_DEPT_DICT r on r.DEPT_CODE=e.req_dept 
where exam_id=@exam_id");
                }
            }
        }

        /// <summary>
        /// Returns every exam of one patient that has result_status '1', in no set order. A patient
        /// with three such exams gives three rows, each repeating the patient's phone, address,
        /// name and demographics.
        /// </summary>
        public static string GetRegistedByPatientID
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                builder.Append(@"select b.phone_number,b.mailing_address,a.age, a.age_unit, a.appoint_id, a.body_height, a.body_height_unit, 
                              a.body_weight, a.body_weight_unit, b.date_of_birth, a.device_id, a.diag_result, 
                              a.diastolic_pressure, a.disease_history, a.exam_class, a.exam_date_time,  a.exam_reason,a.clin_diag,
                              a.exam_id, a.exam_item, a.medicine_history, b.patient_id, Replace(b.patient_name,'^',' ') AS patient_name, 
                              a.patient_source, a.patient_statement, a.performed_by, a.pressure_unit, a.priority,
                              b.race, a.reporter, a.report_date_time, a.req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                              a.req_physician, a.result_status, a.severity, b.sex, a.sickbed_no, 
                              a.systolic_pressure, a.technician, a.visit_id, a.ward_no ,a.doctor_advice 
                        from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                   patient_info b 
                        where (a.patient_id = @patient_id) and (a.result_status = '1') and (a.patient_id=b.patient_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// The comparison is exact equality with no wildcard. A parameter value of "A B" matches a
        /// stored "A^B" or "A B". Whether case must also match depends on the database collation.
        /// </summary>
        public static string GetRegistedByPatientName
        {
            // Different patients who share the same name all come back, each with their own
            // registered exams. A caller wanting a single patient needs to narrow the result by
            // patient_id.
            get
            {
                StringBuilder builder = new StringBuilder();
                // The name filter compares the same '^' to space form that is returned. Callers
                // pass @patientname with spaces, and a name stored with '^' still matches.
                builder.Append(@"select b.phone_number,b.mailing_address,a.age, a.age_unit, a.appoint_id, a.body_height, a.body_height_unit, 
                              a.body_weight, a.body_weight_unit, b.date_of_birth, a.device_id, a.diag_result, 
                              a.diastolic_pressure, a.disease_history, a.exam_class, a.exam_date_time, a.exam_reason,a.clin_diag,
                              a.exam_id, a.exam_item, a.medicine_history, b.patient_id, Replace(b.patient_name,'^',' ') AS patient_name, 
                              a.patient_source, a.patient_statement, a.performed_by, a.pressure_unit, a.priority,
                              b.race, a.reporter, a.report_date_time, a.req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                              a.req_physician, a.result_status, a.severity, b.sex, a.sickbed_no, 
                              a.systolic_pressure, a.technician, a.visit_id, a.ward_no ,a.doctor_advice 
                        from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                   patient_info b
                        where (Replace(b.patient_name,'^',' ') = @patientname) and (result_status = '1') and (a.patient_id=b.patient_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// The column list lacks b.phone_number, b.mailing_address and a.doctor_advice, which
        /// GetRegistedByVisitID_NoSource does select. A row reader shared by both queries must not
        /// require those columns.
        /// </summary>
        public static string GetRegistedByVisitID
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                // This requires both visit_id and patient_source. GetRegistedByVisitID_NoSource
                // drops the source condition, so a visit_id shared across sources can return
                // several rows there.
                builder.Append(@"select a.age, a.age_unit, a.appoint_id, a.body_height, a.body_height_unit, 
                              a.body_weight, a.body_weight_unit, b.date_of_birth, a.device_id, a.diag_result, 
                              a.diastolic_pressure, a.disease_history, a.exam_class, a.exam_date_time, a.exam_reason,a.clin_diag,
                              a.exam_id, a.exam_item, a.medicine_history, b.patient_id, Replace(b.patient_name,'^',' ') AS patient_name, 
                              a.patient_source, a.patient_statement, a.performed_by, a.pressure_unit, a.priority,
                              b.race, a.reporter, a.report_date_time, a.req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                              a.req_physician, a.result_status, a.severity, b.sex, a.sickbed_no, 
                              a.systolic_pressure, a.technician, a.visit_id, a.ward_no
                        from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                   patient_info b 
                        where (a.visit_id = @visit_id) and (a.patient_source = @patient_source) and 
                              (a.result_status = '1') and (a.patient_id=b.patient_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// For example, visit_id 7 registered under two patient sources returns two rows here, but
        /// only one from GetRegistedByVisitID when the matching source is given. Only exams with
        /// result_status '1' are included.
        /// </summary>
        public static string GetRegistedByVisitID_NoSource
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                builder.Append(@"select b.phone_number,b.mailing_address,a.age, a.age_unit, a.appoint_id, a.body_height, a.body_height_unit, 
                              a.body_weight, a.body_weight_unit, b.date_of_birth, a.device_id, a.diag_result, 
                              a.diastolic_pressure, a.disease_history, a.exam_class, a.exam_date_time, a.exam_reason,a.clin_diag,
                              a.exam_id, a.exam_item, a.medicine_history, b.patient_id, Replace(b.patient_name,'^',' ') AS patient_name, 
                              a.patient_source, a.patient_statement, a.performed_by, a.pressure_unit, a.priority,
                              b.race, a.reporter, a.report_date_time, a.req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                              a.req_physician, a.result_status, a.severity, b.sex, a.sickbed_no, 
                              a.systolic_pressure, a.technician, a.visit_id, a.ward_no ,a.doctor_advice 
                        from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                   patient_info b 
                        where (a.visit_id = @visit_id) and (a.result_status = '1') and (a.patient_id=b.patient_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        public static string GetRegistedByAppointID
        {
            get
            {
                StringBuilder builder = new StringBuilder();

                builder.Append(@"select b.phone_number,b.mailing_address,a.age, a.age_unit, a.appoint_id, a.body_height, a.body_height_unit, 
                              a.body_weight, a.body_weight_unit, b.date_of_birth, a.device_id, a.diag_result, 
                              a.diastolic_pressure, a.disease_history, a.exam_class, a.exam_date_time, a.exam_reason,a.clin_diag,
                              a.exam_id, a.exam_item, a.medicine_history, b.patient_id, Replace(b.patient_name,'^',' ') AS patient_name, 
                              a.patient_source, a.patient_statement, a.performed_by, a.pressure_unit, a.priority,
                              b.race, a.reporter, a.report_date_time, a.req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                              a.req_physician, a.result_status, a.severity, b.sex, a.sickbed_no, 
                              a.systolic_pressure, a.technician, a.visit_id, a.ward_no, a.doctor_advice 
                        from exam_master a left outer join req_dept_dict on req_dept_dict.dept_code = a.req_dept, 
                                   patient_info b
                        where (appoint_id = @appoint_id) and (result_status = '1') and (a.patient_id=b.patient_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Writes every column in the set list for one exam_id. A caller changing a single field
        /// must still bind all the other parameters with their current values. result_status is not
        /// in the list, so only UpdateResultStatusByExamId changes it. An exam_id with no row
        /// updates nothing.
        /// </summary>
        public static string UpdateByExamID
        {
            get
            {
                // Plain string concatenation is used here instead of a StringBuilder because the
                // whole statement is one literal followed by Replace calls.
                string tmpSql = "";
                // The column pacemake is bound from the parameter @pacemaker. The command must
                // supply a parameter with that exact name.
                tmpSql = @"update exam_master
                            set appoint_id = @appoint_id, patient_id =@patient_id, visit_id = @visit_id, 
                                  device_id = @device_id, 
                                  exam_date_time =@exam_date_time , age = @age, age_unit = @age_unit, 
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
                                  diag_result = @diag_result ,
                                  file_guid = @file_guid,heart_rate = @heart_rate,p_duration = @p_duration,
                                  pr_interval = @pr_interval,qrs_duration = @qrs_duration,qt_interval = @qt_interval,
                                  qtc_interval = @qtc_interval,p_axis = @p_axis,qrs_axis = @qrs_axis,t_axis = @t_axis,
                                  sv1 = @sv1,sv2 = @sv2,rv5 = @rv5, rv6 = @rv6,PRIORITY=@PRIORITY,custom_1=@custom_1,custom_2=@custom_2, 
                                  pacemake=@pacemaker,doctor_advice=@doctor_advice ,clin_diag=@clin_diag,exam_reason=@exam_reason   
                            where (exam_id = @exam_id)";

                // Each date parameter is wrapped by FormatDateForOracle before ReplaceParaSymbol
                // runs. Replacing after the symbol swap would no longer find the '@' names.
                tmpSql = tmpSql.Replace("@exam_date_time", FormatDateForOracle("@exam_date_time"));
                // String.Replace matches substrings. A later parameter whose name begins with
                // "@req_date_time" would also be rewritten by this call.
                tmpSql = tmpSql.Replace("@req_date_time", FormatDateForOracle("@req_date_time"));
                tmpSql = tmpSql.Replace("@report_date_time", FormatDateForOracle("@report_date_time"));
                return ReplaceParaSymbol(tmpSql);
            }
        }
      
        /// <summary>
        /// 根据ExamID修改患者信息
        /// </summary>
        public static string UpdatePatientInfoByExamId
        {
            // The update is keyed on patient_id, so the new name, sex, birth date, race, phone and
            // address show on every exam of that patient, not only the one the caller started
            // from. An unknown patient_id updates no row.
            get
            {
                string tmpSql = "";
                tmpSql = @"update patient_info set mailing_address=@mailing_address,phone_number=@phone_number,patient_name = @patient_name, 
                            date_of_birth = @date_of_birth, sex = @sex,race = @race  
                            where (patient_id=@patient_id)";

                // Only date_of_birth goes through FormatDateForOracle. The other parameters bind
                // directly.
                tmpSql = tmpSql.Replace("@date_of_birth", FormatDateForOracle("@date_of_birth"));

                return ReplaceParaSymbol(tmpSql);
            }
        }

        /// <summary>
        /// Inserts one exam_manually_match row, copying the appointment and exam identifiers,
        /// device, date, patient demographics, cause, guid and result_status from the parameters.
        /// </summary>
        public static string InsertToMatch
        {
            get
            {
                // StringBuilder.Replace changes every occurrence in the built text. Each date
                // parameter appears once in the values list, so each is wrapped exactly once.
                StringBuilder builder = new StringBuilder();

                switch (DataBaseType)
                {
                    case "oracle":
                        // In Oracle, SERIAL_NO is taken from the sequence EXAM_MANUALLY_MATCH_0.
                        // The other databases omit the column, so it must be filled by the
                        // database itself.
                        builder.Append(@"insert into exam_manually_match (SERIAL_NO,appoint_id, exam_id, performed_by, exam_class, 
                              exam_item, patient_id, name, sex, date_of_birth, age, age_unit, visit_id, device_id, 
                              exam_date_time, cause, guid, result_status) values (EXAM_MANUALLY_MATCH_0.Nextval,@appoint_id, @exam_id,
                              @performed_by, @exam_class, @exam_item, @patient_id, @name, @sex, @date_of_birth,
                              @age, @age_unit, @visit_id, @device_id, @exam_date_time, @cause, @guid,@result_status)");
                        // The date formatting is applied only in the Oracle branch here.
                        // UpdateByExamID, by contrast, calls FormatDateForOracle regardless of the
                        // database type.
                        builder.Replace("@date_of_birth", FormatDateForOracle("@date_of_birth"));
                        builder.Replace("@exam_date_time", FormatDateForOracle("@exam_date_time"));
                        break;
                    // This branch lists the same columns minus SERIAL_NO, and the '@' placeholders
                    // match the Oracle branch one for one, so the caller binds the same names for
                    // any database.
                    default:
                        builder.Append(@"insert into exam_manually_match (appoint_id, exam_id, performed_by, exam_class, 
                              exam_item, patient_id, name, sex, date_of_birth, age, age_unit, visit_id, device_id, 
                              exam_date_time, cause, guid, result_status) values (@appoint_id, @exam_id,
                              @performed_by, @exam_class, @exam_item, @patient_id, @name, @sex, @date_of_birth,
                              @age, @age_unit, @visit_id, @device_id, @exam_date_time, @cause, @guid,@result_status)");
                        break;
                }

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        public static string InsertToMedia
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("");

                // This returns an empty string and does not pass through ReplaceParaSymbol.
                return builder.ToString();
            }
        }

        /// <summary>
        /// 根据ExamID和DataType查询ECGData数据
        /// 查询语句，检查数据库中是否存在指定ECG文件 
        /// </summary>
        public static string GetMediaByIdAndType
        {
            // serial_no is returned along with guid, path and media, so a caller can tell apart
            // several item rows that share exam_id and data_type.
            get
            {
                StringBuilder builder = new StringBuilder();
                // The result can hold several rows if more than one item row shares the same
                // exam_id and data_type. A caller checking whether a file exists only needs to
                // know whether any row came back.
                builder.Append(@"select data_type, exam_id, guid, media, path, serial_no
                                from exam_master_item_data
                                where (exam_id = @exam_id) and (data_type = @data_type)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// 根据ExamID更新结果状态
        /// </summary>
        public static string UpdateResultStatusByExamId
        {
            // This moves an exam into or out of the result_status '1' state that GetAppointTable_S
            // and the GetRegistedBy* queries filter on. For example, writing any value other than
            // '1' removes the exam from all of those results on their next run.
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.Append("update exam_master set result_status = @result_status where (exam_id = @exam_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Only in_diagnosing is touched. The exam_master row and its result_status stay as they
        /// are, so clearing both takes separate calls.
        /// </summary>
        public static string DeleteInDiagnosingByExamId
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                // This removes the exam's in_diagnosing rows. Deleting zero rows is not an error.
                builder.Append("delete from in_diagnosing where (exam_id = @exam_id)");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// Lists the items linked to one exam class through exam_class_item_dict, sorted by
        /// serial_no. The inner joins drop links whose item or class row is missing, and an unknown
        /// class code gives an empty result. is_valid and item_status are returned but not filtered
        /// on, so disabled items appear too.
        /// </summary>
        public static string GetExamItemListTableByExam_Class_Code
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                // "as" on table aliases is rejected by Oracle. This text carries no per-database
                // branch.
                builder.Append(@"select b.exam_item_code, b.exam_item_name, b.serial_no, b.is_valid, b.item_status,b.exam_item_fee,b.currency_unit
                                from exam_class_item_dict as c inner join
                                      exam_item_dict as b on c.exam_item_code = b.exam_item_code inner join
                                      exam_class_dict as a on c.exam_class_code = a.exam_class_code
                                where (a.exam_class_code = @exam_class_code) order by b.serial_no");

                return ReplaceParaSymbol(builder.ToString());
            }
        }

        /// <summary>
        /// There is no order by here. Every row carries the same exam_item_dict fields, so a caller
        /// reading the name or fee gets the same value from any row. An item with no class link
        /// returns nothing.
        /// </summary>
        public static string GetExamItemName
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                // Only the item code is filtered. An item linked to several exam classes returns
                // one row per class.
                builder.Append(@"select b.exam_item_code, b.exam_item_name, b.serial_no, b.is_valid, b.item_status,b.exam_item_fee,b.currency_unit
                                from exam_class_item_dict as c inner join
                                      exam_item_dict as b on c.exam_item_code = b.exam_item_code inner join
                                      exam_class_dict as a on c.exam_class_code = a.exam_class_code
                                where (b.exam_item_code = @exam_item_code) ");

                return ReplaceParaSymbol(builder.ToString());
            }
        }
    }
}
