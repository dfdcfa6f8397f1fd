/*
 * Supplies the SQL text that the rest of the program runs for several features. These are instant
 * messages and message groups, notification recipients, consultation lists and counts, the case
 * collection with its types and image paths, removing an exam's rows table by table, and lists for
 * terminal and web screens. Every member is a static read-only property whose getter builds its
 * string again on each read, so it holds no state. Statements with named '@' parameters usually
 * pass through ReplaceParaSymbol before they are returned, and date parameters are first wrapped
 * by FormatDateForOracle. Other statements carry composite-format slots such as {0}, which the
 * caller must fill before the text can run. Where DataBaseType is "oracle", inserts take their key
 * from a sequence; every other value leaves the key column out of the insert.
 */
using System;
using System.Linq;
using System.Text;
using IXSANIX.Core.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql
{
    public partial class SqlContext
    {
        #region 即时消息
        //读取即时消息功能
        public static string GetInstantMessageData
        {
            get
            {
                // Constant text with no parameters, so it is returned as is without
                // ReplaceParaSymbol; rows come back sorted by serial_no.
                return "select serial_no, src_user_id, dest_user_id, message_number, message_type, message_content, create_date,Group_ID from message_records order by serial_no";
            }
        }

        /// <summary>
        /// Strict greater-than: a message whose create_date equals the bound value exactly is not
        /// returned, so a caller that passes the time of the last message it saw will not get that
        /// message again.
        /// </summary>
        public static string GetInstantMessageDataByTime
        {
            get
            {
                string sql = @"select serial_no, src_user_id, dest_user_id, message_number,
                                message_type, message_content, create_date,Group_ID
                             from message_records
                            where create_date >@create_date";
                // The search text is the '@'-prefixed token, so the create_date column names in
                // the select list and the where clause are left alone. Only the bound parameter is
                // wrapped. This runs on the raw text before ReplaceParaSymbol sees it.
                sql = sql.Replace("@create_date", FormatDateForOracle("@create_date"));
                // Runs after the date wrapping, so whatever FormatDateForOracle placed around the
                // token is also passed through the parameter-symbol step.
                return ReplaceParaSymbol(sql);
            }
        }

        /// <summary>
        /// Returns every message for one recipient, oldest first. The parameter name is spelled
        /// desination_id, and the caller must bind exactly that name.
        /// </summary>
        public static string GetInstantMessageDataByUserId
        {
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"select serial_no, src_user_id, dest_user_id, message_number,
                                message_type, message_content, create_date,Group_ID  
                            from message_records
                            where dest_user_id =@desination_id
                            ORDER BY create_date,dest_user_id");
                return ReplaceParaSymbol(sb.ToString());
                
            }
        }

        /// <summary>
        /// Combines the recipient filter with the strict after-time filter of
        /// GetInstantMessageDataByTime. The time parameter here is named create_time, not
        /// create_date.
        /// </summary>
        public static string GetInstantMessageDataByTimeAndUserId
        {
            get
            {
                string sql=@"select serial_no, src_user_id, dest_user_id, message_number,
                                message_type, message_content, create_date,Group_ID  
                            from message_records
                            where (dest_user_id =@desination_id)
                                and(create_date > @create_time)
                            ORDER BY create_date,dest_user_id";
                // Only the '@create_time' token is wrapped; the create_date column it is compared
                // with stays untouched.
                sql=sql.Replace("@create_time", FormatDateForOracle("@create_time"));
                return ReplaceParaSymbol(sql);
            }
        }

        /// <summary>
        /// Builds the insert for one message, and the text differs by database. Rows are always
        /// written with is_valid = 1.
        /// </summary>
        public static string InsertInstantMessage
        {
            get
            {
                string insertString="";
                // The comparison is exact and case-sensitive. Any other value, including a null
                // DataBaseType, falls to the default branch.
                switch (SqlContext.DataBaseType)
                {
                    case "oracle":
                        // On Oracle, SERIAL_NO is taken from the MESSAGE_RECORDS_0 sequence in the
                        // same statement, so the caller binds no serial number.
                        insertString = @"insert into message_records
                                        (SERIAL_NO,src_user_id, dest_user_id, message_number,
                                        message_type, message_content, create_date, is_valid,Group_ID)
                                    values
                                        (MESSAGE_RECORDS_0.nextval,@sourceID, @destID,@messageNumber, @messaggType,
                                            @messageContent, @createTime, 1,@Group_ID)";
                        // Only the Oracle branch wraps @createTime in FormatDateForOracle; the
                        // default branch binds the time as written.
                        insertString = insertString.Replace("@createTime", FormatDateForOracle("@createTime"));
                        break;
                        
                    default:
                        // SERIAL_NO is left out of the column list, so its value comes from the
                        // column's default in the target database.
                        insertString = @"insert into message_records
                                        (src_user_id, dest_user_id, message_number,
                                        message_type, message_content, create_date, is_valid,Group_ID)
                                    values
                                        (@sourceID, @destID,@messageNumber, @messaggType,
                                            @messageContent, @createTime, 1,@Group_ID)";
                        break;
                }
                
                // insertString is already a string, so ToString returns the same text; the result
                // then passes through ReplaceParaSymbol like the other queries.
                return ReplaceParaSymbol(insertString.ToString());
            }
        }


        #region 即时消息的群处理
        /// <summary>
        /// Returns the full MESSAGE_GROUP rows for every group that the given user has a membership
        /// row for in MESSAGE_GROUP_OF_USER.
        /// </summary>
        public static string GetGroupList
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"select * from MESSAGE_GROUP where Group_ID in(
                        select Group_ID from MESSAGE_GROUP_OF_USER where USER_ID=@USER_ID)");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Lists the other members of one group, meaning every member except the user passed in,
        /// with their names from USERS. A user who is the only member gets an empty result.
        /// </summary>
        public static string GetGroupUserList
        {
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"select USER_ID,USER_NAME from USERS where user_id in(
                        select USER_ID from MESSAGE_GROUP_OF_USER where Group_ID=@Group_ID and  USER_ID<>@USER_ID)");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Returns the group name, or no row when the ID is unknown.
        /// </summary>
        public static string GetGroupNameByID
        {
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"select GROUP_NAME from MESSAGE_GROUP where Group_ID=@Group_ID");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Group_ID is not generated here; the caller supplies it. GetMaxGroupID returns a value
        /// for that purpose.
        /// </summary>
        public static string InsertGroup
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(
                    @"INSERT INTO MESSAGE_GROUP
           (Group_ID,Group_Name,CREATE_BY) VALUES (@Group_ID,@Group_Name,@CREATE_BY)");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Renames a group by ID; an unknown ID updates no rows.
        /// </summary>
        public static string UpdateGroup
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"Update MESSAGE_GROUP SET Group_Name=@Group_Name Where Group_ID=@Group_ID");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Adds one membership row, so a group with n members takes n executions. Whether inserting
        /// the same pair twice is refused depends on the table's keys, not on this text.
        /// </summary>
        public static string InsertGroupDetail
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"INSERT INTO MESSAGE_GROUP_OF_USER (Group_ID,USER_ID)
                    VALUES (@Group_ID,@USER_ID)");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Returns only member IDs, including the creator if the creator has a membership row.
        /// </summary>
        public static string GetGroupDetail
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"select USER_ID from MESSAGE_GROUP_OF_USER where Group_ID=@Group_ID");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Proposes the next group ID as one more than the current maximum. An empty table gives
        /// coalesce(null,0)+1 = 1; if the highest Group_ID is 7 it gives 8.
        /// </summary>
        public static string GetMaxGroupID
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append("select coalesce(max(Group_ID),0)+1 from Message_group ");

                // There is no parameter in this text, so ReplaceParaSymbol has nothing to rewrite
                // but is applied for uniformity.
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Removes a single user's membership. The MESSAGE_GROUP row stays, even when the last
        /// member leaves.
        /// </summary>
        public static string ExitGroup
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"delete from MESSAGE_GROUP_OF_USER where Group_ID=@Group_ID and USER_ID=@USER_ID");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Two statements in one string, separated by ';', so the command must be run through a
        /// provider that accepts several statements at once. Membership rows are deleted before the
        /// group row, so no membership is left pointing at a removed group.
        /// </summary>
        public static string DeleteGroup
        {
            get {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"delete from MESSAGE_GROUP_OF_USER where Group_ID=@Group_ID;delete from MESSAGE_GROUP where Group_ID=@Group_ID;");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Returns the CREATE_BY value of the group, which is the only column this code reads as
        /// the group's owner.
        /// </summary>
        public static string getGroupAdmin
        {
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"select CREATE_BY from MESSAGE_GROUP where Group_ID=@Group_ID");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        #endregion


        //删除指定消息
        public static string DelInstantMessageByMessageNo
        {
            // Deletes by message_number, so every row sharing that number is removed, whatever its
            // recipient.
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"delete from message_records where message_number = @msgNumber");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        //删除全部消息
        public static string DelInstantMessageByUser
        {
            // Clears every message addressed to one recipient. Messages the user sent to others
            // are kept.
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"delete from message_records where dest_user_id = @dest_user_id");
                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// BETWEEN includes both ends, so messages stamped exactly at start_time or end_time are
        /// deleted too. Both date tokens are wrapped before the parameter-symbol step.
        /// </summary>
        public static string DelInstantMessageByCreateTimeAndUserId
        {
            get
            {
                string sql= @"delete from message_records 
                                where(dest_user_id = @dest_user_id) 
                                and (create_date between @start_time and @end_time)";
                sql = sql.Replace("@start_time", FormatDateForOracle("@start_time"));
                sql = sql.Replace("@end_time", FormatDateForOracle("@end_time"));
                return ReplaceParaSymbol(sql);
            }
        }

        /// <summary>
        /// Uses &lt;=, so a message stamped exactly at end_time is deleted. This is inclusive,
        /// unlike the strict &gt; used by the read queries.
        /// </summary>
        public static string DelInstantMessageByEndTimeAndUserId
        {
            get
            {
               string sql= @"delete from message_records 
                                where(dest_user_id = @dest_user_id) 
                                and (create_date <= @end_time)";
               sql=sql.Replace("@end_time", FormatDateForOracle("@end_time"));
               return ReplaceParaSymbol(sql);
            }
        }


        #endregion

        #region 通知对话框
        /// <summary>
        /// 通知对话框-发送消息对象列表
        /// </summary>
        public static string GetAppointRcvList
        {
            // Finds every user whose dept_code in view_user_right matches the department that
            // performs the exam. DISTINCT collapses a user who appears several times in the view
            // to one row.
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"SELECT distinct user_id FROM  view_user_right WHERE dept_code IN  (SELECT performed_by FROM  exam_master
                              WHERE  exam_id = @examID )");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// 通知对话框-发送消息对象列表-已挂号
        /// </summary>
        public static string GetRegistListByExamID
        {
            // Same query text as GetAppointRcvList, so it returns the same recipients for a given
            // exam.
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"SELECT distinct user_id FROM  view_user_right WHERE dept_code IN  (SELECT performed_by FROM  exam_master
                              WHERE  exam_id = @examID )");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// 通知对话框-发送消息对象列表-已检查
        /// </summary>
        public static string GetExamedListByExamID
        {
            // Same query text as GetAppointRcvList.
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"SELECT distinct user_id FROM  view_user_right WHERE dept_code IN  (SELECT performed_by FROM  exam_master
                              WHERE  exam_id = @examID )");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// 通知对话框-发送消息对象列表-已诊断
        /// </summary>
        public static string GetDiagnosedListByExamID
        {
            // Same query text as GetAppointRcvList.
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"SELECT distinct user_id FROM  view_user_right WHERE dept_code IN  (SELECT performed_by FROM  exam_master
                              WHERE  exam_id = @examID )");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// 通知对话框-发送消息对象列表-考虑中
        /// </summary>
        public static string GetConsultListByExamID
        {
            // Recipients here come from the consultation assignment table rather than from
            // department rights, so only users linked to this exam by consultation are returned.
            get
            {
                System.Text.StringBuilder sb = new StringBuilder();
                sb.Append(@"select user_id
                            from consult_exam_id_of_users 
                            where exam_id = @examID");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// Returned without ReplaceParaSymbol, so the '@' tokens reach the caller exactly as
        /// written.
        /// </summary>
        public static string UpdateAppointRecordStatus 
        {
            get
            {
                return "update exam_appoints set priority=@priority where appoint_id=@appointId";
            }
        }
        /// <summary>
        /// Yields 0 when the appointment does not exist or has a different priority; any positive
        /// count means it already has the given priority.
        /// </summary>
        public static string CheckRecordStatus
        {
            get
            {
                return "select count(*) from exam_appoints where appoint_id=@appointId and priority=@priority";
            }
        }
        /// <summary>
        /// Same check as CheckRecordStatus but against exam_master by exam_id, also returned
        /// without ReplaceParaSymbol.
        /// </summary>
        public static string CheckExamRecordStatus
        {
            get
            {
                return "select count(*) from exam_master where exam_id=@examId and priority=@priority";
            }
        }
        #endregion

        #region 关于网络考虑

        /// <summary>
        /// Pages through exams in CONSULTING or CONSULTED state using LIMIT. {0} is a condition
        /// fragment inserted at the same place in the inner and outer query, {1} is the number of
        /// rows to skip, and {2} is the page size. For page 3 of 20 rows, {1}=40 and {2}=20: the
        /// first 40 matching exam_ids are excluded and the next 20 are returned.
        /// </summary>
        public static string GetConsultationList
        {
            get
            {
                // Each CASE falls back to the dictionary's name for the default code when the
                // view's value is null. For example, a null print_name is shown as the print_name
                // stored under print_code 'UNPRINTED'.
                return "select result_status,PERFORMED_BY,exam_item,priority_code,req_physician,fee||currency_unit_name as fee,fee as fee1,currency_unit_name,DOCTOR_ADVICE ,exam_id,priority_name,appoint_id,patient_id,patient_name,sex_name,age||age_unit_name as age,patient_source_name,\r\n" +
                        "visit_id,sickbed_no,req_dept_name,diag_result,SEVERITY_NAME,exam_date_time,exam_result_status_name,\r\n" +
                        " case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name\r\n     " +
                        ",case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name\r\n     " +
                        ",case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name\r\n      " +
                        ",case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name\r\n" +
                        ",exam_class_name,exam_item_name,dept_name,technician_name,device_name,req_consultation_name,report_date_time,\r\n" +
                        "consultation_name,req_date_time,req_consultation_date_time,CONSULTATION_PURPOSE from \r\n" +
                        "view_patinfo_exammaster_exam \r\n" +
                        "where  (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED')\r\n" +
                        "and exam_id not in(select exam_id from view_patinfo_exammaster_exam \r\n" +
                        "where  (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED') {0} limit {1}){0} limit {2}";
            }
        }
        /// <summary>
        /// Variant for databases using TOP: the outer TOP {2} takes one page and the inner TOP {1}
        /// lists the exam_ids to skip. Numbers are joined to their unit with
        /// convert(varchar(11),...)+ instead of ||. {0} again appears in both queries.
        /// </summary>
        public static string GetConsultationList_S
        {
            get
            {
                // Replace turns each '^' in patient_name into a space, so a stored name "A^B" is
                // shown as "A B".
                return "select top {2} result_status,PERFORMED_BY,exam_item,REPORTER_NAME,priority_code,req_physician,convert(varchar(11),fee)+currency_unit_name as fee,fee as fee1,currency_unit_name,\r\n" +
                        "DOCTOR_ADVICE ,exam_id,priority_name,appoint_id,patient_id,Replace(patient_name,'^',' ') AS patient_name,sex_name,convert(varchar(11),age)+age_unit_name as age,age as age1,age_unit_name,patient_source_name,\r\n" +
                        "visit_id,sickbed_no,req_dept_name,diag_result,SEVERITY_NAME,exam_date_time,exam_result_status_name,\r\n" +
                         " case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name\r\n     " +
                        ",case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name\r\n     " +
                        ",case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name" +
                        "" +
                        "\r\n      " +
                        ",case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name" +
                        "" +
                        "\r\n" +
                        ",exam_class_name,exam_item_name,dept_name,technician_name,device_name,req_consultation_name,report_date_time,\r\n" +
                        "consultation_name,req_consultation_date_time,CONSULTATION_PURPOSE from \r\n" +
                        "view_patinfo_exammaster_exam \r\n" +
                        "where  (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED') \r\n" +
                        "and exam_id not in(select top {1} exam_id from view_patinfo_exammaster_exam \r\n" +
                        "where (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED') {0}){0} ";
            }
        }

        /// <summary>
        /// Variant using ROWNUM: the inner query keeps exam_ids with rownum &lt;= {1} to skip, and
        /// the outer query keeps rownum &lt;= {2}. Here {0} comes after the ROWNUM condition in
        /// both places, so whatever the fragment adds follows that limit.
        /// </summary>
        public static string GetConsultationList_O
        {
            get
            {
                return "select result_status,PERFORMED_BY,exam_item,priority_code,req_physician,fee||currency_unit_name as fee,\r\n" +
                        "DOCTOR_ADVICE ,exam_id,priority_name,appoint_id,patient_id,Replace(patient_name,'^',' ') AS patient_name,sex_name,age||age_unit_name as age,patient_source_name,\r\n" +
                        "visit_id,sickbed_no,req_dept_name,diag_result,severity,exam_date_time,exam_result_status_name,\r\n" +
                        "case when filedelivery_name is null then (select filedelivery_name from filedelivery_status_dict where filedelivery_code='UNDELIVERIED') else filedelivery_name end as filedelivery_name\r\n     " +
                        ",case when upload_name is null then (select upload_name from upload_status_dict where upload_code='UNUPLOADED') else upload_name end as upload_name\r\n     " +
                        ",case when export_name is null then (select export_name from export_status_dict where export_code='UNEXPORTED') else export_name end as export_name\r\n      " +
                        ",case when print_name is null then (select print_name from print_status_dict where print_code='UNPRINTED') else print_name end as print_name\r\n" +
                        ",exam_class_name,exam_item_name,dept_name,technician_name,device_name,req_consultation_name,report_date_time,\r\n" +
                        "consultation_name,req_date_time,req_consultation_date_time from \r\n" +
                        "view_patinfo_exammaster_exam \r\n" +
                        "where  (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED')\r\n" +
                        "and exam_id not in(select exam_id from (select exam_id from view_patinfo_exammaster_exam \r\n" +
                        "where  (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED') and rownum<= {1} {0})) and rownum<= {2}{0} ";
            }
        }

        /// <summary>
        /// Counts the same consultation states but also excludes rows whose result_status is '4'.
        /// {0} is appended as an extra condition.
        /// </summary>
        public static string GetConsultationListCount
        {
            get
            {
                return "select count(*) from view_patinfo_exammaster_exam as exam_master \r\n" +
                        "where  exam_master.result_status != '4' and (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED') {0}";
            }
        }

        /// <summary>
        /// Gives one row per department with the number of consulting, consulted and total exams.
        /// {0} must be a ready-made IN list with its own quoting, such as 'D1','D2', and {1} an
        /// extra condition. A department with 3 CONSULTING and 2 CONSULTED exams yields 3, 2 and 5.
        /// </summary>
        public static string GetConsultationListTotal
        {
            get
            {
                return "select Dept_Name,sum(Case When CONSULTATION_STATUS= 'CONSULTING' then 1 else 0 end) as CONSULTING_Count\r\n" +
                        ",sum(Case When CONSULTATION_STATUS= 'CONSULTED' then 1 else 0 end) as CONSULTED_Count,count(*) As Total_Count\r\n" +
                        " from view_patinfo_exammaster_exam as exam_master \r\n" +
                        "where  exam_master.result_status != '4'  and (CONSULTATION_STATUS= 'CONSULTING' or CONSULTATION_STATUS= 'CONSULTED')\r\n" +
                        "and  PERFORMED_BY in ({0}) \r\n {1} \r\nGroup by Dept_Name";
            }
        }
        /// <summary>
        /// patient_id is placed inside quotes by the template, so {0} receives the bare value. Only
        /// exams with result_status '2' or '3' are returned.
        /// </summary>
        public static string GetExamIdByPatientId
        {
            get
            {
                return "select exam_id,RECORD_GUID,PERFORMED_BY from exam_master where patient_id='{0}' and (result_status='2' or result_status='3')";
            }
        }
        #endregion
        #region 完成检查界面
        /// <summary>
        /// Counts exams with RESULT_STATUS '3'. {0} adds further conditions and must start with AND
        /// when used.
        /// </summary>
        public static string GetCompleteExamTableCount
        {
            get
            {
                return "select count(*) from Exam_Master where RESULT_STATUS='3' {0}";
            }
        }
        /// <summary>
        /// The admin and ECG exclusions sit in the ON clauses of LEFT JOINs. An exam whose
        /// technician or reporter is one of those IDs is still returned, with a null user_name or
        /// diagnoseDoctor, rather than being dropped.
        /// </summary>
        public static string AllPatient
        {
            get
            {
                // Filtering on dept_name in the WHERE clause removes exams with no matching
                // dept_dict row. {0} is the quoted list of department names.
                return "select technician,u1.user_name,reporter,u2.user_name as diagnoseDoctor \r\n" +
                       "from exam_master left join users as u1 on u1.user_id=technician and u1.user_id<>'admin' and u1.user_id<>'ECG' \r\n" +
                        "left join users as u2 on u2.user_id=reporter and u2.user_id<>'admin' and u2.user_id<>'ECG'\r\n" +
                        "left join dept_dict on performed_by=dept_code where dept_name in({0})";
            }
        }
        /// <summary>
        /// The user filter is written inside the first join condition. A user holding several roles
        /// that grant the same department would repeat that department, and DISTINCT reduces it to
        /// one row.
        /// </summary>
        public static string GetRightOfDept
        {
            get
            {
                return SqlContext.ReplaceParaSymbol(
                @"select distinct  right_of_role.dept_code,DEPT_DICT.dept_name from users 
                        join role_of_user on users.user_id=@user_id and users.user_id=role_of_user.user_id
                        join right_of_role on right_of_role.role_class_id = role_of_user.class_id 
                        join DEPT_DICT on right_of_role.dept_code=DEPT_DICT.dept_code ");
                
            }
        }
        /// <summary>
        /// Priorities are returned in serial_no order, which sets their display order.
        /// </summary>
        public static string GetEXAM_PRIORITY_DICT
        {
            get
            {
                return "select priority_code,priority_name from EXAM_PRIORITY_DICT  order by serial_no";
            }
        }
        public static string GetConsultationStatus
        {
            get
            {
                return " select consultation_status from exam_master where exam_id=@id";
            }
        }
        /// <summary>
        /// DISTINCT is needed because one user can be linked to the same exam more than once in
        /// CONSULT_EXAM_ID_OF_USERS.
        /// </summary>
        public static string GetExamIdByUserId
        {
            get
            {
                return "select distinct exam_id from CONSULT_EXAM_ID_OF_USERS where user_id=@id";
            }
        }
        #endregion
        #region 病例收藏夹功能
        /// <summary>
        /// 得到数据库版本信息
        /// </summary>
        public static string GetDBversion
        {
            // Reads every row of version_info; there is no filter or ordering.
            get
            {
                return "SELECT version, memo FROM version_info";
            }
        }
        /// <summary>
        /// 插入收藏夹数据
        /// </summary>
        public static string InsertCollectionData
        {
            // Copies one exam's master and patient columns into exam_record_collection, together
            // with collect_time and collecttype. The VALUES list names each column's parameter in
            // the same order as the column list.
            get
            {
                string sql= @"INSERT INTO exam_record_collection(
            appoint_id, exam_id, performed_by, exam_class, exam_item,
            unit, mailing_address, zip_code, phone_number, age, age_unit, 
            body_height, body_height_unit, body_weight, body_weight_unit, 
            systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
            doctor_advice, clin_symp, phys_sign, relevant_lab_test, relevant_diag, 
            patient_source, visit_id, ward_no, sickbed_no, req_date_time, 
            req_dept_name, req_physician, req_memo, device_id, exam_date_time, 
            technician, report_date_time, reporter, clin_diag, result_status, 
            custom_1, custom_2, medicine_history, patient_statement, disease_history, 
            regist_user_id, regist_date_time, order_date_time, severity, 
            pacemake, print_status, reason_statements, diag_result, queue_serial_number, 
            call_status, consultation_status, upload_status, export_status, 
            heart_rate, p_duration, pr_interval, qrs_duration, qt_interval, 
            qtc_interval, p_axis, qrs_axis, t_axis, file_guid, record_guid, 
            priority, fee, currency_unit, consultation_purpose, req_consultation_physician, 
            req_consultation_date_time, public_key, digital_signature, patient_name, 
            sex, date_of_birth, race,collect_time,collecttype)
    VALUES (@appoint_id, @exam_id, @performed_by, @exam_class, @exam_item, 
            @unit, @mailing_address, @zip_code, @phone_number, @age, @age_unit, 
            @body_height, @body_height_unit, @body_weight, @body_weight_unit, 
            @systolic_pressure, @diastolic_pressure, @pressure_unit, @exam_reason, @doctor_advice, 
            @clin_symp, @phys_sign, @relevant_lab_test, @relevant_diag,
             @patient_source, @visit_id, @ward_no, @sickbed_no, @req_date_time, 
            @req_dept_name, @req_physician, @req_memo, @device_id, @exam_date_time,
             @technician, @report_date_time, @reporter, @clin_diag, @result_status, 
            @custom_1, @custom_2, @medicine_history, @patient_statement, @disease_history, 
            @regist_user_id, @regist_date_time, @order_date_time, @severity, 
            @pacemake, @print_status, @reason_statements, @diag_result, @queue_serial_number, 
            @call_status, @consultation_status, @upload_status, @export_status, 
            @heart_rate, @p_duration, @pr_interval, @qrs_duration, @qt_interval, 
            @qtc_interval, @p_axis, @qrs_axis, @t_axis, @file_guid, @record_guid, 
            @priority, @fee, @currency_unit, @consultation_purpose, @req_consultation_physician, 
            @req_consultation_date_time, @public_key, @digital_signature, @patient_name, 
            @sex, @date_of_birth, @race,@collect_time,@collecttype)";
                // Each date parameter is wrapped separately, and every Replace looks for a full
                // '@' token. '@req_date_time' does not occur inside '@req_consultation_date_time',
                // so each token is wrapped once.
                sql = sql.Replace("@req_date_time", FormatDateForOracle("@req_date_time"));
                sql = sql.Replace("@exam_date_time", FormatDateForOracle("@exam_date_time"));
                sql = sql.Replace("@report_date_time", FormatDateForOracle("@report_date_time"));
                sql = sql.Replace("@order_date_time", FormatDateForOracle("@order_date_time"));
                sql = sql.Replace("@req_consultation_date_time", FormatDateForOracle("@req_consultation_date_time"));
                sql = sql.Replace("@date_of_birth", FormatDateForOracle("@date_of_birth"));
                sql = sql.Replace("@collect_time", FormatDateForOracle("@collect_time"));
                // Returned without ReplaceParaSymbol, so the '@' tokens stay as written after the
                // date wrapping.
                return sql;
            }
        }
        /// <summary>
        /// 获取病例的详细数据
        /// </summary>
        public static string GetExamInfoById
        {
            // Reads one exam with its patient data. req_dept_dict is left-joined, so an unknown
            // req_dept gives a null req_dept_name instead of dropping the row. patient_info is
            // joined through the WHERE clause, so an exam without a patient row returns nothing.
            // exam_id is quoted by the template.
            get
            {
                return @"SELECT race,date_of_birth,sex,appoint_id, exam_id, performed_by, exam_class, exam_item, patient_name, 
       p.unit, p.mailing_address, p.zip_code, p.phone_number, age, age_unit, 
       body_height, body_height_unit, body_weight, body_weight_unit, 
       systolic_pressure, diastolic_pressure, pressure_unit, exam_reason, 
       doctor_advice, clin_symp, phys_sign, relevant_lab_test, relevant_diag, 
       patient_source, visit_id, ward_no, sickbed_no, req_date_time, 
        req_dept_dict.dept_name as req_dept_name, req_physician, req_memo, device_id, exam_date_time, 
       technician, report_date_time, reporter, clin_diag, result_status, 
       custom_1, custom_2, medicine_history, patient_statement, disease_history, 
       regist_user_id, regist_date_time, order_date_time, severity, 
       pacemake, print_status, reason_statements, diag_result, queue_serial_number, 
       call_status, consultation_status, upload_status, export_status, 
       change_status, diagsync_status, filedelivery_status, heart_rate, 
       p_duration, pr_interval, qrs_duration, qt_interval, qtc_interval, 
       p_axis, qrs_axis, t_axis, file_guid, record_guid, priority, fee, 
       currency_unit, consultation_purpose, req_consultation_physician, 
       req_consultation_date_time, public_key, digital_signature
  FROM exam_master as e left outer join req_dept_dict on req_dept_dict.dept_code = req_dept ,
        patient_info as p where e.patient_id=p.patient_id and exam_id='{0}'";
            }
        }
        /// <summary>
        /// 从表中删除数据
        /// </summary>
        public static string DeleteCollectionData
        {
            // Removes an exam's collection record but not its image paths in exam_collect_data;
            // DeleteCollectDataPath handles those.
            get
            {
                return "delete from exam_record_collection where exam_id =@exam_id";
            }
        }
        /// <summary>
        /// 收藏夹中检查的病人与科室 (the columns of GetDeptNoByExamID, read from the collection)
        /// </summary>
        public static string GetDeptNoByExamID_Collection
        {
            // Reads patient and department columns from the collection row. sex_dict is
            // left-joined, so a sex code with no dictionary entry gives a null sex_name rather
            // than no row.
            get
            {
                return ReplaceParaSymbol(@"select c.patient_id, c.exam_id, c.visit_id, c.appoint_id, c.patient_name, sx.sex_name, c.age, c.age_unit, c.performed_by
                    from exam_record_collection c left join sex_dict sx on sx.sex_flag = c.sex where c.exam_id = @exam_id");
            }
        }
        /// <summary>
        /// 检查收藏夹数据是否存在
        /// </summary>
        public static string CollectionDataExist
        {
            // Returns 0 when the exam is not in the collection and a positive count when it is;
            // the exam_id is quoted by the template.
            get
            {
                return "select count(*) from exam_record_collection where exam_id='{0}'";
            }
        }

        #region 得到收藏夹中的数据


        /// <summary>
        /// Sqlsever读取收藏夹数据
        /// </summary>
        public static string GetCollectionData_S
        {
            // SQL Server form: age and its unit are joined into one text column. The template has
            // no WHERE of its own, so {0} must supply the keyword if it filters, and it may be
            // empty.
            get
            {
                return @"SELECT  exam_result_status_name, collect_time, collecttype, exam_id, 
       patient_name, sex, convert(varchar,age) +age_unit as age, sickbed_no, exam_class_name, 
       exam_item_name, req_dept_name, exam_date_time, diag_result, clin_diag, 
       medicine_history, disease_history , date_of_birth FROM view_case_colection {0}";
            }
        }
        /// <summary>
        /// PostgreSQL读取收藏夹数据
        /// </summary>
        public static string GetCollectionData_P
        {
            // PostgreSQL form, which returns age and age_unit as separate columns. There is no
            // space before {0}, so a non-empty fragment must begin with whitespace or it would run
            // into the view name.
            get
            {
                return @"SELECT result_status, collect_time, collecttype, exam_id, 
       patient_name, sex, age, age_unit, sickbed_no, exam_class, 
       exam_item, req_dept_name, exam_date_time, diag_result, clin_diag, 
       medicine_history, disease_history , date_of_birth  FROM view_case_colection{0}";
            }
        }
        


        #endregion

        #region 操作收藏夹类型
        /// <summary>
        /// 获取收藏夹类型
        /// </summary>
        public static string GetCollectionType
        {
            // Returns every collection type with its serial_no.
            get
            {
                return "SELECT serial_no, type_name FROM collection_type_dict";
            }
        }
        /// <summary>
        /// 检查数据是否已存在
        /// </summary>
        public static string CheckCollectTypeExist
        {
            // Exact match on type_name; a positive count means the name is already taken.
            get
            {
                return "select count(*) from collection_type_dict where type_name=@type_name";
            }
        }
        
        /// <summary>
        /// 获取收藏夹数据条数
        /// </summary>
        public static string GetCollectionCout
        {
            // Counts the same view as the collection list, with the same {0} slot, so a page list
            // and its total can share one filter fragment.
            get
            {
                return "select count(*) as total from view_case_colection {0}";
            }
        }
        /// <summary>
        /// 读取每个类型的病例数量
        /// </summary>
        public static string GetCountByType
        {
            get
            {
                // Groups the collection by collecttype. A type with no cases has no row in the
                // result, so a caller must treat a missing type as a count of 0.
                return "select count(*) as count,collecttype from exam_record_collection group by collecttype";
            }
        }
 
        /// <summary>
        /// 保存收藏夹类型名称
        /// </summary>
        public static string SaveCollectType
        {
            // Oracle takes serial_no from the COLLECTION_TYPE_DICT_0 sequence; every other
            // database leaves serial_no to the column default. A null DataBaseType also takes the
            // default branch.
            get
            {
                switch (DataBaseType)
                {
                    case "oracle":
                        return ReplaceParaSymbol("INSERT INTO collection_type_dict(serial_no, type_name)VALUES (COLLECTION_TYPE_DICT_0.nextval,@type_name)");
                    default:
                        return ReplaceParaSymbol("INSERT INTO collection_type_dict( type_name)VALUES (@type_name)");
                }
                
            }
        }

        #endregion

        #region 处理收藏夹图像资料

        /// <summary>
        /// 保存检查报告图像路径
        /// </summary>
        public static string SaveCollectDataPath
        {
            // Same sequence-or-default split as SaveCollectType. The parameter @path fills the
            // filepath column.
            get
            {
                switch (DataBaseType)
                {
                    case "oracle":
                        return ReplaceParaSymbol(
                        @"INSERT INTO exam_collect_data(serial_no,
            exam_id, media, filepath, data_type, guid)
    VALUES (EXAM_COLLECT_DATA_0.nextval,@exam_id, @media, @path, @data_type, @guid)");
                    default:
                        return ReplaceParaSymbol(
                        @"INSERT INTO exam_collect_data(
            exam_id, media, filepath, data_type, guid)
    VALUES (@exam_id, @media, @path, @data_type, @guid)");
                }
            }
        }
        /// <summary>
        /// 清除收藏夹图像数据
        /// </summary>
        public static string DeleteCollectDataPath
        {
            // Removes every image path stored for the exam in one statement.
            get
            {
                return "delete from exam_collect_data where exam_id=@exam_id";
            }
        }

        /// <summary>
        ///  提取收藏夹图像路径
        /// </summary>
        public static string GetCollectDataPath
        {
            // Returns the media, filepath and data_type of every image stored for the exam.
            get
            {
                return "select media, filepath, data_type from exam_collect_data where exam_id=@exam_id";
            }
        }


        #endregion
        #endregion
        #region 删除病例
        //读取主数据库指定的数据
        /// <summary>
        /// 读取主数据库指定的数据
        /// </summary>
        public static string GetDigitalSignature
        {
            // {0} is the exam_id and is quoted by the template.
            get
            {
                return "select digital_signature from exam_master where exam_id='{0}'";
            }
        }
        /// <summary>
        /// 读取主数据库指定的数据
        /// </summary>
        public static string GetElectronic_Stamp
        {
            // Same form as GetDigitalSignature, reading electronic_stamp.
            get
            {
                return "select electronic_stamp from exam_master where exam_id='{0}'";
            }
        }


        //删除数据
        /// <summary>
        /// exam_master_item_data
        /// </summary>
        public static string DeleteExam_masterItem_Data
        {
            // Each delete template in this region takes the exam_id in {0}, quoted by the
            // template, and removes every row for that exam from one table. On a table with no
            // matching rows it deletes nothing and does not fail.
            get
            {
                return "delete from exam_master_item_data where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_manually_match
        /// </summary>
        public static string DeleteExam_manually_match
        {
            get
            {
                return "delete from exam_manually_match where exam_id='{0}'";
            }
        }
        /// <summary>
        /// in_diagnosing
        /// </summary>
        public static string DeleteIn_diagnosing
        {
            get
            {
                return "delete from in_diagnosing where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_patient_history
        /// </summary>
        public static string DeleteExam_patient_history
        {
            get
            {
                return "delete from exam_patient_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_measure_history
        /// </summary>
        public static string DeleteExam_measure_history
        {
            get
            {
                return "delete from exam_measure_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_reason_history
        /// </summary>
        public static string DeleteExam_reason_history
        {
            get
            {
                return "delete from exam_reason_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_diagnosis_history
        /// </summary>
        public static string DeleteExam_diagnosis_history
        {
            get
            {
                return "delete from exam_diagnosis_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_upload_history
        /// </summary>
        public static string DeleteExam_upload_history
        {
            get
            {
                return "delete from exam_upload_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_download_history
        /// </summary>
        public static string DeleteExam_download_history
        {
            get
            {
                return "delete from exam_download_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_disable_history
        /// </summary>
        public static string DeleteExam_disable_history
        {
            get
            {
                return "delete from exam_disable_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_print_history
        /// </summary>
        public static string DeleteExam_print_history
        {
            get
            {
                return "delete from exam_print_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_reading_history
        /// </summary>
        public static string DeleteExam_reading_history
        {
            get
            {
                return "delete from exam_reading_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_export_history
        /// </summary>
        public static string DeleteExam_export_history
        {
            get
            {
                return "delete from exam_export_history where exam_id='{0}'";
            }
        }
        /// <summary>
        /// exam_savereport_history
        /// </summary>
        public static string DeleteExam_savereport_history
        {
            get
            {
                return "delete from exam_savereport_history where exam_id='{0}'";
            }
        }

        /// <summary>
        /// consult_exam_id_of_users
        /// </summary>
        public static string DeleteConsult_exam_id_of_users
        {
            get
            {
                return "delete from consult_exam_id_of_users where exam_id='{0}'";
            }
        }

        /// <summary>
        /// exam_master
        /// </summary>
        public static string DeleteExam_master
        {
            // Removes the master row itself. Running the history deletes and this one is left to
            // the caller, and the order is the caller's choice.
            get
            {
                return "delete from exam_master where exam_id='{0}'";
            }
        }

      
        /// <summary>
        /// patient_info
        /// </summary>
        public static string DeletePatientInfoById {
            // Deletes only the patient_info row. Exams that still carry this patient_id are not
            // touched by this statement.
            get {
                return ReplaceParaSymbol(
                "delete from patient_info WHERE patient_id=@pid");
            }
        }

        #endregion
        #region 到终端
        /// <summary>
        /// Joins the exam view to exam_master_item_data by a comma join and keeps only items with
        /// data_type 'dat' and exam_item '1'. It skips exams whose result_status is '0', '1' or
        /// '4'. An exam with several matching item rows appears once per row.
        /// </summary>
        public static string GetDataToTerminal
        {
            get
            {
                return "select device_id,priority_code,performed_by,patient_id,path,patient_name ,sex_name,convert(varchar,age)+age_unit_name as age,sickbed_no,exam_date_time\r\n" +
                        ",diag_result,consultation_name,consultation_status,exam_result_status_name,diagsync_status,\r\n" +
                        "view_patinfo_exammaster_exam.exam_id,req_dept_name,reporter_name from \r\n" +
                        "view_patinfo_exammaster_exam ,exam_master_item_data\r\n" +
                        "where view_patinfo_exammaster_exam.exam_id=exam_master_item_data.exam_id and data_type='dat' and exam_item='1'\r\n" +
                        "and result_status not in('0','1','4') ";
            }
        }
        /// <summary>
        /// Uses the same join and conditions as GetDataToTerminal, so its count matches the number
        /// of rows that query returns.
        /// </summary>
        public static string GetDataToTerminalCount
        {
            get
            {
                return "select count(*) from view_patinfo_exammaster_exam ,exam_master_item_data\r\n" +
                        "where view_patinfo_exammaster_exam.exam_id=exam_master_item_data.exam_id and data_type='dat' and exam_item='1'\r\n" +
                        "and result_status not in('0','1','4') ";
            }
        }
        /// <summary>
        /// Takes no parameter and returns every row of dept_dict.
        /// </summary>
        public static string GetDeptByUserId
        {
            get
            {
                return "SELECT dept_code, dept_name FROM dept_dict";
            }
        }
        #endregion
        #region 到Web端

        #region 登记界面

        /// <summary>
        /// Lists every requesting department.
        /// </summary>
        public static string GetReqDept {
            get {
                return "SELECT  dept_code, dept_name FROM req_dept_dict";
            }
        }

        /// <summary>
        /// Returns exams with result_status 1. age is given both as text with its unit and as the
        /// raw number patient_age, so a caller can display one and edit the other.
        /// </summary>
        public static string GetRegisterData {
            get {
                return "select performed_by,exam_id as examId,dept_name,appoint_id,exam_class_name,exam_item_name,patient_id,convert(varchar(11),age)+age_unit_name as age,age as patient_age,age_unit,\r\n" +
                "patient_name,sex_name as sex,body_height,body_height_unit,body_weight,body_weight_unit," +
                        "systolic_pressure,diastolic_pressure,pressure_unit,patient_source,sickbed_no,req_date_time,req_dept_name\r\n" +
                        ",req_physician,device_id,exam_date_time,technician,report_date_time,reporter,result_status,custom_1,custom_2,order_date_time,priority_name from view_patinfo_exammaster_exam\r\n" +
                        "where result_status=1 ";
            }
        }


        #endregion


        /// <summary>
        /// Returns every item row of one exam, with the exam_id quoted by the template.
        /// </summary>
        public static string GetExamItemDataByexamId {
            get
            {
                return "select * from EXAM_MASTER_ITEM_DATA where exam_id='{0}'";
            }
        }
        #endregion
        #region 发送到网络
        /// <summary>
        /// Sets exam_item to '10'. GetDataToTerminal keeps only exam_item '1', so an exam updated
        /// here no longer matches that query.
        /// </summary>
        public static string UpdateExamDataById {
            get
            {
                return "update exam_master set exam_item='10' where exam_id='{0}'";
            }
        }
        #endregion
        #region 报告诊断工作站
        /// <summary>
        /// Reads the severity of one exam through a named parameter.
        /// </summary>
        public static string GetSeverity {

            get
            {
                return ReplaceParaSymbol("select severity from exam_master where exam_id=@exam_id");
            }

        }
        //获取诊断结果列表
        public static string GetDiagnoseResult
        {
            get
            {
                // users is left-joined on reporter, so an exam whose reporter is not in users
                // keeps its row with a null reporter_name. {0} follows the join directly and must
                // carry its own WHERE or ORDER BY.
                return "select file_guid,exam_id,patient_id,heart_rate,p_duration\r\n" +
                        "      ,pr_interval,qrs_duration ,qt_interval ,qtc_interval,p_axis,qrs_axis\r\n" +
                        "      ,t_axis,diag_result,report_date_time,user_name as reporter_name from \r\n" +
                        "exam_master left join users on users.user_id=reporter {0}";
            }
        }
        /// <summary>
        /// Marks one exam as EXPORTED; its exam_id goes in {0}.
        /// </summary>
        public static string UpdateExportStatus
        {
            get
            {
                return "update exam_master set EXPORT_STATUS='EXPORTED' where exam_Id='{0}'";
            }
        }
        #endregion
        #region 数据传出
        /// <summary>
        /// Returns FILECHANGE_STATUS for the exam in {0}.
        /// </summary>
        public static string GetModifyStatus {
            get {
                return "select FILECHANGE_STATUS from exam_master where exam_id='{0}'";
            }

        }
        /// <summary>
        /// The format slots are in reverse order of appearance: {0} is the exam_id and {1} the new
        /// status, so the arguments must follow that order.
        /// </summary>
        public static string UpdateModifyStatus
        {
            get
            {
                return "update exam_master set FILECHANGE_STATUS='{1}' where exam_id='{0}'";
            }
        }
       
        #endregion
        #region Web接口
        public static string getPatientIdByExamId {
            // Has no WHERE clause, so it returns the patient_id of every exam unless the caller
            // appends a condition.
            get { return "select patient_id from exam_master "; }
        }
        #endregion

        #region 删除样本数据
        public static string GetDemoData
        {
            get
            {
                // Selects exams whose patient_id is 'DEMOTest', leaving out the six exam IDs in
                // the list.
                return "select exam_id,patient_id from exam_master where exam_id not in('200012300001','200012300002','200012300003','200012300004','200012300005','200012300006')  and patient_id='DEMOTest'";
            }
        }
        #endregion
    }
}
