/*
 * Builds SQL text for patient and exam searches, row counts for list pages, reference checks
 * before deleting dictionary entries, and user and rights maintenance, all exposed as static
 * string properties of the partial SqlContext class. Two kinds of text come out: composite-format
 * templates with {n} slots, returned raw for the caller to fill, and statements with @-named
 * parameters, which are passed through ReplaceParaSymbol before being returned. Search templates
 * come in variants by suffix, which differ in row-limiting and concatenation syntax: limit, top or
 * rownum, and ||, to_char or CONVERT with +. Every {n} slot that follows a complete WHERE
 * condition must be empty or begin with a connector such as "and". Most exam queries leave out
 * rows whose result_status is '0' or '1'.
 */
using System;
using System.Text;

namespace IXSANIX.Core.DbSql 
{
    /// <summary>
    /// Sql语句类
    /// </summary>
    public partial class SqlContext
    {   

        /// <summary>
        /// Returns a two-level query: the inner select reads view_patinfo_exammaster_exam with the
        /// filter in {0} and builds derived columns. The outer select keeps only rows whose
        /// result_status is neither '0' nor '1' and then applies {1}. Because {1} is applied to the
        /// derived table t, it can refer to the computed columns measure, fee1 and age1 as well as
        /// the plain ones.
        /// </summary>
        public static string GetExamInfoByPatientID_O
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                // The measure column joins the ECG intervals and axes into one display string,
                // using || and to_char. For example, heart_rate 72, P_DURATION 100 and PR_INTERVAL
                // 160 start it as "HR:72bmp  P:100ms  PR:160ms". patient_name has each '^'
                // replaced by a space, so "A^B" is shown as "A B". fee1 and age1 are the number
                // followed directly by its unit name.
                SqlText.Append(@"select change_status_name,fee1,CURRENCY_UNIT_NAME,fee,age1,age,age_unit_name,PERFORMED_BY,measure,Replace(patient_name,'^',' ') AS patient_name 
,patient_id,report_date_time,filedelivery_name,disable_date_time,disable_user_name,reason
,DOCTOR_ADVICE, patient_source_name,severity_name, priority_code,priority_name,exam_date_time,diag_result,
        req_dept_name,sickbed_no,visit_id,req_physician,exam_item,
        exam_id,appoint_id,exam_result_status_name,upload_name,export_name,print_name,exam_class_name,exam_item_name,dept_name,
        device_name,TECHNICIAN_NAME,result_status,consultation_name,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time, 
        REPORTER_NAME,record_guid ,CUSTOM_1 ,CUSTOM_2 from ( select 'HR:'||to_char(heart_rate)||'bmp  P:'||to_char(P_DURATION)||'ms  PR:'||to_char(PR_INTERVAL)
||'ms  QRS:'||to_char(QRS_DURATION)||'ms  QT/QTC:'||to_char(QT_INTERVAL)||'/'||to_char(QTc_INTERVAL)
||'ms  P/QRS/T:'||to_char(P_AXIS)||'/'||to_char(QRS_AXIS)||'/'||to_char(T_AXIS)||'deg' as measure
,filedelivery_name,patient_name,patient_id,report_date_time,disable_date_time,disable_user_name,reason, fee||CURRENCY_UNIT_NAME as fee1,fee,CURRENCY_UNIT_NAME
,DOCTOR_ADVICE, patient_source_name,severity_name,age||age_unit_name as age1,age,age_unit_name, priority_code,priority_name,exam_date_time,diag_result,
        req_dept_name,sickbed_no,visit_id,req_physician,PERFORMED_BY,exam_item,change_status_name,
        exam_id,appoint_id,exam_result_status_name,upload_name,export_name,print_name,exam_class_name,exam_item_name,dept_name,
        device_name,TECHNICIAN_NAME,result_status,consultation_name,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time, CUSTOM_1 ,CUSTOM_2 ,
        REPORTER_NAME,record_guid,age_unit from view_patinfo_exammaster_exam  where 1=1 {0})
    as t where result_status!='0' and result_status!='1' {1}");

                return SqlText.ToString();
            }

        }
        
