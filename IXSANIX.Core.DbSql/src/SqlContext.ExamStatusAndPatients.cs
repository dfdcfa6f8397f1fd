/*
 * Supplies SQL command text as static string properties of the partial SqlContext class, covering
 * users and signatures, the exam status dictionary, manual exam matching, exam item data,
 * exam_master status changes, patient records, department attributes, diagnosis history, and the
 * serial tables for exam and patient ids. Each getter builds its string anew on every access and
 * reads no shared state except DataBaseType, which several properties switch on to choose an
 * "oracle" text or a default one. Text with @-named parameters is usually returned through
 * ReplaceParaSymbol, and several date parameters are first rewritten with FormatDateForOracle on
 * the raw text. Properties holding {0} or {1} slots return templates the caller fills before
 * running them.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql {
    public partial class SqlContext {

        #region 权限 

        /// <summary>
        /// Lists active users (user_status '0') holding right_id 4, leaving out 'admin' and 'ECG'.
        /// DISTINCT is needed because the joins yield one row per matching role, so a user with two
        /// such roles would otherwise appear twice. The trailing {0} comes after the last
        /// condition, so any text filled in there must begin with a connective such as "and". An
        /// empty string leaves the base filter unchanged. The string is returned without
        /// ReplaceParaSymbol because it has no named parameters.
        /// </summary>
        public static string GetExamRoleUserName {
        get{
            return @"select distinct users.user_id,users.user_name from users 
                        join role_of_user on users.user_id=role_of_user.user_id
                        join right_of_role on right_of_role.role_class_id = role_of_user.class_id 
                        where right_of_role.right_id=4 and  users.user_status='0' and users.user_id not in('admin','ECG') {0}";
        } }

        /// <summary>
        /// Same shape as GetExamRoleUserName but matches any of right_id 7, 19 or 20. A user
        /// holding several of these rights still appears once because of DISTINCT. The trailing {0}
        /// slot again takes extra "and ..." conditions or an empty string.
        /// </summary>
        public static string GetDiagRoleUserName{
            get
            {
                 return @"select distinct users.user_id,users.user_name from users 
                        join role_of_user on users.user_id=role_of_user.user_id
                        join right_of_role on right_of_role.role_class_id = role_of_user.class_id 
                        where right_of_role.right_id in(7,19,20) and  users.user_status='0' and users.user_id  not in('admin','ECG') {0}";
             }
        }

        public static string GetUsersByUserId {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select user_id, user_pwd, user_name, user_dept, user_status, 
                            create_date from users where (user_id = @userid)");

            return ReplaceParaSymbol(strSql.ToString());
            } 
        }

        public static string GetUserPkey {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select PUBLIC_KEY,PRIVATE_KEY from users where (USER_ID = @USER_ID )");

            return ReplaceParaSymbol(strSql.ToString());
            } 
        
        }

        /// <summary>
        /// Overwrites user_pwd with the bound value as given. This text applies no transformation
        /// of its own to the password.
        /// </summary>
        public static string UpdatePwd {
        get{

            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"update users set user_pwd = @user_pwd
                            where (user_id = @user_id)");

            return ReplaceParaSymbol(strSql.ToString());
        } }

        public static string UpdateSignatureByUserId {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"update users
                            set electronic_signature = @image
                            where (user_id = @user_id)");

            return ReplaceParaSymbol(strSql.ToString());
        }}

        public static string GetSignatureByUserId {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select electronic_signature from users
                            where (user_id = @user_id)");

            return ReplaceParaSymbol(strSql.ToString());
        }
        }

        /// <summary>
        /// Has no filter and no parameters, so it returns every user id and name and skips
        /// ReplaceParaSymbol.
        /// </summary>
        public static string UserData
        {
            get
            {
                return "select user_id, user_name from users";
            }
        }

        /// <summary>
        /// Counts users whose id and user_pwd both equal the bound values. A result of 0 means no
        /// row matched; a non-zero count means at least one did.
        /// </summary>
        public static string CheckUser {
        get{
            return ReplaceParaSymbol("select count(*) from users where user_id=@user_id and user_pwd=@user_pwd");
        } }
        #endregion

        #region 检查状态

        /// <summary>
        /// Looks up a status row by its display name, so the caller can get the code for a given
        /// name.
        /// </summary>
        public static string GetExamStatusListTableByName {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select exam_result_status_name,exam_result_status_code 
                            from exam_result_status_dict
                            where (exam_result_status_name = @exam_result_status_name)");
            return ReplaceParaSymbol(strSql.ToString());
        } }

        /// <summary>
        /// Returns the whole status dictionary. It has no parameters, so the text goes back without
        /// ReplaceParaSymbol.
        /// </summary>
        public static string GetExamResultStatusTable {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select exam_result_status_name,exam_result_status_code 
                            from exam_result_status_dict");
            return strSql.ToString();
        } }
        #endregion

        #region 手工配对
        /// <summary>
        /// Reads every row of exam_manually_match, with no filter. The three Append calls join with
        /// no separators, so each fragment ends in a comma or a space to keep the column list
        /// valid.
        /// </summary>
        public static string GetMatchFailData {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select serial_no, appoint_id, exam_id, performed_by, exam_class,");
            strSql.Append(@"exam_item, patient_id, name, sex, date_of_birth, age, age_unit, visit_id, ");
            strSql.Append(@"device_id, exam_date_time, cause, guid, result_status from exam_manually_match");
            return strSql.ToString();
        }
        }

        public static string DeleteExamMatchRow {
        get{
            return ReplaceParaSymbol("delete from exam_manually_match where (guid = @original_guid)");
        }
        }

        public static string UpdateExamItemDataRow {
        get{
            return ReplaceParaSymbol("update exam_master_item_data set exam_id = @exam_id where (guid = @original_guid)");
        }
        }

        public static string UpdateExamIDByExamID {
        get{
            return ReplaceParaSymbol("update exam_master_item_data set exam_id = @registed_examid where (exam_id = @examed_examid)");
        }
        }
        
        /// <summary>
        /// Deletes all item data rows for one exam id, however many there are.
        /// </summary>
        public static string DeleteItemDataByExamID {
        get{
            return ReplaceParaSymbol("delete from exam_master_item_data where (exam_id = @original_exam_id)");
        }
        }
        
        #endregion

        #region 检查项目数据

        /// <summary>
        /// Counts item data rows with the given guid. The caller can use 0 against non-zero to
        /// decide whether a row already exists.
        /// </summary>
        public static string GetExamMasterItemDataCount {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select count(*) as total from exam_master_item_data
                                where (guid = @guid)");
            return ReplaceParaSymbol(strSql.ToString());
             }
        }

        /// <summary>
        /// On Oracle, SERIAL_NO is filled from the EXAM_MASTER_ITEM_DATA_0 sequence. The default
        /// text leaves SERIAL_NO out, so it receives whatever the table supplies for an omitted
        /// column. Both branches bind the same five named values.
        /// </summary>
        public static string InsertToExamMasterItemData {
        get{
            StringBuilder strSql = new StringBuilder();
            switch (DataBaseType) { 
                case "oracle":
                    strSql.Append(@"insert into exam_master_item_data
                              (SERIAL_NO,exam_id, media, path, data_type, guid)
                        values (EXAM_MASTER_ITEM_DATA_0.Nextval,@exam_id,@media,@path,@data_type,@guid)");
            
                    break;
                default:
                    strSql.Append(@"insert into exam_master_item_data
                              (exam_id, media, path, data_type, guid)
                        values (@exam_id,@media,@path,@data_type,@guid)");
            
                    break;
            }
            return ReplaceParaSymbol(strSql.ToString());
        }
        }

        /// <summary>
        /// Returns a template whose {0} holds the whole tail of the query, such as a where clause,
        /// or nothing to select all rows.
        /// </summary>
        public static string GetExamIemDataBySearch {
        get{
            return ReplaceParaSymbol(@"select * from EXAM_MASTER_ITEM_DATA {0}");
            }
        }
        #endregion

        #region 检查状态变化

        public static string UpdateExamMasterRow {
        get{
            string formatSQL = "";
            formatSQL = @"update exam_master
                            set exam_date_time = @exam_date_time, 
                                  technician = @technician, 
                                  result_status = @result_status
                            where (exam_id = @original_exam_id)";
            formatSQL = formatSQL.Replace("@exam_date_time",
                FormatDateForOracle("@exam_date_time"));
            return ReplaceParaSymbol(formatSQL);
        }
        }

        /// <summary>
        /// Changes only consultation_status and leaves every other exam column as it was.
        /// </summary>
        public static string UpdateConsultation{
            get
            {
                return ReplaceParaSymbol("update exam_master set consultation_status = @consultation_status " +
                     " where exam_id = @exam_id");
            }
         }

        public static string UpdateQueueByExamId {
        get{
            string formatSQL = "";
            formatSQL = @"update exam_master set queue_serial_number=@queue_serial_number,
                            order_date_time=@order_date_time,call_status=@call_status where exam_id=@exam_id";

            formatSQL = formatSQL.Replace("@order_date_time",
                FormatDateForOracle("@order_date_time"));

            return ReplaceParaSymbol(formatSQL.ToString());
             }
        }

        public static string UpdateQueueStatus {
        get{
            return ReplaceParaSymbol("update exam_master set call_status=@call_status where exam_id=@exam_id");
            }
        }

        public static string GetDataByExamidAndStatus {
        get{
            return ReplaceParaSymbol("select count(*) from exam_master where call_status=@call_status and exam_id=@examid");
            }
        }

        /// <summary>
        /// Like UpdateExamMasterRow, but it also writes diag_result. Only exam_date_time goes
        /// through FormatDateForOracle.
        /// </summary>
        public static string UpdateResultStatusToExamed {
        get{
            string formatSQL = "";
            formatSQL = @"update exam_master
                             set result_status = @result_status, exam_date_time = @exam_date_time, 
                             technician = @technician, diag_result = @diag_result
                             where (exam_id = @original_exam_id)";
            formatSQL = formatSQL.Replace("@exam_date_time",
                FormatDateForOracle("@exam_date_time"));

            return ReplaceParaSymbol(formatSQL.ToString());
        } }

        /// <summary>
        /// Writes the literal status 4, the same value DeleteExamRecord sets and the one
        /// ExamRecordExists filters out.
        /// </summary>
        public static string DisableExamItem{
            get { return ReplaceParaSymbol("update exam_master set result_status = 4 where (exam_id = @original_exam_id)"); }
        }

        /// <summary>
        /// Records the reporter and report time. Exam time and technician are not touched.
        /// </summary>
        public static string UpdateResultStatusToDiagnosed {
        get{
            string formatSQL = "";
            formatSQL = @"update exam_master
                        set result_status = @result_status, 
                        report_date_time = @report_date_time, reporter = @reporter
                        where (exam_id = @original_exam_id)";
            formatSQL = formatSQL.Replace("@report_date_time",
                FormatDateForOracle("@report_date_time"));
            return ReplaceParaSymbol(formatSQL);
            }
        }

        /// <summary>
        /// Sets report and exam fields in one statement. Both date tokens are rewritten separately,
        /// and neither token name contains the other, so the two Replace calls cannot interfere.
        /// </summary>
        public static string UpdateResultStatusToDiagnosedAssign {
        get{
            string formatSQL = @"update exam_master
                            set result_status = @result_status, 
                             report_date_time = @report_date_time, reporter = @reporter, 
                             technician = @technician, exam_date_time = @exam_date_time, 
                             diag_result = @diag_result, consultation_status=@consultation_status
                            where (exam_id = @original_exam_id)";

            formatSQL = formatSQL.Replace("@report_date_time",
                                FormatDateForOracle("@report_date_time"));

            formatSQL = formatSQL.Replace("@exam_date_time",
                                FormatDateForOracle("@exam_date_time"));


            return ReplaceParaSymbol(formatSQL);
        }
        }
        /// <summary>
        /// Returns the greatest exam_id by the column's own ordering. On an empty table it yields a
        /// single NULL.
        /// </summary>
        public static string GetMaxExamId {
            get { return "select max(exam_id) from exam_master"; }
        }
        /// <summary>
        /// Returns an exam to a chosen status by clearing exam time, technician, report time,
        /// reporter and print status to NULL and diag_result to ''. On Oracle, an empty string is
        /// stored as NULL too.
        /// </summary>
        public static string UpdateResultStatusToRegister {


        get{
            string formatSQL = "";
            formatSQL = @"update exam_master
                          set exam_date_time = null, technician = null, result_status = @result_status, 
                          diag_result = '', report_date_time = null, reporter = null, 
                          print_status = null where (exam_id = @original_exam_id)";


            return ReplaceParaSymbol(formatSQL);
            }
        }

        /// <summary>
        /// A template, not a parameterised query. {0} is the status and {1} the exam id, both
        /// placed inside single quotes, for example {0}=2 and {1}=E1 give result_status = '2' WHERE
        /// (exam_id ='E1').
        /// </summary>
        public static string UpdateStatusByExamID {
            get {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("UPDATE exam_master SET result_status = '{0}' WHERE (exam_id ='{1}')");
                return ReplaceParaSymbol(strSql.ToString());
            } }

        public static string UpadteMatchUploadDatetime {
            get {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("UPDATE exam_master SET MATCH_UPLOAD_DATETIME = @MATCH_UPLOAD_DATETIME WHERE (exam_id = @exam_id)");
                return ReplaceParaSymbol(strSql.ToString());
            }
        }

        public static string GetResultStatusByExamId {
            get {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(@"select result_status from exam_master where (exam_id = @exam_id)");
                return ReplaceParaSymbol(strSql.ToString());
            } }

        /// <summary>
        /// Reads BAK_STATUS from IN_DIAGNOSING rather than from exam_master. No row comes back when
        /// the exam has no entry there.
        /// </summary>
        public static string GetResultStatusByIN_DIAGNOSING
        {
            get {
                return ReplaceParaSymbol("select BAK_STATUS from IN_DIAGNOSING where exam_id=@exam_id"); 
            }
        }

        public static string DeleteExamRecord {
        get{
            return ReplaceParaSymbol("update exam_master  set result_status='4' where exam_id = @patient_id");
        } }

        /// <summary>
        /// Finds the status of a record by record_guid while skipping rows with status '4'. An
        /// empty result therefore means no live record with that guid.
        /// </summary>
        public static string ExamRecordExists {
        get{
            return ReplaceParaSymbol("select result_status from exam_master where record_guid=@guid and result_status<>'4'");
          } }

        /// <summary>
        /// 取消操作
        /// </summary>
        public static string CancelRecords {
            // Renames the exam id from @exam_id to @newEexam_id and sets RESULT_STATUS in one
            // statement. The parameter names must be bound exactly as spelled.
            get {
                return ReplaceParaSymbol("update exam_master set exam_id=@newEexam_id,RESULT_STATUS=@status where exam_id=@exam_id");
            }
        }

        /// <summary>
        /// Writes the fixed text 'UPLOADED'; nothing is bound except the exam id.
        /// </summary>
        public static string UpdateUploadStatus {
            get { return ReplaceParaSymbol("update exam_master set UPLOAD_STATUS='UPLOADED' where exam_id=@exam_id"); }
        }

        public static string UpdatePrintStatus {
            get { return ReplaceParaSymbol("update exam_master set PRINT_STATUS='PRINTED' where exam_id=@exam_id"); }
        }
        #endregion

        #region 病人信息

        public static string GetPatientBasicInfo {
        get{
            return ReplaceParaSymbol("select patient_id,patient_name,date_of_birth,sex,race from patient_info where patient_id=@pid");
           } }

        #endregion

        #region 检查信息

        /// <summary>
        /// The two branches differ only in the QTc column. Oracle treats a double-quoted identifier
        /// as case-sensitive, so "QTc_INTERVAL" must match the stored column name exactly, while
        /// the default text uses unquoted qtc_interval. The left outer join keeps exams whose
        /// req_dept has no entry in req_dept_dict, with req_dept_name coming back NULL.
        /// </summary>
        public static string GetExamMasterInfoByPatientId {
        get{
            StringBuilder strSql = new StringBuilder();
            switch(DataBaseType){
            case "oracle":
                strSql.Append(@"SELECT appoint_id, exam_id, performed_by, exam_class, exam_item, patient_id, 
                           unit, mailing_address, zip_code, phone_number, age, age_unit, 
                           body_height, body_height_unit, body_weight, body_weight_unit, 
                           systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
                           clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
                           visit_id, ward_no, sickbed_no, req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                           req_physician, req_memo, device_id, exam_date_time, technician, 
                           report_date_time, reporter, clin_diag, result_status, custom_1, 
                           custom_2, medicine_history, patient_statement, disease_history, 
                           regist_user_id, order_date_time, severity, pacemake, print_status, 
                           diag_result, queue_serial_number, call_status, consultation_status, 
                           heart_rate, p_duration, pr_interval, qrs_duration, qt_interval, 
                           ""QTc_INTERVAL"", p_axis, qrs_axis, t_axis
                           FROM exam_master  left outer join req_dept_dict on req_dept_dict.dept_code = req_dept 
                           where patient_id = @patient_id");
                break;
            default:
                strSql.Append(@"SELECT appoint_id, exam_id, performed_by, exam_class, exam_item, patient_id, 
                           unit, mailing_address, zip_code, phone_number, age, age_unit, 
                           body_height, body_height_unit, body_weight, body_weight_unit, 
                           systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
                           clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
                           visit_id, ward_no, sickbed_no, req_date_time,  req_dept_dict.dept_name as req_dept_name, 
                           req_physician, req_memo, device_id, exam_date_time, technician, 
                           report_date_time, reporter, clin_diag, result_status, custom_1, 
                           custom_2, medicine_history, patient_statement, disease_history, 
                           regist_user_id, order_date_time, severity, pacemake, print_status, 
                           diag_result, queue_serial_number, call_status, consultation_status, 
                           heart_rate, p_duration, pr_interval, qrs_duration, qt_interval, 
                           qtc_interval, p_axis, qrs_axis, t_axis
                           FROM exam_master  left outer join req_dept_dict on req_dept_dict.dept_code = req_dept 
                           where patient_id = @patient_id");
                break;
            }

            return ReplaceParaSymbol(strSql.ToString());
            } }

        /// <summary>
        /// Same column list as GetExamMasterInfoByPatientId, but the filter is exam_id in ('{0}').
        /// One id X gives in ('X'). Several ids need the caller to insert the quote-comma joins, so
        /// that A','B gives in ('A','B').
        /// </summary>
        public static string GetExamInfoByExamId {
        get{
            StringBuilder strSql = new StringBuilder();

            switch(DataBaseType){
            case "oracle":strSql.Append(@"SELECT appoint_id, exam_id, performed_by, exam_class, exam_item, patient_id, 
       unit, mailing_address, zip_code, phone_number, age, age_unit,
       body_height, body_height_unit, body_weight, body_weight_unit, 
       systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
       clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
       visit_id, ward_no, sickbed_no, req_date_time,  req_dept_dict.dept_name as req_dept_name, 
       req_physician, req_memo, device_id, exam_date_time, technician, 
       report_date_time, reporter, clin_diag, result_status, custom_1, 
       custom_2, medicine_history, patient_statement, disease_history, 
       regist_user_id, order_date_time, severity, pacemake, print_status, 
       diag_result, queue_serial_number, call_status, consultation_status, 
       heart_rate, p_duration, pr_interval, qrs_duration, qt_interval, 
       ""QTc_INTERVAL"", p_axis, qrs_axis, t_axis
       FROM exam_master  left outer join req_dept_dict on req_dept_dict.dept_code = req_dept 
       where exam_id in ('{0}')");
                break;
            default:strSql.Append(@"SELECT appoint_id, exam_id, performed_by, exam_class, exam_item, patient_id, 
       unit, mailing_address, zip_code, phone_number, age, age_unit,
       body_height, body_height_unit, body_weight, body_weight_unit, 
       systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
       clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
       visit_id, ward_no, sickbed_no, req_date_time,  req_dept_dict.dept_name as req_dept_name, 
       req_physician, req_memo, device_id, exam_date_time, technician, 
       report_date_time, reporter, clin_diag, result_status, custom_1, 
       custom_2, medicine_history, patient_statement, disease_history, 
       regist_user_id, order_date_time, severity, pacemake, print_status, 
       diag_result, queue_serial_number, call_status, consultation_status, 
       heart_rate, p_duration, pr_interval, qrs_duration, qt_interval, 
       qtc_interval, p_axis, qrs_axis, t_axis
       FROM exam_master  left outer join req_dept_dict on req_dept_dict.dept_code = req_dept 
       where exam_id in ('{0}')");
                break;
                }

            return ReplaceParaSymbol(strSql.ToString());
            }
        }

        /// <summary>
        /// Looks up an exam by its file_guid and returns only the id, patient, exam time and guid.
        /// </summary>
        public static string GetExamInfoByGUID
        {
            get
            {
                StringBuilder strSql = new StringBuilder();

                strSql.Append(@"SELECT  exam_id, patient_id, exam_date_time, file_guid
       FROM exam_master where file_guid =@file_guid");

                return ReplaceParaSymbol(strSql.ToString());
            }
        }

        /// <summary>
        /// The "where 1=1" lets the caller append any number of "and ..." clauses through {0}, or
        /// none at all. The result is returned without ReplaceParaSymbol.
        /// </summary>
        public static string GetExamInfoByPatientIdAndExamDate {
            get {
                StringBuilder strSql = new StringBuilder();

                strSql.Append(@"SELECT  exam_id, patient_id, exam_date_time, file_guid
       FROM exam_master where 1=1 {0}");

                return strSql.ToString();
            }
        }

        /// <summary>
        /// Binds the print_status value, whereas UpdatePrintStatus writes the fixed 'PRINTED'.
        /// </summary>
        public static string UpdatePrintedFlag {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append("update exam_master set print_status = @print_status where (exam_id = @exam_id)");

            return ReplaceParaSymbol(strSql.ToString());
            } }

        /// <summary>
        /// The exam id is a {0} slot inside quotes rather than a named parameter, so the caller
        /// must fill it before running the text. The value written is always the fixed string
        /// 'DELIVERIED'.
        /// </summary>
        public static string UpdateFileDeliveryStatus {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"update exam_master set filedelivery_status = 'DELIVERIED' where (exam_id = '{0}')");

            return ReplaceParaSymbol(strSql.ToString());
        } }

        public static string GetExamClassCodeByExamID {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select exam_class from exam_master where (exam_id = @exam_id)");

            return ReplaceParaSymbol(strSql.ToString());
            } }
 
        /// <summary>
        /// Returns every exam for a patient, whatever its status.
        /// </summary>
        public static string GetExamIDByPatientID {
        get{
            return ReplaceParaSymbol(@"select exam_id,record_guid,PERFORMED_BY from exam_master where patient_id=@patient_id");
        } }
        
        /// <summary>
        /// Like GetExamIDByPatientID, but it also returns exam_item and drops exams with
        /// result_status '0' or '1'.
        /// </summary>
        public static string GetExamIdbyPatientId{
            get{
                 return ReplaceParaSymbol(@"select exam_id,record_guid,PERFORMED_BY,exam_item from exam_master where result_status<>'1' and result_status<>'0'  and patient_id=@patient_id");
                }
        }
         public static string GetExamInfoByPatienId{
            get{
                return ReplaceParaSymbol(@"select exam_id,exam_date_time,exam_class_name,diag_result,exam_result_status_name from view_patinfo_exammaster_exam where patient_id=@Id and exam_id<>@examId");
                }
        }
        public static string GetGuidByExamID{
            get{return ReplaceParaSymbol(@"select file_guid from exam_master where exam_id=@examid");}
        }
        /// <summary>
        /// A {0} template with the exam id inside quotes, read from the view. It is returned
        /// without ReplaceParaSymbol.
        /// </summary>
        public static string GetDeptNoByExamID
        {
            get
            {
                return @"select patient_id , exam_id  ,visit_id , appoint_id ,patient_name ,sex_name, age ,age_unit,performed_by from view_patinfo_exammaster_exam where exam_id='{0}'";
            }
         }

        public static string UpdateExamInfoStatusByExamId {
            get { return ReplaceParaSymbol("update exam_master set change_status='CHANGED' where exam_id=@examid"); }
        }

        public static string UpdateExamInfoStatusByPatientId
        {
            get { return ReplaceParaSymbol("update exam_master set change_status='CHANGED' where patient_id=@examid and (result_status='2' or result_status='3')"); }
        }
        #endregion

        #region 维护病人信息

        /// <summary>
        /// The literal 1 sets item_status for every new patient, the value that DeletePatientInfo
        /// later changes to '0'. StringBuilder.Replace swaps the date token before
        /// ReplaceParaSymbol runs.
        /// </summary>
        public static string InsertPatientInfo {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"INSERT INTO patient_info(
            patient_id, patient_name, sex, date_of_birth, race, unit, mailing_address, 
            zip_code, phone_number,item_status)
            VALUES (@patient_id, @patient_name, @sex, @date_of_birth, @race, @unit, @mailing_address, 
            @zip_code, @phone_number,1)");
            strSql = strSql.Replace("@date_of_birth",
                         FormatDateForOracle("@date_of_birth"));
            return ReplaceParaSymbol(strSql.ToString());
        }
        }

        /// <summary>
        /// Counts exams that reference the patient. A non-zero result shows the patient_info row is
        /// still referenced by exam_master.
        /// </summary>
        public static string PatientInfoExistsInExamMaster {
        get{
            return ReplaceParaSymbol("select count(*) from exam_master where patient_id=@patientId");
        } 
        }

        /// <summary>
        /// Rewrites every editable patient field and sets item_status back to 1, so updating a
        /// patient marked '0' makes it active again.
        /// </summary>
        public static string UpdatePatientInfoById {
        get{
            string strSql = @"UPDATE patient_info
               SET  patient_name=@patient_name, sex=@sex, date_of_birth=@date_of_birth, race=@race,
                    mailing_address=@mailing_address, zip_code=@zip_code,unit=@unit, phone_number=@phone_number,item_status=1 
               WHERE patient_id=@patient_id";
            strSql = strSql.Replace("@date_of_birth",
                        FormatDateForOracle("@date_of_birth"));
            return ReplaceParaSymbol(strSql);
        } }

        /// <summary>
        /// 用于终止申请的操作：将申请表exam_appoints相应记录的RESULT_STATUS置为'4'，表示删除状态
        /// </summary>
        public static string UpdateAppointByAppointID {
        get{
            string strSql = @"UPDATE exam_appoints  SET  RESULT_STATUS='4' WHERE appoint_id=@appoint_id";
            return ReplaceParaSymbol(strSql);
        }
        }
        /// <summary>
        /// Marks the patient with item_status '0' instead of removing the row.
        /// UpdatePatientInfoStatus issues the same update.
        /// </summary>
        public static string DeletePatientInfo {
        get{
            return ReplaceParaSymbol("update patient_info set item_status='0' WHERE patient_id=@patient_id");
         }
        }
        /// <summary>
        /// Counts patient_info rows for the id whatever their item_status, so patients marked '0'
        /// are still counted.
        /// </summary>
        public static string GetCountByPatientID {
        get{return ReplaceParaSymbol("select count(*) from patient_info where patient_id=@patient_id");}
        }

        public static string PatientInfoExist {
        get{return ReplaceParaSymbol(@"select count(*) from patient_info,exam_master where patient_info.patient_id=exam_master.patient_id 
 and exam_master.patient_id=@pid and ORDER_DATE_TIME>=@timeStart and ORDER_DATE_TIME<=@timeend");}
        }
            
        public static string PatientInfoExists {
        get{return ReplaceParaSymbol("select count(*) from patient_info where patient_id=@patient_id ");}
        }

        public static string GetPatientInfoByPatientID {
        get{
            return ReplaceParaSymbol(@"select patient_id, patient_name,race,sex, date_of_birth,unit,mailing_address,zip_code,phone_number 
                        from patient_info where patient_id=@patient_id");
        } }

        public static string UpdatePatientInfoStatus {
        get{return ReplaceParaSymbol("UPDATE patient_info SET  item_status='0' WHERE patient_id=@patient_id");} }

        #endregion

        #region 科室属性
      
        public static string GetDeptAttribleDictData {
        get{
            return "select oi_attr_code, oi_attr_name from dept_oi_attr_dict";
        } }

        /// <summary>
        /// The where clause matches both the original code and the original name. If either has
        /// changed since it was read, no row is updated.
        /// </summary>
        public static string UpdateDeptAttribleDictCommandText {
        get{
            return ReplaceParaSymbol(@"update dept_oi_attr_dict
                            set oi_attr_code = @oi_attr_code, oi_attr_name = @oi_attr_name
                            where (oi_attr_code = @original_oi_attr_code) and 
                                  (oi_attr_name = @original_oi_attr_name)");
        } }

        public static string InsertDeptAttribleDictCommandText {
        get{
            return ReplaceParaSymbol(@"insert into dept_oi_attr_dict
                            (oi_attr_code, oi_attr_name) 
                            values
                            (@oi_attr_code, @oi_attr_name)");
        } }

        /// <summary>
        /// Deletes by the original code alone, so every row with that code goes, whatever its name.
        /// </summary>
        public static string DelDeptAttribleDictCommandText {
        get{
            return ReplaceParaSymbol(@"delete from dept_oi_attr_dict where oi_attr_code = @original_oi_attr_code");
        } }
        #endregion

        #region 诊断公用模块

        public static string saveDiagnoseHis {

        get{
            string formatSQL = "";
            switch(DataBaseType){
                case "oracle": 
                    formatSQL = @"INSERT INTO exam_diagnosis_history(
             SERIAL_NO,exam_id, report_date_time, USER_ID, diag_result)
    VALUES (EXAM_DIAGNOSIS_HISTORY_0.Nextval,@id, @dt, @doctor,@result)";
                    formatSQL = formatSQL.Replace("@dt", FormatDateForOracle("@dt"));
                    break;
                default:
                    formatSQL = @"INSERT INTO exam_diagnosis_history(
             exam_id, report_date_time, USER_ID, diag_result)
    VALUES (@id, @dt, @doctor,@result)";
                    break;
                }
            return ReplaceParaSymbol(formatSQL); 
        }
        }


        public static string saveDiagnose_Electroinc_Signature
        {

            get
            {
                string formatSQL = "";
                switch (DataBaseType)
                {
                    case "oracle":
                        formatSQL = @"INSERT INTO exam_diagnosis_history(
             SERIAL_NO,exam_id, report_date_time, USER_ID, diag_result,ca_signature,electronic_stamp,usercertId,datetime_stamp)
    VALUES (EXAM_DIAGNOSIS_HISTORY_0.Nextval,@id, @dt, @doctor,@result,@ca_signature,@electronic_stamp,@usercertId ,@datetime_stamp)";
                        formatSQL = formatSQL.Replace("@dt", FormatDateForOracle("@dt"));
                        break;
                    default:
                        formatSQL = @"INSERT INTO exam_diagnosis_history(
             exam_id, report_date_time, USER_ID, diag_result,ca_signature,electronic_stamp,usercertId,datetime_stamp)
    VALUES (@id, @dt, @doctor,@result,@ca_signature,@electronic_stamp,@usercertId ,@datetime_stamp)";
                        break;
                }
                return ReplaceParaSymbol(formatSQL);
            }
        }
        #endregion

        #region 生成检查流水号

        /// <summary>
        /// Counts all rows in exam_id_serial, so the caller can tell an empty table from one that
        /// already holds a serial row.
        /// </summary>
        public static string GetExamIdSerialCount
        {
            get { return "select count(*) from exam_id_serial"; }
        }

        public static string InsertExamIdSerial {
        get{
            string formatSQL = "";
            switch(DataBaseType){
            case "oracle":
                formatSQL = @"insert into exam_id_serial values(EXAM_ID_SERIAL_0.Nextval,@date,@queue_serial_number)";
                break;
            default:
                formatSQL = @"insert into exam_id_serial(date,queue_serial_number) values(@date,@queue_serial_number)";
                break;
                }

            formatSQL = formatSQL.Replace("@date",FormatDateForOracle("@date"));

            return ReplaceParaSymbol(formatSQL);
        } }

        /// <summary>
        /// Updates the queue number of the row identified by serial_no, normally the one returned
        /// by GetCurrentDateAndSerialNoExamID.
        /// </summary>
        public static string UpdateExamIdSerial {
        get{
                return ReplaceParaSymbol("update exam_id_serial set queue_serial_number=@queue_serial_number where serial_no=@serial_no");
            } }

        /// <summary>
        /// Picks the row with the highest serial_no, which is the latest inserted row while serials
        /// increase. On Oracle, DATE is a reserved word, so the column is double-quoted. An empty
        /// table returns no row.
        /// </summary>
        public static string GetCurrentDateAndSerialNoExamID {
        get{
            switch(DataBaseType){
                case "oracle":return @"select ""DATE"",queue_serial_number,serial_no from exam_id_serial where serial_no =(select max(serial_no) from exam_id_serial) ";
                default:return @"select date,queue_serial_number,serial_no from exam_id_serial where serial_no =(select max(serial_no) from exam_id_serial) ";
               }
            } }
        #endregion

        #region 生成病患编号

        public static string GetPatientIdSerialCount {
        get{return "select count(*) from patient_id_serial"; }
        }

        public static string InsertPatientIdSerial {
        get{
                string formatSQL = "";
            switch(DataBaseType){
                case "oracle":
                        formatSQL = "insert into patient_id_serial(SERIAL_NO,\"DATE\",queue_serial_number) values(PATIENT_ID_SERIAL_0.Nextval,@date,@queue_serial_number)";
                        formatSQL = formatSQL.Replace("@date",
                            FormatDateForOracle("@date"));
                        break;
                default:
                        formatSQL = "insert into patient_id_serial(date,queue_serial_number) values(@date,@queue_serial_number)";
                        break;
                }
            return ReplaceParaSymbol(formatSQL); 
            } }

        public static string UpdatePatientIdSerial {
            get { return ReplaceParaSymbol("update patient_id_serial set queue_serial_number=@queue_serial_number where serial_no=@serial_no"); }
        }

        /// <summary>
        /// Mirrors GetCurrentDateAndSerialNoExamID for patient_id_serial, with "DATE" quoted on
        /// Oracle and no row returned when the table is empty.
        /// </summary>
        public static string GetCurrentDateAndSerialNoPatientID {
            get
            {
                switch (DataBaseType)
                {
                    case "oracle": return @"select ""DATE"",queue_serial_number,serial_no from patient_id_serial where serial_no =(select max(serial_no) from patient_id_serial) ";
                    default: return @"select date,queue_serial_number,serial_no from patient_id_serial where serial_no =(select max(serial_no) from patient_id_serial) ";
                }
            }
        }
        #endregion
        /// <summary>
        /// Lists exams with result_status '1' together with their patient and dictionary details.
        /// Each lookup is a left join, so an exam whose code has no dictionary row still appears,
        /// with NULL names. The technician name comes from the users join, and the reporter name
        /// from a subquery per row. Unprefixed columns such as technician, reporter and req_dept
        /// depend on each name existing in only one joined table.
        /// </summary>
        public static string GetAppointTable {
        get{
            StringBuilder strSql = new StringBuilder();

            strSql.Append(@"select exam_master.exam_id, exam_master.appoint_id, 
                                  exam_master.patient_id,  patient_name, 
                                  patient_info.date_of_birth, exam_master.req_date_time, 
                                  req_dept_dict.dept_name as req_dept_name, exam_master.req_physician, 
                                  exam_master.device_id, dept_dict.dept_name, exam_master.exam_class,exam_master.exam_item,
                                  exam_class_dict.exam_class_name, exam_item_dict.exam_item_code, 
                                  patient_info.sex, exam_master.visit_id, exam_master.age, 
                                  exam_master.age_unit, exam_master.order_date_time, 
                                  exam_master.regist_user_id,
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
            return ReplaceParaSymbol(strSql.ToString());
            }
        }
    }
}
