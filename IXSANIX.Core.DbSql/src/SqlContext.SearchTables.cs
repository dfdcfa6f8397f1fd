/*
 * Provides SQL text for the registration, pending-request, examined, retrieval and patient-history
 * lists as static read-only properties of the partial SqlContext class, and each getter rebuilds
 * its string on every read. Many templates contain numbered {n} slots for name lists, extra WHERE
 * fragments and row counts, which must be filled before the text is run. Named parameters such as
 * @exam_id, @examid and @patient_id are left in the text for binding. Paged lists come in parallel
 * forms: the _S templates use TOP and CONVERT, the _O templates use rownum and To_Char, and the
 * rest use LIMIT and ||. Most getters pass their text through ReplaceParaSymbol, while
 * GetPatientInfoAndExamTable picks its text by DataBaseType.
 */
using System.Linq;
using System.Text;

namespace IXSANIX.Core.DbSql
{
    public partial class SqlContext
    {
        /// <summary>
        /// 获取注册表中登记的数据
        /// </summary> 
        public static string GetRegistedExamTableFromNet_P
        {
            get
            {
                // A new StringBuilder is created on each read, so every access rebuilds the text
                // and no buffer is shared between callers.
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Selects registered exams (result_status '1'), newest order_date_time first.
                // patient_info is matched in the WHERE clause, and the two department dictionaries
                // use outer joins so a missing code does not drop the exam. {1} takes an extra
                // filter fragment after the fixed conditions, and {0} takes the row limit; for
                // example, {0}=50 returns at most the 50 latest orders. Replace(patient_name,'^','
                // ') shows 'A^B' as 'A B'.
                sqlStringB.Append(@"select exam_master.exam_id, patient_info.patient_id, Replace(patient_name,'^',' ') AS patient_name ,
								sex,date_of_birth,age, age_unit,
								 req_dept_dict.dept_name as req_dept_name, performed_by,appoint_id,order_date_time, 
								exam_class, exam_item,exam_master.unit, 
								exam_master.mailing_address, exam_master.zip_code, exam_master.phone_number, 
								body_height, body_height_unit, body_weight, body_weight_unit, 
								systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
								clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
								visit_id, ward_no, sickbed_no, req_date_time,  
								req_physician, req_memo, device_id,
								clin_diag, result_status, custom_1, 
								custom_2, medicine_history, patient_statement, disease_history, 
								regist_user_id,  pacemake, print_status, doctor_advice,
							    queue_serial_number, call_status, consultation_status, file_guid ,SEVERITY,Priority,Doctor_Advice 
                                from exam_master left outer join DEPT_DICT on DEPT_DICT.DEPT_CODE= exam_master.performed_by 
                                left outer join req_dept_dict on req_dept_dict.dept_code = req_dept , patient_info 
                                where (exam_master.result_status = '1') and (patient_info.patient_id = exam_master.patient_id)
                                {1}
                                order by order_date_time desc limit {0}; ");

                // The text goes through ReplaceParaSymbol before it is returned. The retrieval
                // templates, GetExamedTableByExamID and GetExamInfoByPatientID skip this step and
                // return their text exactly as written.
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }
        public static string GetViewPatientinfoExammasterByExamId
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Loads one exam and its patient by @exam_id. users is joined twice under
                // different aliases: u1 on reporter gives reporterName, and u2 on TECHNICIAN gives
                // examDoctor, so swapping the aliases swaps the two names. sex_dict supplies
                // sex_name. Because these are left joins, a missing user or dictionary row leaves
                // that name null and keeps the exam.
                sqlStringB.Append(@"select exam_id,sex_name,exam_date_time,u2.user_name as examDoctor,u1.user_name as reporterName,req.dept_name as req_dept,result_status,patient_statement,medicine_history,performed_by,appoint_id,REPORTER,TECHNICIAN,pacemake,order_date_time,consultation_status,call_status,queue_serial_number,regist_user_id,disease_history,custom_2,custom_1,clin_diag,
device_id,req_memo,req_physician,req_date_time,currency_unit,fee,sickbed_no,ward_no,visit_id,patient_source,relevant_diag,relevant_lab_test,
phys_sign,clin_symp,exam_reason,pressure_unit,diastolic_pressure,systolic_pressure,body_weight_unit,body_weight,body_height_unit,body_height,
age_unit,age,p.phone_number,p.zip_code,p.mailing_address,p.unit,race,date_of_birth,sex,patient_name,p.patient_id,exam_item,exam_class,priority ,doctor_advice ,record_guid  from exam_master e 
left join REQ_DEPT_DICT req on req.DEPT_CODE=e.REQ_DEPT left join users as u1 on u1.user_id=e.reporter left join users as u2 on u2.user_id=e.TECHNICIAN,patient_info  p 
 left join sex_dict on p.sex=sex_dict.sex_flag where e.patient_id=p.patient_id and exam_id=@exam_id");

                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }

        /// <summary>
        /// 获取分配配置中登记表中的数据
        /// </summary>
        public static string GetAssignRegisted
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // There is no WHERE clause, so every row of VIEW_REGISTED_EXAM is returned and the
                // view alone decides which rows appear.
                sqlStringB.Append(@"select appoint_id, exam_id, patient_id, visit_id, patient_source_name, 
                          Replace(patient_name,'^',' ') AS patient_name , sex, age, age_unit, dept_name, exam_class_name, 
                          exam_item_name, req_dept_name, req_physician, order_date_time
                          from VIEW_REGISTED_EXAM");
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }
        /// <summary>
        /// 根据检查号获取注册表中相应的数据
        /// </summary>
        public static string GetRegistedTableByExamID
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Uses the same view as GetAssignRegisted, narrowed to one exam through @examid.
                // This spelling differs from the @exam_id used in
                // GetViewPatientinfoExammasterByExamId, so each template must be bound with its
                // own parameter name.
                sqlStringB.Append(@"select age, age_unit, appoint_id, dept_name, exam_class_name, exam_id, 
                            exam_item_name, patient_id, Replace(patient_name,'^',' ') AS patient_name , patient_source_name, order_date_time,
                            req_dept_name, req_physician, sex, visit_id from VIEW_REGISTED_EXAM where (exam_id = @examid)");

                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }

        /// <summary>
        /// History表中Patient_Id查询相应Patient的历史记录状态
        /// </summary>
        public static string GetHistoryDataByPatient_ID
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Lists a patient's exams bound by @patient_id, limited to result_status '2', '3',
                // '6' or '7' and exam_item '1'. A row whose result_status is null fails the IN
                // test and is left out.
                sqlStringB.Append(@"select  consultation_status, 
                             exam_date_time, exam_id, patient_id, Replace(patient_name,'^',' ') AS patient_name 
                            from view_patinfo_exammaster_exam where (patient_id = @patient_id) and (result_status in ('2','3','6','7')) and (exam_item = '1')");

                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }


        /// <summary>
        /// 获得待检列表
        /// </summary>
        public static string GetRequestTable
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Pending-request page in LIMIT syntax. The inner query returns the ids of the
                // first {4} matches, and the outer query excludes them and takes up to {5} rows.
                // For example, {4}=20 and {5}=10 skip 20 matches and return the next 10. {0} and
                // {1} are the dept_name and Exam_Item_Name lists, {2} is an extra filter, and {3}
                // is a fragment placed before each limit. Each slot appears in both queries with
                // one value, so both queries select by the same rules. fee and age are joined to
                // their units for display, while fee1 and age1 keep the raw values.
                sqlStringB.Append(@"select DOCTOR_ADVICE,fee||CURRENCY_UNIT_NAME as fee,fee as fee1,CURRENCY_UNIT_NAME,priority_code,priority_name,appoint_id, patient_id, visit_id, 
patient_source_name, Replace(patient_name,'^',' ') AS patient_name , sex, age||age_unit as age,age as age1,age_unit, dept_name, 
exam_item_name, req_dept_name, req_physician, req_date_time, 
exam_class_name from VIEW_REQUESTED_EXAM where dept_name in ({0}) and 
Exam_Item_Name in ({1}) {2}  and id not in(select id from 
VIEW_REQUESTED_EXAM where dept_name in ({0}) and 
Exam_Item_Name in ({1}) {2} {3} limit {4}) {3} limit {5}");


                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }
        public static string GetRequestTable_S
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // SQL Server form of GetRequestTable. TOP {5} and TOP {4} replace the two LIMIT
                // clauses, and CONVERT(varchar(11),...) turns fee and age into text before + joins
                // them to their unit names. The slot numbers have the same roles as in
                // GetRequestTable, so one argument list fits either form.
                sqlStringB.Append(@"select top {5} DOCTOR_ADVICE,convert(varchar(11),fee)+CURRENCY_UNIT_NAME as fee,CURRENCY_UNIT_NAME,fee as fee1,priority_code,priority_name,appoint_id, patient_id, visit_id, 
patient_source_name, Replace(patient_name,'^',' ') AS patient_name , sex,convert(varchar(11),age)+ age_unit as age,age_unit,age as age1, dept_name, 
exam_item_name, req_dept_name, req_physician, req_date_time, 
exam_class_name from VIEW_REQUESTED_EXAM where dept_name in ({0}) and 
Exam_Item_Name in ({1}) {2}  and id not in(select top {4} id from 
VIEW_REQUESTED_EXAM where dept_name in ({0}) and 
Exam_Item_Name in ({1}) {2} {3}) {3}");


                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }
        public static string GetRequestTable_O
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Oracle form. rownum<={4} and rownum<={5} are conditions inside the WHERE
                // clauses, and To_Char with || builds the fee and age texts. Unlike the other two
                // forms, it returns no fee1, age1, CURRENCY_UNIT_NAME or age_unit columns, so code
                // reading those columns by name cannot rely on them here.
                sqlStringB.Append(@"select DOCTOR_ADVICE,To_Char(fee) || CURRENCY_UNIT_NAME as fee,priority_code,priority_name,appoint_id, patient_id, visit_id, 
patient_source_name, Replace(patient_name,'^',' ') AS patient_name , sex,To_Char(age) || age_unit as age, dept_name, 
exam_item_name, req_dept_name, req_physician, req_date_time, 
exam_class_name from VIEW_REQUESTED_EXAM where dept_name in ({0}) and 
Exam_Item_Name in ({1}) {2}  and id not in(select id from 
VIEW_REQUESTED_EXAM where dept_name in ({0}) and 
Exam_Item_Name in ({1}) {2} {3} and rownum<={4}) {3} and rownum<={5}");


                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }

        public static string RequestTableCount
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Counts pending requests with {0}, {1} and {2} in the same roles as in the list
                // templates. Given the same values, the count and the pages cover the same rows.
                sqlStringB.Append(@"select count(*)
                          from VIEW_REQUESTED_EXAM
                          where dept_name in ({0}) and 
                          Exam_Item_Name in ({1}) {2}");
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }

        public static string RequestTableCount2
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // 1=1 is always true, so {0} can be empty, which counts every row of
                // VIEW_REQUESTED_EXAM, or can be a fragment that begins with AND.
                sqlStringB.Append(@"select count(*)
                          from VIEW_REQUESTED_EXAM
                          where 1=1 {0}");
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }

        //获得已检列表
        public static string GetExamedTable_S
        {
            // Examined list in SQL Server syntax. The inner TOP ({1}) query chooses the exam_ids
            // to skip using {2}, {3} and {6}. The outer query takes TOP {0} of the remaining rows
            // using {4}, {5} and {7}. The inner and outer filters are separate slots, so the
            // skipped ids match the listed rows only when the caller passes matching values. With
            // {1}=0, the inner set is empty, NOT IN excludes nothing, and the first page is
            // returned.
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // measure joins heart_rate, the durations, the intervals and the axes into one
                // text with unit labels. Under SQL Server's default null handling, + makes the
                // whole measure null if any part is null. Each CASE replaces a null status name
                // with the dictionary name for code 'UNDELIVERIED', 'UNUPLOADED', 'UNEXPORTED' or
                // 'UNPRINTED', read by a scalar subquery.
                sqlStringB.Append(@"select top {0} REPORT_DATE_TIME,PERFORMED_BY,result_status,disable_user_name,DISABLE_DATE_TIME,reason,exam_item,'HR:'+CONVERT(varchar,heart_rate)+'bmp  P:'+CONVERT(varchar,P_DURATION)+'ms  PR:'+CONVERT(varchar,PR_INTERVAL)
+'ms  QRS:'+CONVERT(varchar,QRS_DURATION)+'ms  QT/QTC:'+CONVERT(varchar,QT_INTERVAL)+'/'+CONVERT(varchar,QTc_INTERVAL)
+'ms  P/QRS/T:'+CONVERT(varchar,P_AXIS)+'/'+CONVERT(varchar,QRS_AXIS)+'/'+CONVERT(varchar,T_AXIS)+'deg' as measure
,priority_code,priority_name,appoint_id,diag_result, exam_id, patient_id, visit_id, patient_source_name, sickbed_no, 
patient_name , sex_name,case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name
     ,case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name
     ,case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name
      ,case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name,
convert(varchar(11),age)+ age_unit_name as age,age as age1,age_unit_name, dept_name, exam_class_name, exam_item_name, req_dept_name, req_physician,
                             exam_date_time, device_name,TECHNICIAN_NAME,REPORTER_NAME,exam_result_status_name,
                            cast(fee as nvarchar(20))+currency_unit_name fee,fee as fee1,currency_unit_name, doctor_advice, severity_name , change_status_name ,CUSTOM_1 ,CUSTOM_2
                            from VIEW_PATINFO_EXAMMASTER_EXAM 
 where  (exam_id not in (select top ({1}) exam_id
                            from VIEW_PATINFO_EXAMMASTER_EXAM where 1=1 and (Exam_Item_Name in ({2})) {3} {6})) and 
                            1=1 and (Exam_Item_Name in ({4})) {5} {7}");
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }
        public static string GetExamedTable_O
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Oracle form with the same slots. rownum<={1} limits the inner exam_id list,
                // which is wrapped in one more select, and rownum<={0} limits the outer rows. {6}
                // and {7} follow the rownum conditions. Oracle's || treats a null part as empty,
                // so a missing measurement leaves a gap in measure rather than making it null.
                sqlStringB.Append(@"select REPORT_DATE_TIME,PERFORMED_BY,result_status,exam_result_status_name,disable_user_name,DISABLE_DATE_TIME,reason,exam_item,'HR:'||to_char(heart_rate)||'bmp  P:'||to_char(P_DURATION)||'ms  PR:'||to_char(PR_INTERVAL)
||'ms  QRS:'||to_char(QRS_DURATION)||'ms  QT/QTC:'||to_char(QT_INTERVAL)||'/'||to_char(QTc_INTERVAL)
||'ms  P/QRS/T:'||to_char(P_AXIS)||'/'||to_char(QRS_AXIS)||'/'||to_char(T_AXIS)||'deg' as measure
,priority_code,priority_name,appoint_id,diag_result, exam_id, patient_id, visit_id, patient_source_name,  sickbed_no,TECHNICIAN_NAME,REPORTER_NAME,
case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name
     ,case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name
     ,case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name
      ,case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name,
                            Replace(patient_name,'^',' ') AS patient_name , sex_name, to_char(age) || age_unit_name as age, dept_name, exam_class_name, exam_item_name, req_dept_name, req_physician,
                             exam_date_time, device_name,to_char(fee)|| currency_unit_name  fee , doctor_advice, severity_name , change_status_name,CUSTOM_1 ,CUSTOM_2
                            from VIEW_PATINFO_EXAMMASTER_EXAM where  (exam_id not in (select exam_id from (select exam_id
                            from VIEW_PATINFO_EXAMMASTER_EXAM where 1=1 and (exam_item_name in ({2})) {3}  and rownum<={1} {6}))) and 
                            1=1 and (exam_item_name in ({4})) {5} and rownum<={0} {7}");
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }
        public static string GetExamedTable_P
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // LIMIT form with the same slot roles: {1} limits the inner exam_ids that are
                // skipped, and {0} limits the outer rows. This form returns no measure, disable or
                // reason columns.
                sqlStringB.Append(@"select REPORT_DATE_TIME,EXAM_ITEM,PERFORMED_BY,result_status,priority_code,priority_name,appoint_id,diag_result, exam_id, patient_id, visit_id, patient_source_name,sickbed_no,
 patient_name , sex_name, age||age_unit_name as age,age as age1,age_unit_name, dept_name, exam_class_name, exam_item_name, req_dept_name, req_physician,   
  exam_result_status_name,exam_date_time, device_name,TECHNICIAN_NAME,REPORTER_NAME
 , fee||currency_unit_name as fee,fee as fee1,currency_unit_name, doctor_advice, severity_name,
case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name
     ,case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name
     ,case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name
      ,case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name ,change_status_name , CUSTOM_1 ,CUSTOM_2
   from VIEW_PATINFO_EXAMMASTER_EXAM  where  (exam_id not in (select  exam_id
     from VIEW_PATINFO_EXAMMASTER_EXAM where 1=1 and (exam_item_name in ({2})) {3} {6} limit {1})) and 
     1=1 and (exam_item_name in ({4})) {5} {7} limit {0}");
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }

        public static string GetExamedTableCount
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Counts examined rows with {0} as the item list and {1} as an extra filter. These
                // are the same roles as slots {4} and {5} in the outer examined queries.
                sqlStringB.Append(@"select count (*) from  VIEW_PATINFO_EXAMMASTER_EXAM
                            where 1=1 and (exam_item_name in ({0})) {1}  ");
                return ReplaceParaSymbol(sqlStringB.ToString());
            }
        }

        /// <summary>
        /// 根据检查号获取检查表中相应的数据
        /// </summary>
        public static string GetExamedTableByExamID
        {
            get
            {
                // Returns every exam_master column for one exam through @examid, as a fixed
                // literal.
                return "select * from exam_master where exam_id=@examid";
            }
        }

        /// <summary>
        /// 获取登记界面中添加一个病人和添加该病人的检查
        /// </summary>
        public static string GetPatientInfoAndExamTable
        {
            get
            {
                // DataBaseType must equal "oracle" exactly in lowercase to get the first text. Any
                // other value, including "Oracle" or null, falls to the default text.
                switch (DataBaseType)
                {
                    case "oracle":
                        // 1!=1 is never true, so running either text returns no rows, only the
                        // column layout of these joined tables. In the verbatim string the doubled
                        // quotes produce "QTc_INTERVAL", a quoted identifier that Oracle matches
                        // case-sensitively.
                        return @"SELECT appoint_id, exam_id, performed_by, exam_class, exam_item, patient_info.patient_id, Replace(patient_name,'^',' ') AS patient_name , 
sex, date_of_birth, race, patient_info.unit, patient_info.mailing_address, age,age_unit_name as age_unit,
       patient_info.zip_code, patient_info.phone_number, item_status, 
       body_height, body_height_unit, body_weight, body_weight_unit, 
       systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
       clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
       visit_id, ward_no, sickbed_no, req_date_time,  req_dept_dict.dept_name as req_dept_name, 
       req_physician, req_memo, device_id, exam_date_time, technician, 
       report_date_time, reporter, clin_diag, result_status, custom_1, 
       custom_2, medicine_history, patient_statement, disease_history, 
       regist_user_id, order_date_time, severity, pacemake, print_status, 
       diag_result, queue_serial_number, call_status, consultation_status, 
       upload_status, export_status, heart_rate, p_duration, pr_interval, 
       qrs_duration, qt_interval, ""QTc_INTERVAL"", p_axis, qrs_axis, t_axis, 
       file_guid,priority, fee, currency_unit, consultation_purpose, req_consultation_physician,
        req_consultation_date_time, record_guid,DOCTOR_ADVICE,REASON_STATEMENTS
  FROM exam_master left outer join req_dept_dict on req_dept_dict.dept_code = req_dept ,
        patient_info,age_unit_dict where 1!=1";
                    default: 
                        // Has the same columns as the Oracle text, plus exam_master.req_dept as
                        // the first column, and uses unquoted qtc_interval. The two branches
                        // therefore differ in column count.
                        return @"SELECT exam_master.req_dept,appoint_id, exam_id, performed_by, exam_class, exam_item, patient_info.patient_id, Replace(patient_name,'^',' ') AS patient_name , 
sex, date_of_birth, race, patient_info.unit, patient_info.mailing_address, age,age_unit_name as age_unit,
       patient_info.zip_code, patient_info.phone_number, item_status, 
       body_height, body_height_unit, body_weight, body_weight_unit, 
       systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
       clin_symp, phys_sign, relevant_lab_test, relevant_diag, patient_source, 
       visit_id, ward_no, sickbed_no, req_date_time,  req_dept_dict.dept_name as req_dept_name, 
       req_physician, req_memo, device_id, exam_date_time, technician, 
       report_date_time, reporter, clin_diag, result_status, custom_1, 
       custom_2, medicine_history, patient_statement, disease_history, 
       regist_user_id, order_date_time, severity, pacemake, print_status, 
       diag_result, queue_serial_number, call_status, consultation_status, 
       upload_status, export_status, heart_rate, p_duration, pr_interval, 
       qrs_duration, qt_interval, qtc_interval, p_axis, qrs_axis, t_axis, 
       file_guid,priority, fee, currency_unit, consultation_purpose, req_consultation_physician,
        req_consultation_date_time, record_guid,DOCTOR_ADVICE,REASON_STATEMENTS 
  FROM exam_master left outer join req_dept_dict on req_dept_dict.dept_code = req_dept ,
        patient_info,age_unit_dict where 1!=1";
                }
            }
        }

        public static string GetRetrieveTable_S
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Retrieval page in SQL Server syntax, filtered by dept_name ({2}),
                // Exam_Class_Name ({3}), exam_result_status_name ({4}) and an extra fragment
                // ({5}). The skipped ids are the first {1} by exam_id descending, and TOP ({0})
                // takes the next rows in the same order. For example, {1}=40 and {0}=20 give rows
                // 41 to 60 of the newest-first list.
                sqlStringB.Append(@"select top ({0}) appoint_id, exam_id, patient_id, visit_id, patient_source_name, Replace(patient_name,'^',' ') AS patient_name , 
                             sex_name, age, age_unit_name, dept_name,device_name, exam_class_name, exam_item_name, 
                             technician, exam_date_time, req_dept_name, req_physician, req_date_time, order_date_time, reporter, 
                             report_date_time, exam_result_status_name, severity_name, diag_result from VIEW_EXAM_RETRIEVE
                             where (exam_id not in(select top ({1}) exam_id
                             from VIEW_EXAM_RETRIEVE where (dept_name in ({2})) and 
                             (Exam_Class_Name in ({3})) and (exam_result_status_name in ({4})) {5} order by exam_id desc)) and (dept_name in ({2})) and 
                             (Exam_Class_Name in ({3})) and (exam_result_status_name in ({4})) {5} order by exam_id desc");

                return sqlStringB.ToString();
            }
        }

        public static string GetRetrieveTable_O
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                sqlStringB.Append(@"");
                return sqlStringB.ToString();
            }
        }