        /// <summary>
        /// Same result columns and the same {0} inner and {1} outer filter slots as
        /// GetExamInfoByPatientID_O, written with CONVERT and + concatenation. This version also
        /// fills in missing status names from the status dictionaries.
        /// </summary>
        public static string GetExamInfoByPatientID_S
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                // fee and age are converted to varchar(11) before '+' because SQL Server reads '+'
                // between a number and a string as numeric addition, not concatenation. With '+',
                // any NULL measurement turns the whole measure string into NULL under the default
                // CONCAT_NULL_YIELDS_NULL setting. Each CASE subquery replaces a NULL status name
                // with the dictionary row for the 'UNDELIVERIED', 'UNUPLOADED', 'UNEXPORTED' or
                // 'UNPRINTED' code. Each of those codes must match at most one row, or the scalar
                // subquery fails.
                SqlText.Append(@"select change_status_name,fee1,CURRENCY_UNIT_NAME,fee,age1,age,age_unit_name,PERFORMED_BY,measure,Replace(patient_name,'^',' ') AS patient_name 
,patient_id,report_date_time,disable_date_time,disable_user_name,reason,filedelivery_name
,DOCTOR_ADVICE, patient_source_name,severity_name, priority_code,priority_name,exam_date_time,diag_result,
        req_dept_name,sickbed_no,visit_id,req_physician,exam_item,
        exam_id,appoint_id,exam_result_status_name,upload_name,export_name,print_name,exam_class_name,exam_item_name,dept_name,
        device_name,TECHNICIAN_NAME,result_status,consultation_name,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time, 
        REPORTER_NAME,record_guid , CUSTOM_1 ,CUSTOM_2  from ( select 'HR:'+CONVERT(varchar,heart_rate)+'bmp  P:'+CONVERT(varchar,P_DURATION)+'ms  PR:'+CONVERT(varchar,PR_INTERVAL)
+'ms  QRS:'+CONVERT(varchar,QRS_DURATION)+'ms  QT/QTC:'+CONVERT(varchar,QT_INTERVAL)+'/'+CONVERT(varchar,QTc_INTERVAL)
+'ms  P/QRS/T:'+CONVERT(varchar,P_AXIS)+'/'+CONVERT(varchar,QRS_AXIS)+'/'+CONVERT(varchar,T_AXIS)+'deg' as measure
,patient_name,patient_id,report_date_time,disable_date_time,disable_user_name,reason, convert(varchar(11),fee)+CURRENCY_UNIT_NAME as fee1,fee,CURRENCY_UNIT_NAME
,DOCTOR_ADVICE, patient_source_name,severity_name,convert(varchar(11),age)+age_unit_name as age1,age,age_unit_name, priority_code,priority_name,exam_date_time,diag_result,
        req_dept_name,sickbed_no,visit_id,req_physician,case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name
     ,case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name
     ,case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name
      ,case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name,
        exam_id,appoint_id,exam_result_status_name,exam_class_name,exam_item_name,dept_name,PERFORMED_BY,exam_item,change_status_name,
        device_name,TECHNICIAN_NAME,result_status,consultation_name,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time, CUSTOM_1 ,CUSTOM_2,
        REPORTER_NAME,record_guid,age_unit from view_patinfo_exammaster_exam  where 1=1 {0})
    as t where result_status!='0' and result_status!='1' {1}");

                return SqlText.ToString();
            }

        }
       

        /// <summary>
        /// Lists each patient_id once, no matter how many of its exams pass the status test and the
        /// {0} filter. {0} follows the closing parenthesis of the status test, so it must begin
        /// with "and" or be empty.
        /// </summary>
        public static string GetPatientInfoId
        {
            get
            {
                return @"select distinct patient_id from view_patinfo_exammaster_exam where (result_status!='0' and result_status!='1') {0}";
            }
        }

        /// <summary>
        /// Pages through exams with "not in" plus limit: the inner query takes the first {1}
        /// matching exam_ids, and the outer query returns up to {2} further rows outside that set.
        /// For example, {1}=20 and {2}=10 skips 20 ids and returns at most 10 rows.
        /// </summary>
        public static string GetPatientInfo
        {
            get
            {
                // {0} and {3} appear in both the inner and the outer query, so the same filter
                // text must be valid in both places. Otherwise the skipped set and the returned
                // page would be taken from different row sets.
                return @" SELECT distinct priority_code,exam_date_time,exam_id,patient_id, patient_name 
, sex_name, date_of_birth, race_name FROM view_patinfo_exammaster_exam where (result_status!='0' and result_status!='1') and exam_id not in
(select  exam_id from VIEW_PATINFO_EXAMMASTER_EXAM where result_status!='0' and result_status!='1' {0} {3} limit {1}) {0} {3} limit {2}";
            }
        }

        /// <summary>
        /// Same paging scheme as GetPatientInfo but written with top: "top {2}" sets the page size
        /// and the inner "top {1}" picks the exam_ids to skip. {0} and {3} again appear in both
        /// queries.
        /// </summary>
        public static string GetPatientInfo_S
        {
            get
            {
                return @" SELECT distinct top {2}  priority_code,exam_date_time,exam_id,patient_id, patient_name 
, sex_name, date_of_birth, race_name FROM view_patinfo_exammaster_exam where (result_status!='0' and result_status!='1') and exam_id not in
(select top {1}  exam_id from VIEW_PATINFO_EXAMMASTER_EXAM where result_status!='0' 
and result_status!='1' {0} {3}) {0} {3}";

            }
        }

        /// <summary>
        /// The text is identical to GetPatientInfo_S, including the top syntax, so both properties
        /// produce the same statement for the same arguments.
        /// </summary>
        public static string GetPatientInfo_O
        {
            get
            {
                return @" SELECT distinct top {2}  priority_code,exam_date_time,exam_id,patient_id, patient_name 
, sex_name, date_of_birth, race_name FROM view_patinfo_exammaster_exam where (result_status!='0' and result_status!='1') and exam_id not in
(select top {1}  exam_id from VIEW_PATINFO_EXAMMASTER_EXAM where result_status!='0' 
and result_status!='1' {0} {3}) {0} {3}";

            }
        }



        /// <summary>
        /// Unlike GetPatientInfo, this has no result_status test, so exams of every status take
        /// part. The "where 1=1" lets {0} and {3} start with "and" even when no other condition
        /// exists. {1} is the number of rows skipped and {2} the page size, as in GetPatientInfo.
        /// </summary>
        public static string GetpatientInfoData
        {
            get
            {
                return @"SELECT distinct priority_code,exam_date_time,exam_id,patient_id,patient_name 
, sex_name, date_of_birth, race_name FROM view_patinfo_exammaster_exam
 where  exam_id not in
(select exam_id from view_patinfo_exammaster_exam where 1=1 {0} {3} limit {1}) {0} {3} limit {2}";

            }
        }

        /// <summary>
        /// Top-based form of GetpatientInfoData. "top{2}" and "top{1}" are written without a space,
        /// so the substituted values follow the keyword directly.
        /// </summary>
        public static string GetpatientInfoData_S
        {
            get
            {
                return @"SELECT distinct top{2}  priority_code,exam_date_time,exam_id,patient_id,patient_name 
, sex_name, date_of_birth, race_name FROM view_patinfo_exammaster_exam
 where  exam_id not in(select top{1}  exam_id from view_patinfo_exammaster_exam where 1=1 {0} {3}) {0} {3}";

            }
        }

        /// <summary>
        /// Differs from GetpatientInfoData_S only by distinct in the inner query, so the skipped
        /// set of {1} entries is counted in distinct exam_ids.
        /// </summary>
        public static string GetpatientInfoData_O
        {
            get
            {
                return @"SELECT distinct top{2}  priority_code,exam_date_time,exam_id,patient_id,patient_name 
, sex_name, date_of_birth, race_name FROM view_patinfo_exammaster_exam
 where  exam_id not in(select distinct top{1}  exam_id from view_patinfo_exammaster_exam where 1=1 {0} {3}) {0} {3}";

            }
        }

        /// <summary>
        /// Returns patient ids from patient_info, with sex_dict and race_dict left-joined. A
        /// patient whose sex or race code has no dictionary row is still returned, and {0} can
        /// filter on the joined columns.
        /// </summary>
        public static string PatientInfo
        {
            get
            {
                return @"SELECT  patient_id from  patient_info p
 left join sex_dict on sex_flag=p.sex
left JOIN race_dict ON race_dict.race_flag = p.race where 1=1 {0} ";
            }
        }

        /// <summary>
        /// {0} goes inside "in (...)" and must be a comma-separated list of patient_id literals;
        /// {1} is an extra condition. This query also leaves out result_status '4', besides '0' and
        /// '1'. Names come back with '^' replaced by spaces.
        /// </summary>
        public static string GetDataByExamMaster
        {
            get
            {
                return @"select patient_id, Replace(patient_name,'^',' ') AS patient_name 
, sex_name, date_of_birth, race_name,exam_date_time FROM  
VIEW_PATINFO_EXAMMASTER_EXAM exam_master where (result_status<> '4' and result_status<> '0' and result_status<> '1') and exam_master.patient_id in({0}) {1}";
            }
        }

        /// <summary>
        /// Returns patients from the list in {0} who have no exam_master row at all. {0} appears
        /// twice, in the exclusion subquery and in the final "in" list, so both places receive the
        /// same list.
        /// </summary>
        public static string GetPatientDataByPatientId
        {
            get
            {
                return @"select p.patient_id, Replace(p.patient_name,'^',' ') AS patient_name 
, sex_name, date_of_birth, race_name FROM patient_info p
left join sex_dict on sex_flag=p.sex
left JOIN race_dict ON race_dict.race_flag = p.race 
where p.patient_id not in( select patient_id from  exam_master e where e.patient_id in({0})) and p.patient_id in ({0})";

            }
        }

        /// <summary>
        /// Counts distinct patients, not exams, so a patient with three matching exams adds 1. The
        /// derived table needs the alias "data" to be used in FROM.
        /// </summary>
        public static string GetPatientInfoCount
        {
            get
            {
                return @"select count(*) from (SELECT  distinct patient_id from  view_patinfo_exammaster_exam where 1=1 {0}) as data";
            }
        }

        /// <summary>
        /// Exam list page using || concatenation and limit paging. {1} is the number of rows
        /// skipped and {2} the page size, and {0} and {3} filter both the inner and the outer
        /// query. Missing status names are filled from the status dictionaries as in
        /// GetExamInfoByPatientID_S. patient_name is returned unchanged, without the '^'
        /// replacement.
        /// </summary>
        public static string GetExamInfo
        {
            get
            {
                return @"SELECT change_status_name,EXAM_ITEM,PERFORMED_BY,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time,result_status, DISABLE_DATE_TIME,
 disable_user_name,reason, fee||CURRENCY_UNIT_NAME as fee1,fee,CURRENCY_UNIT_NAME,DOCTOR_ADVICE,priority_code,priority_name,exam_date_time, diag_result, req_dept_name, sickbed_no, visit_id, 
      patient_source_name, exam_id, appoint_id, exam_result_status_name, 
      case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name
     ,case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name
     ,case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name
      ,case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name, exam_class_name, exam_item_name, 
      dept_name, device_name, TECHNICIAN_NAME, patient_id,patient_name 
,req_physician,sex_name, age||age_unit_name as age1,age,age_unit_name,consultation_name,REPORTER_NAME,REPORT_DATE_TIME,severity_name,record_guid ,CUSTOM_1 ,CUSTOM_2
     FROM VIEW_PATINFO_EXAMMASTER_EXAM p where ( result_status<> '0' and result_status<> '1') and exam_id not in 
     (select exam_id from VIEW_PATINFO_EXAMMASTER_EXAM p
     where  ( result_status<> '0' and result_status<> '1') {0} {3} limit {1}) {0} {3} limit {2} ";
            }
        }

        /// <summary>
        /// Top-based exam page: "top {2}" sets the page size and the inner "top {1}" sets how many
        /// exam_ids are skipped. It adds the measure string and converts fee and age before '+'
        /// concatenation. The final "{0}{3}" has no space between the slots, so {3} must carry its
        /// own leading whitespace or connector.
        /// </summary>
        public static string GetExamInfo_S
        {
            get
            {
                return @"SELECT top {2} result_status,change_status_name,PERFORMED_BY,EXAM_ITEM,'HR:'+CONVERT(varchar,heart_rate)+'bmp  P:'+CONVERT(varchar,P_DURATION)+'ms  PR:'+CONVERT(varchar,PR_INTERVAL)
+'ms  QRS:'+CONVERT(varchar,QRS_DURATION)+'ms  QT/QTC:'+CONVERT(varchar,QT_INTERVAL)+'/'+CONVERT(varchar,QTc_INTERVAL)
+'ms  P/QRS/T:'+CONVERT(varchar,P_AXIS)+'/'+CONVERT(varchar,QRS_AXIS)+'/'+CONVERT(varchar,T_AXIS)+'deg' as measure,
consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time,DISABLE_DATE_TIME, disable_user_name,reason, convert(varchar(11),fee)+CURRENCY_UNIT_NAME as fee1,fee,CURRENCY_UNIT_NAME,DOCTOR_ADVICE,priority_code,priority_name,exam_date_time, diag_result, req_dept_name, sickbed_no, visit_id, 
      patient_source_name, exam_id, appoint_id, exam_result_status_name, exam_class_name, exam_item_name, 
 case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name
     ,case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name
     ,case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name
      ,case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name, exam_class_name, exam_item_name, 
      dept_name, device_name, TECHNICIAN_NAME, patient_id,patient_name 
,req_physician,sex_name,convert(varchar(11),age)+age_unit_name as age1,age,age_unit_name,consultation_name,REPORTER_NAME,REPORT_DATE_TIME,severity_name,record_guid ,CUSTOM_1 ,CUSTOM_2
     FROM VIEW_PATINFO_EXAMMASTER_EXAM p where (result_status<> '0' and result_status<> '1') and exam_id not in 
     (select top {1} exam_id from VIEW_PATINFO_EXAMMASTER_EXAM p
     where  ( result_status<> '0' and result_status<> '1' ) {0} {3}) {0}{3}";

            }
        }

        /// <summary>
        /// Pages with rownum. The inner query applies {0} and "rownum &lt;= {1}" but not {3}, while
        /// the outer query applies {0}, {3} and "rownum &lt;= {2}". So when {3} is non-empty, the
        /// skipped set is chosen without it.
        /// </summary>
        public static string GetExamInfo_O
        {
            get
            {
                return @"SELECT change_status_name,PERFORMED_BY,EXAM_ITEM,'HR:'||CONVERT(varchar,heart_rate)||'bmp  P:'||CONVERT(varchar,P_DURATION)||'ms  PR:'||CONVERT(varchar,PR_INTERVAL)
||'ms  QRS:'+CONVERT(varchar,QRS_DURATION)||'ms  QT/QTC:'||CONVERT(varchar,QT_INTERVAL)||'/'+CONVERT(varchar,QTc_INTERVAL)
||'ms  P/QRS/T:'||CONVERT(varchar,P_AXIS)||'/'||CONVERT(varchar,QRS_AXIS)||'/'||CONVERT(varchar,T_AXIS)||'deg' as measure,
filedelivery_name,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time,result_status, DISABLE_DATE_TIME, disable_user_name,reason, fee||CURRENCY_UNIT_NAME as fee1,fee,CURRENCY_UNIT_NAME,DOCTOR_ADVICE,priority_code,priority_name,exam_date_time, diag_result, req_dept_name, sickbed_no, visit_id, 
      patient_source_name, exam_id, appoint_id, exam_result_status_name, 
     upload_name, export_name, print_name, exam_class_name, exam_item_name, 
      dept_name, device_name, TECHNICIAN_NAME, patient_id, Replace(patient_name,'^',' ') AS patient_name 
,req_physician,sex_name, age||age_unit_name as age1,age,age_unit_name,consultation_name,REPORTER_NAME,REPORT_DATE_TIME,severity_name,record_guid ,CUSTOM_1 ,CUSTOM_2
     FROM VIEW_PATINFO_EXAMMASTER_EXAM p where ( result_status<> '0' and result_status<> '1') and exam_id not in 
     (select exam_id from VIEW_PATINFO_EXAMMASTER_EXAM p
     where  ( result_status<> '0' and result_status<> '1') {0} and rownum<= {1}) {0} {3} and rownum<= {2} ";

            }
        }

        /// <summary>
        /// Counts the same row set GetExamInfo pages through (status not '0' or '1', plus {0}), so
        /// the total matches the paged list when the same {0} is used and {3} is empty.
        /// </summary>
        public static string GetExamInfoCount
        {
            get
            {
                return @"select count(*) from VIEW_PATINFO_EXAMMASTER_EXAM p where (result_status<> '0' and result_status<> '1') {0}";


            }
        }

        /// <summary>
        /// {0} and {1} are placed inside "in (...)" and must be comma-separated lists of quoted
        /// department names and exam item names; {2} is an extra condition appended after them.
        /// </summary>
        public static string GetRegistedExamTableCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*) from VIEW_REGISTED_EXAM
                        where (dept_name in ({0})) and 
                        (Exam_Item_Name in ({1})) {2}");
                return SqlText.ToString();
            }
        }

        /// <summary>
        /// Counts exam_master rows whose result_status is not '4', narrowed by {0}.
        /// </summary>
        public static string GetRegistedExamTableCount2
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*) from exam_master
                        where exam_master.result_status != '4' {0}");
                return SqlText.ToString();
            }

        }

        /// <summary>
        /// Same shape as GetRegistedExamTableCount, but it counts VIEW_REQUESTED_EXAM and names the
        /// result column "count".
        /// </summary>
        public static string GetRequestTableCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*) as count
                            from VIEW_REQUESTED_EXAM
                            where (dept_name in ({0})) and 
                            (Exam_Item_Name in ({1})) {2}");
                return SqlText.ToString();
            }
        }

        /// <summary>
        /// The left join to dept_dict keeps every exam_master row and lets {0} filter on department
        /// columns. The count stays one per exam only while dept_code is unique in dept_dict.
        /// </summary>
        public static string GetExamedTableCount2
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"SELECT count(*) 
   FROM exam_master
   LEFT JOIN dept_dict ON exam_master.performed_by = dept_dict.dept_code
  WHERE exam_master.result_status != '4' {0}");
                return SqlText.ToString();
            }

        }
       

        /// <summary>
        /// The joined subquery collapses EXAM_PRINT_HISTORY to one row per exam_id with its latest
        /// print_date_time. An exam printed three times is therefore counted once, and a time
        /// filter in {0} on print_date_time tests the latest print.
        /// </summary>
        public static string GetCompletePrintCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@" SELECT   count(exam_master.EXAM_ID)
   FROM exam_master
   INNER JOIN (select exam_id,max(print_date_time) as print_date_time from EXAM_PRINT_HISTORY group by exam_id) EXAM_PRINT_HISTORY ON exam_master.EXAM_ID = EXAM_PRINT_HISTORY.EXAM_ID
  WHERE exam_master.result_status != '4' and print_status='PRINTED' {0}");
                return SqlText.ToString();
            }

        }

        /// <summary>
        /// Three "in (...)" lists are filled from {0} (device names), {1} (exam item names) and {2}
        /// (result status names). {3} is appended directly after the closing parenthesis as an
        /// extra condition.
        /// </summary>
        public static string GetRetrieveTableCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*) as count
                            from VIEW_EXAM_RETRIEVE
                            where (device_name in ({0})) and 
                            (Exam_Item_Name in ({1})) and
                             (exam_result_status_name in ({2})){3}");
                return SqlText.ToString();
            }
        }

        /// <summary>
        /// Left-joins users on the reporter so that {3} can filter on user columns without dropping
        /// reports that have no matching user. Here the lists hold department names {0}, exam class
        /// names {1} and result status names {2}.
        /// </summary>
        public static string GetRetrieveTableCount2
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*) as count
                        from VIEW_EXAM_RETRIEVE as ver left join
                         users on ver.reporter = users.user_id
                        where (ver.dept_name in ({0})) and 
                         (ver.Exam_Class_Name in ({1})) and
                         (ver.exam_result_status_name in ({2})){3}");
                return SqlText.ToString();
            }

        }

        public static string GetComparisonRecord
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"SELECT patient_name 
, exam_id,p.patient_id,exam_date_time FROM patient_info p,exam_master e  where e.patient_id=p.patient_id and  (EXAM_ITEM='1'
or EXAM_ITEM='2' or EXAM_ITEM='8' or EXAM_ITEM='9' or EXAM_ITEM='11') and p.patient_id=@patientid and e.exam_Id<>@examId and (result_status='2' or result_status='3' or result_status='6' or result_status='7') order by exam_date_time desc");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        public static string GetExistDeptCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select sum(cou)
                                from ((select count(*) as cou
                                        from ecg_devices_dict
                                        where dept_code = @dept_code)
                                      union all
                                      (select count(*) as cou
                                      from right_of_role
                                      where dept_code =@dept_code)
                                union all
                                (select count(*) as cou
                                from dept_exam_item_dict
                                where dept_code = @dept_code)
                                union all
                                (select count(*) as cou
                                from exam_appoints
                                where performed_by = @dept_code)
                                union all
                                (select count(*) as cou
                                from users
                                where user_dept = @dept_code)
                                union all
                                (select count(*) as cou
                                from exam_master
                                where performed_by = @dept_code)) cou");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        public static string GetExistReqDeptCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*) as cou
                                from exam_master
                                where req_dept = @req_dept");
                return ReplaceParaSymbol(SqlText.ToString());
            }
        }

        public static string GetExistDEVICE_IDCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select sum(cou)
                                from ((select count(*) as cou
                                        from exam_master
                                        where device_id = @device_id)
                                      union all
                                      (select count(*) as cou
                                      from exam_manually_match
                                      where device_id = @device_id)) cou");

                return ReplaceParaSymbol(SqlText.ToString());
            }
        }

        public static string GetExistEXAM_CLASSCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select sum(cou)
                            from
                            (
                                (select count(1) as cou from exam_class_item_dict where exam_class_code = @exam_class_code)
                                union all
                                (select count(1) as cou from dept_exam_item_dict where exam_class_code = @exam_class_code)
                                union all
                                (select count(1) as cou from exam_appoints where exam_class = @exam_class_code)
                                union all
                                (select count(1) as cou from exam_master where exam_class = @exam_class_code)
                                union all
                                (select count(1) as cou from exam_manually_match where exam_class = @exam_class_code)
                            )
                            cou");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        public static string GetExistEXAM_ITEMCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select sum(cou)
                                from ((select count(*) as cou
                                        from exam_class_item_dict
                                        where exam_item_code = @exam_item_code)
                                      union all
                                      (select count(*) as cou
                                      from dept_exam_item_dict
                                      where exam_item_code = @exam_item_code)
                                union all
                                (select count(*) as cou
                                from exam_appoints
                                where exam_item = @exam_item_code)
                                union all
                                (select count(*) as cou
                                from exam_master
                                where exam_item = @exam_item_code)) cou");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        /// <summary>
        /// Here the slot order is reversed: "top {0}" is the page size and "top {1}" the number of
        /// users skipped, taken in descending user_id order. For example, {0}=10 and {1}=20 skips
        /// the 20 highest user_ids and returns up to 10 users after them. The inner join drops
        /// users whose department has no dept_dict row.
        /// </summary>
        public static string GetUserTable
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select top {0} users.user_id, users.user_name, dept_dict.dept_name, users.user_status, users.create_date
from users inner join dept_dict on users.user_dept = dept_dict.dept_code where users.user_id <> 'ECG'
and users.user_id not in(select top {1} user_id from users order by user_id desc) order by  user_id desc");

                return SqlText.ToString();
            }
        }

        /// <summary>
        /// Unpaged user list with the same join and the same 'ECG' exclusion as GetUserTable; {0}
        /// adds the id or name filter and must start with "and".
        /// </summary>
        public static string GetUserTableByIdAndName
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select  users.user_id, users.user_name, dept_dict.dept_name, users.user_status, users.create_date
from users inner join dept_dict on users.user_dept = dept_dict.dept_code where users.user_id <> 'ECG' {0}");

                return SqlText.ToString();
            }
        }

        /// <summary>
        /// Counts the user rows GetUserTableByIdAndName returns when no filter is given, so it also
        /// skips 'ECG' and users without a dept_dict match.
        /// </summary>
        public static string GetUserTableCount
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*)
from users inner join dept_dict on users.user_dept = dept_dict.dept_code where users.user_id <> 'ECG'");

                return SqlText.ToString();
            }
        }

        /// <summary>
        /// The WHERE test on role_of_user.class_id leaves only users holding class '8', '9' or
        /// '10'. distinct collapses a user who holds more than one of them into a single row.
        /// </summary>
        public static string GetUserTableByLoacal
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select distinct users.user_id, users.user_name, dept_dict.dept_name, users.user_status, users.create_date
                             from users inner join dept_dict on users.user_dept = dept_dict.dept_code 
                             left join  role_of_user on role_of_user.user_id=users.user_id
                             where (role_of_user.class_id ='8' or role_of_user.class_id ='9' or role_of_user.class_id ='10')  and users.user_id <> 'ECG'");

                return SqlText.ToString();
            }
        }

        /// <summary>
        /// The left join returns the user even when the department code has no dept_dict row, with
        /// dept_name NULL. The row also carries the public_key and private_key columns.
        /// </summary>
        public static string GetUserTableByUserID
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select users.user_id, users.user_name, dept_dict.dept_name, 
      users.user_status, users.create_date,users.public_key,users.private_key
from users left join
      dept_dict on users.user_dept = dept_dict.dept_code
where (users.user_id = @user_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }
        }

        /// <summary>
        /// Counts users with the given name; a result above zero means the name is already in use.
        /// </summary>
        public static string GetUserTableByUserName
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select count(*) from users where user_name=@user_name");

                return ReplaceParaSymbol(SqlText.ToString());
            }
        }

        /// <summary>
        /// The insert supplies seven columns in the same order as the seven @ values.
        /// </summary>
        public static string InsertUser
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"insert into users
                    (user_id, user_pwd, user_name, user_dept, user_status, create_date,ELECTRONIC_SIGNATURE)
                    values (@user_id,@user_pwd,@user_name,@user_dept,@user_status,@create_date,@ELECTRONIC_SIGNATURE)");
                // StringBuilder.Replace changes every occurrence of "@create_date", but the column
                // list contains create_date without '@', so only the value token is rewritten.
                // This runs while the literal token is still present, before ReplaceParaSymbol
                // handles the text.
                SqlText = SqlText.Replace("@create_date", FormatDateForOracle("@create_date"));
                return ReplaceParaSymbol(SqlText.ToString());
            }
            
        }

        public static string UpdateUserByUserID
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"update users
                            set PUBLIC_KEY = @public_key, PRIVATE_KEY = @private_key
                            where (user_id = @user_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }
            
        }

        /// <summary>
        /// Updates the profile fields but leaves user_pwd as it is; UpdateUserAll is the form that
        /// also sets the password.
        /// </summary>
        public static string UpdateUser
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"update users
                            set user_name = @user_name, user_dept = @user_dept, 
                            user_status = @user_status,
                            ELECTRONIC_SIGNATURE= @ELECTRONIC_SIGNATURE
                            where (user_id = @user_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        public static string UpdateUserAll
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"update users
                            set user_name = @user_name, user_pwd = @user_pwd, 
                            user_dept = @user_dept, user_status = @user_status,
                            ELECTRONIC_SIGNATURE=@ELECTRONIC_SIGNATURE
                            where (user_id = @user_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }
            
        }

        /// <summary>
        /// Inner joins drop any extra right whose user, right_detail entry or right_class entry is
        /// missing. is_allow is returned with each right.
        /// </summary>
        public static string GetAddedRightByUserID
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select added_right_of_user.user_id, users.user_name, 
                                  right_class.class_name, right_detail.right_name, 
                                  added_right_of_user.is_allow, added_right_of_user.right_id
                            from added_right_of_user inner join users on added_right_of_user.user_id = users.user_id 
                                  inner join  right_detail on added_right_of_user.right_id = right_detail.right_id inner join
                                  right_class on right_detail.class_id = right_class.class_id
                            where (added_right_of_user.user_id = @user_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        public static string GetAddedRightByUserIdAndRightId
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select added_right_of_user.user_id, users.user_name, 
                                  right_class.class_name, right_detail.right_name, 
                                  added_right_of_user.is_allow, added_right_of_user.right_id
                            from added_right_of_user inner join
                                  users on added_right_of_user.user_id = users.user_id inner join
                                  right_detail on 
                                  added_right_of_user.right_id = right_detail.right_id inner join
                                  right_class on right_detail.class_id = right_class.class_id
                            where (added_right_of_user.user_id = @user_id) and 
                                  (added_right_of_user.right_id = @right_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }
            
        }

        /// <summary>
        /// The whole added_right_of_user table, with user, right and class names joined in; rows
        /// lacking a matching user, right or class are left out by the inner joins.
        /// </summary>
        public static string GetAddedRightTable
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select added_right_of_user.user_id, users.user_name, 
                                  right_class.class_name, right_detail.right_name, 
                                  added_right_of_user.is_allow, added_right_of_user.right_id
                            from added_right_of_user inner join
                                  users on added_right_of_user.user_id = users.user_id inner join
                                  right_detail on 
                                  added_right_of_user.right_id = right_detail.right_id inner join
                                  right_class on right_detail.class_id = right_class.class_id");

                return ReplaceParaSymbol(SqlText.ToString());
            }
        }

        /// <summary>
        /// Adds one explicit right for a user, with is_allow stored next to the (user_id, right_id)
        /// pair.
        /// </summary>
        public static string InsertAddedRightOfUserTable
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"insert into added_right_of_user (user_id, right_id, is_allow)
                        values (@user_id,@right_id,@is_allow); ");

                return ReplaceParaSymbol(SqlText.ToString());
            }
            
        }

        /// <summary>
        /// Both user_id and right_id must match, so other rights of the same user are kept.
        /// </summary>
        public static string DeleteAddedRightOfUserTable
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"delete from added_right_of_user
                                where (user_id = @user_id) and (right_id = @right_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }
            
        }

        /// <summary>
        /// All role classes in the database's natural order; GetRoleClassTableDesc returns the same
        /// data sorted by class_id descending.
        /// </summary>
        public static string GetRoleClassTable
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select class_id, class_name, is_valid, description from role_class");

                return ReplaceParaSymbol(SqlText.ToString());
            }
          
        }

        /// <summary>
        /// Same rows as GetRoleClassTable with the column order changed, sorted so the highest
        /// class_id comes first.
        /// </summary>
        public static string GetRoleClassTableDesc
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select class_id, class_name, description, is_valid
                            from role_class
                            order by class_id desc");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        public static string GetRoleClassTableByClassID
        {
            get
            {
                StringBuilder SqlText = new StringBuilder();
                SqlText.Append(@"select class_id, class_name, description, is_valid
                            from role_class
                            where (class_id = @class_id)");

                return ReplaceParaSymbol(SqlText.ToString());
            }

        }

        /// <summary>
        /// Returns distinct valid roles (is_valid=1) that hold at least one right whose
        /// RIGHT_DETAIL class_id is 3. The first column is RIGHT_DETAIL's class_id, so it is always
        /// 3, and the role's name is paired with it. The text has no parameters and is returned
        /// without ReplaceParaSymbol.
        /// </summary>
        public static string GetRoleNameForDiagoseRight
        {
            get
            {
                string sql = @"select distinct c.class_id , b.class_name  from RIGHT_OF_ROLE a inner join 
                  ROLE_CLASS    b on a.role_class_id=b.class_id     inner join
                  RIGHT_DETAIL  c on a.right_id=c.right_id
                  where  b.is_valid=1 and c.class_id=3";
                return sql;
            }
        }
    }
}