        public static string GetRetrieveTable_P
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // LIMIT form. It filters by device_name in {2} instead of dept_name, and the inner
                // skip list is ordered by exam_id ascending. {5} is placed only in the inner query
                // and {6} only in the outer one, so both slots must be supplied.
                sqlStringB.Append(@"select appoint_id, exam_id, patient_id, visit_id, patient_source_name, Replace(patient_name,'^',' ') AS patient_name , 
                        sex_name, age, age_unit_name, dept_name,device_name, exam_class_name, exam_item_name, 
                        technician, exam_date_time, req_dept_name, req_physician, req_date_time, order_date_time, reporter, 
                        report_date_time, exam_result_status_name, severity_name, diag_result from VIEW_EXAM_RETRIEVE
                        where (exam_id not in(select  exam_id
                         from VIEW_EXAM_RETRIEVE where (device_name in ({2})) and (Exam_Class_Name in ({3})) and
                         (exam_result_status_name in ({4})) {5} order by exam_id limit {1})) and (device_name in ({2})) and 
                         (Exam_Class_Name in ({3})) and (exam_result_status_name in ({4})){6} limit {0}");

                return sqlStringB.ToString();
            }
        }

        public static string GetRetrieveTable2_S
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Starts the page at a boundary id instead of excluding a list. max takes the
                // largest of the first {1} ids in ascending order, and the outer query keeps ids
                // at or above it, up to TOP ({0}). With matching ids 1 to 100, {1}=20 and {0}=10
                // return 20 to 29, so the boundary row is included. With {1}=0, max is null,
                // nothing compares >= null, and no rows are returned. u1 gives the reporter's
                // user_name and u2 gives technician_name.
                sqlStringB.Append(@"select top ({0}) VIEW_EXAM_RETRIEVE.appoint_id, VIEW_EXAM_RETRIEVE.exam_id,
                         VIEW_EXAM_RETRIEVE.patient_id, VIEW_EXAM_RETRIEVE.visit_id, VIEW_EXAM_RETRIEVE.patient_source_name, 
                         Replace(VIEW_EXAM_RETRIEVE.patient_name,'^',' ') AS patient_name , VIEW_EXAM_RETRIEVE.sex_name, VIEW_EXAM_RETRIEVE.age, VIEW_EXAM_RETRIEVE.age_unit_name, 
                         VIEW_EXAM_RETRIEVE.dept_name,VIEW_EXAM_RETRIEVE.device_name, VIEW_EXAM_RETRIEVE.exam_class_name, 
                         VIEW_EXAM_RETRIEVE.exam_item_name, VIEW_EXAM_RETRIEVE.technician,VIEW_EXAM_RETRIEVE. exam_date_time,
                         VIEW_EXAM_RETRIEVE.req_dept_name, VIEW_EXAM_RETRIEVE.req_physician, VIEW_EXAM_RETRIEVE.req_date_time,
                         VIEW_EXAM_RETRIEVE.order_date_time, VIEW_EXAM_RETRIEVE.reporter, VIEW_EXAM_RETRIEVE.report_date_time, 
                         VIEW_EXAM_RETRIEVE.exam_result_status_name, VIEW_EXAM_RETRIEVE.severity_name, VIEW_EXAM_RETRIEVE.diag_result,
                         VIEW_EXAM_RETRIEVE.print_name,u1.user_name,u2.user_name as technician_name,consultation 
                        from VIEW_EXAM_RETRIEVE left join
                        users u1 on VIEW_EXAM_RETRIEVE.reporter = u1.user_id left join
                        users u2 on VIEW_EXAM_RETRIEVE.technician = u2.user_id
                        where	(VIEW_EXAM_RETRIEVE.exam_id >=(select max(exam_id) from (select top ({1}) exam_id
                        from VIEW_EXAM_RETRIEVE where (device_name in ({2})) and 
                        (Exam_Item_Name in ({3})) and (exam_result_status_name in ({4})){5} order by exam_id )as t ))
                         and (VIEW_EXAM_RETRIEVE.device_name in ({2})) and (VIEW_EXAM_RETRIEVE.Exam_Item_Name in ({3})) 
                         and (VIEW_EXAM_RETRIEVE.exam_result_status_name in ({4})){5} order by VIEW_EXAM_RETRIEVE.exam_id");
                return sqlStringB.ToString();
            }
        }

        public static string GetRetrieveTable2_O
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // Oracle assigns rownum before ORDER BY at the same query level. The id list is
                // therefore sorted in its own subquery before rownum<={1} picks the first ids, and
                // the sorted outer select is wrapped again before rownum<={0} limits the page.
                sqlStringB.Append(@"select * from (select VIEW_EXAM_RETRIEVE.appoint_id, VIEW_EXAM_RETRIEVE.exam_id,
                         VIEW_EXAM_RETRIEVE.patient_id, VIEW_EXAM_RETRIEVE.visit_id, VIEW_EXAM_RETRIEVE.patient_source_name, 
                         Replace(VIEW_EXAM_RETRIEVE.patient_name,'^',' ') AS patient_name 
, VIEW_EXAM_RETRIEVE.sex_name, VIEW_EXAM_RETRIEVE.age, VIEW_EXAM_RETRIEVE.age_unit_name, 
                         VIEW_EXAM_RETRIEVE.dept_name,VIEW_EXAM_RETRIEVE.device_name, VIEW_EXAM_RETRIEVE.exam_class_name, 
                         VIEW_EXAM_RETRIEVE.exam_item_name, VIEW_EXAM_RETRIEVE.technician,VIEW_EXAM_RETRIEVE. exam_date_time,
                         VIEW_EXAM_RETRIEVE.req_dept_name, VIEW_EXAM_RETRIEVE.req_physician, VIEW_EXAM_RETRIEVE.req_date_time,
                         VIEW_EXAM_RETRIEVE.order_date_time, VIEW_EXAM_RETRIEVE.reporter, VIEW_EXAM_RETRIEVE.report_date_time, 
                         VIEW_EXAM_RETRIEVE.exam_result_status_name, VIEW_EXAM_RETRIEVE.severity_name, VIEW_EXAM_RETRIEVE.diag_result,
                         VIEW_EXAM_RETRIEVE.print_name,u1.user_name,u2.user_name as technician_name,consultation 
                        from VIEW_EXAM_RETRIEVE left join
                        users u1 on VIEW_EXAM_RETRIEVE.reporter = u1.user_id left join
                        users u2 on VIEW_EXAM_RETRIEVE.technician = u2.user_id
                        where (VIEW_EXAM_RETRIEVE.exam_id >=(select max(exam_id) from (select exam_id
                        from (select exam_id
                        from VIEW_EXAM_RETRIEVE where (device_name in ({2})) and 
                        (Exam_Item_Name in ({3})) and (exam_result_status_name in ({4})){5} order by exam_id ) where rownum<={1}) t ))
                         and (VIEW_EXAM_RETRIEVE.device_name in ({2})) and (VIEW_EXAM_RETRIEVE.Exam_Item_Name in ({3})) 
                         and (VIEW_EXAM_RETRIEVE.exam_result_status_name in ({4})){5} order by VIEW_EXAM_RETRIEVE.exam_id) where rownum<={0}");

                return sqlStringB.ToString();
            }
        }

        /// <summary>
        /// 根据病人ID获取检查信息
        /// </summary>
        public static string GetExamInfoByPatientID
        {
            get
            {
                System.Text.StringBuilder sqlStringB = new System.Text.StringBuilder();
                // The inner derived table applies {0} to view_patinfo_exammaster_exam and computes
                // the display columns. The outer query drops result_status '0' and '1' and then
                // applies {1}, which can refer to the computed names. A null result_status also
                // fails the != tests. Here fee1 and age1 are the joined texts while fee and age
                // stay raw, the reverse of the request and examined lists.
                sqlStringB.Append(@"select change_status_name,PERFORMED_BY,Replace(patient_name,'^',' ') AS patient_name 
,patient_id,report_date_time,filedelivery_name,disable_date_time,disable_user_name,reason,fee,fee1,age1,age_unit_name
,DOCTOR_ADVICE, patient_source_name,severity_name,age, priority_code,priority_name,exam_date_time,diag_result,
        req_dept_name,sickbed_no,visit_id,req_physician,CURRENCY_UNIT_NAME,
        exam_id,appoint_id,exam_result_status_name,upload_name,export_name,print_name,exam_class_name,exam_item,exam_item_name,dept_name,
        device_name,TECHNICIAN_NAME,result_status,consultation_name,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time, 
        REPORTER_NAME,record_guid ,CUSTOM_1 ,CUSTOM_2 from (select case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name
     ,case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name
     ,case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name
      ,case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name,patient_name,patient_id,report_date_time,disable_date_time,disable_user_name,reason, 
      fee||CURRENCY_UNIT_NAME as fee1,fee,CURRENCY_UNIT_NAME,
DOCTOR_ADVICE, patient_source_name,severity_name,age||age_unit_name as age1,age,age_unit_name, priority_code,priority_name,exam_date_time,diag_result,
        req_dept_name,sickbed_no,visit_id,req_physician,exam_item,change_status_name,age_unit,
        exam_id,appoint_id,exam_result_status_name,exam_class_name,exam_item_name,dept_name,
        device_name,TECHNICIAN_NAME,result_status,consultation_name,consultation_purpose,REQ_CONSULTATION_NAME,req_consultation_date_time, 
        REPORTER_NAME,record_guid,PERFORMED_BY ,CUSTOM_1 ,CUSTOM_2 from view_patinfo_exammaster_exam  where 1=1 {0})
    as t where result_status!='0' and result_status!='1' {1}");
                return sqlStringB.ToString();
            }
        }

    }
}
