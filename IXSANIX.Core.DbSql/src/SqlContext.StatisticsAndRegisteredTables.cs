/*
 * Supplies SqlContext with static properties, each returning the text of one SQL statement:
 * statistics queries, exam-report updates, status and delete statements, and paged lists of
 * registered exams. Callers fill the positional {n} slots and bind the @name parameters. Where the
 * SQL differs between databases, a property switches on DataBaseType, with "oracle", "sqlserver"
 * and a default branch written with date_part, lpad, limit and the || operator. Most properties
 * pass their text through ReplaceParaSymbol before returning it. The workload-by-period
 * properties, GetCallInfo and GetCallName return their literal unchanged.
 */
using System;
using System.Linq;
using System.Text;

namespace IXSANIX.Core.DbSql
{
    public partial class SqlContext
    {
        /// <summary>
        /// Builds the measurement detail query over view_patinfo_exammaster_exam for the current
        /// DataBaseType. Every branch uses Replace to turn '^' in patient_name into spaces. The
        /// placeholder layout differs per branch, so the caller must format it to match the same
        /// DataBaseType.
        /// </summary>
        public static string GetStatisticMesureTotalTable   //病历数据明细表
        {
            get
            {
                
                StringBuilder sb = new StringBuilder();
                switch (DataBaseType)
                {
                    // The Oracle branch has a single slot, {0}, which holds the whole tail of the
                    // query, including its own where keyword. This branch does no paging.
                    // QTc_INTERVAL is double-quoted so the mixed-case column name is matched
                    // exactly, and age is returned without its unit.
                    case "oracle":
                        sb.Append(@"select EXAM_ID,PATIENT_ID,Replace(patient_name,'^',' ') AS patient_name ,sex_name,AGE,HEART_RATE,P_DURATION,PR_INTERVAL,QRS_DURATION,QT_INTERVAL,""QTc_INTERVAL"",P_AXIS,QRS_AXIS,T_AXIS,DIAG_RESULT from 
view_patinfo_exammaster_exam {0}");
                        break;
                    case "sqlserver":
                        // {0} is the page size, {1} is the number of rows to skip and {2} is an
                        // extra filter used twice. For example, {0}=20 and {1}=40 drop the first
                        // 40 exam_ids in exam_id order and return the next 20, which are rows 41
                        // to 60. Age is converted to text, with an empty string standing in for
                        // NULL, before the unit name is appended.
                        sb.Append(@"select top {0} EXAM_ID,PATIENT_ID,Replace(patient_name,'^',' ') AS patient_name ,sex_name,convert(varchar(10),isnull(age,''))+age_unit_name as age,HEART_RATE,P_DURATION,PR_INTERVAL,QRS_DURATION,QT_INTERVAL,QTc_INTERVAL,P_AXIS,QRS_AXIS,T_AXIS,DIAG_RESULT from 
view_patinfo_exammaster_exam where  exam_id not in(select top {1} exam_id from view_patinfo_exammaster_exam where 1=1 {2} order by exam_id) {2} order by exam_id");
                        break;
                    default:
                        // Same skip-then-take scheme as the SQL Server branch, using LIMIT instead
                        // of TOP. {2} follows "where 1=1" inside the subquery and the NOT IN
                        // condition outside it, so it must be empty or begin with "and".
                        sb.Append(@"select EXAM_ID,PATIENT_ID,Replace(patient_name,'^',' ') AS patient_name ,sex_name,age||age_unit_name as age,HEART_RATE,P_DURATION,PR_INTERVAL,QRS_DURATION,QT_INTERVAL,QTc_INTERVAL,P_AXIS,QRS_AXIS,T_AXIS,DIAG_RESULT from 
view_patinfo_exammaster_exam where exam_id not in(select exam_id from view_patinfo_exammaster_exam where 1=1 {2} order by exam_id limit {1}) {2} order by exam_id limit {0}");
                        break; 
                }  

                return ReplaceParaSymbol(sb.ToString());
             
            }
        }
        /// <summary>
        /// Total row count for the measurement detail list. No where keyword precedes {0}, so a
        /// filter passed in must supply its own, as in the Oracle branch of the table query.
        /// </summary>
        public static string GetStatisticMesureTotalCount     //病历数据明细表的数量
        {
            get
            {
              
                string str = @"select count(*) from view_patinfo_exammaster_exam {0}";
                return ReplaceParaSymbol(str);
             
            }
        }
        /// <summary>
        /// {0} is the aggregate select list and {1} is the list of department codes. Because of the
        /// full outer join, a listed department with no exam_master rows still returns a row,
        /// holding NULLs from the exam side. The where clause on dept_dict.dept_code drops any exam
        /// whose performed_by has no dictionary entry.
        /// </summary>
        public static string GetStatisticDeptRateTable  //科室检查量统计表
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select dept_dict.dept_name, {0} from exam_master full outer join 
                            dept_dict on exam_master.performed_by = dept_dict.dept_code where 
                            (dept_dict.dept_code in ({1})) group by dept_dict.dept_name,dept_dict.dept_code  order by dept_code");
                return ReplaceParaSymbol(sb.ToString());
              
            }
        }
        /// <summary>
        /// Distinct combinations of requesting physician and reporter. The left join keeps exams
        /// whose REPORTER has no users row, with user_name NULL.
        /// </summary>
        public static string GetReqDoctorList   //请检医生检索
        {
            get
            {
                
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select distinct req_physician,user_name,REPORTER from exam_master left join users on REPORTER=user_id ");

                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// {0} is the aggregate select list and {1} is the list of physician names. {2} sits inside
        /// the parentheses after the IN test, so it must be empty or begin with "and".
        /// </summary>
        public static string GetStatisticReqDoctorTable    //请检医生列表
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select req_physician, {0} from exam_master  where 
                            (req_physician in ({1}) {2} ) group by req_physician");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// Generic version of the per-physician statistic. {3} names the grouping column and is
        /// used three times: in the select list, in the IN test and in GROUP BY. {4} sits between
        /// the table name and the opening parenthesis, so it has to end with the where keyword, and
        /// it can carry joins before that.
        /// </summary>
        public static string GetStatisticReqDoctorRateTotalTable     //查检医生检查量统计表
        {
            get
            {
               
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select {3}, {0} from exam_master {4}
                            ({3} in ({1}) {2} ) group by {3}");

                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// Requesting departments whose is_valid equals 1, returned as name and code pairs.
        /// </summary>
        public static string GetReqDeptList        //检索单位列表
        {
            get
            {

                StringBuilder sb = new StringBuilder();
                sb.Append(@"select dept_name,dept_code from  req_dept_dict where is_valid=1");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// Counts per requesting department name. The where test on req_dept_dict.dept_name removes
        /// exams whose req_dept has no dictionary row, even though the join is a left outer join.
        /// {2} must be empty or begin with "and".
        /// </summary>
        public static string GetStatisticReqDeptTable     //检索单位列表
        {
            get
            {

                StringBuilder sb = new StringBuilder();
                sb.Append(@"select  req_dept_dict.dept_name as req_dept_name, {0} from exam_master  left outer join req_dept_dict on req_dept_dict.dept_code = req_dept 
                where ( req_dept_dict.dept_name in ({1}) {2} ) group by  req_dept_dict.dept_name");

                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// Produces the same SQL text as GetStatisticReqDeptTable, with the same slot meanings.
        /// </summary>
        public static string GetStatisticReqDeptRateTotalTable //检索单位检查统计表
        {
            get
            {


                StringBuilder sb = new StringBuilder();

                sb.Append(@"select  req_dept_dict.dept_name as req_dept_name, {0} from exam_master  left outer join req_dept_dict on req_dept_dict.dept_code = req_dept 
                where ( req_dept_dict.dept_name in ({1}) {2} ) group by  req_dept_dict.dept_name");

                return ReplaceParaSymbol(sb.ToString());
            }
        }

        /// <summary>
        /// The filter {0} sits inside the CASE rather than the WHERE clause, so an exam that fails
        /// it adds 0 instead of removing the device's row. For example, a device with 5 exams of
        /// which 2 pass {0} gets total_count 2. A listed device with no exams survives the full
        /// outer join with a NULL device_id on the exam side and gets 0. {1} lists the device ids.
        /// </summary>
        public static string GetStatisticDevice
        {
            get
            {

                
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select ecg_devices_dict.device_id, ecg_devices_dict.device_name, 
                                  sum(case when exam_master.device_id = ecg_devices_dict.device_id {0} then
                                   1 else 0 end) as total_count
                            from exam_master full outer join
                                  ecg_devices_dict on 
                                  exam_master.device_id = ecg_devices_dict.device_id
                            where (ecg_devices_dict.device_id in ({1}))
                            group by ecg_devices_dict.device_id, ecg_devices_dict.device_name 
                            ");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// Per-year workload for one user, built as three UNION ALL blocks. The blocks count exams
        /// by regist_user_id on regist_date_time, by technician on exam_date_time and by reporter
        /// on report_date_time. Each block has its own filter slot ({0}, {1}, {2}), and all three
        /// share the quoted user id {3}. Only the first block names FGroup, because a UNION takes
        /// its column names from its first select.
        /// </summary>
        public static string GetStatisticUserByYear    //按年统计医生工作量
        {
            get
            {
               
                switch (DataBaseType)
                {
                    case "oracle":
                        return @"select to_char(regist_date_time,'YYYY') as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
        where regist_user_id='{3}' {0}  
        group by to_char(regist_date_time,'YYYY')
        union all 
        select to_char(exam_date_time,'YYYY') as FKey,Count(1) AS FValue,'检查' from exam_master 
        where technician='{3}' {1}  
        group by to_char(exam_date_time,'YYYY')
        union all 
        select to_char(report_date_time,'YYYY') as FKey,Count(1) AS FValue,'诊断' from exam_master 
        where reporter='{3}' {2} 
        group by to_char(report_date_time,'YYYY')";

                    case "sqlserver":
                        // SQL Server rejects a select alias in GROUP BY, so the whole year
                        // expression is repeated there. The same holds for each block in every
                        // branch.
                        return @"select cast(Year(regist_date_time) as varchar) as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
where regist_user_id='{3}' {0}  
group by cast(Year(regist_date_time) as varchar)
union all 
select cast(Year(exam_date_time) as varchar) as FKey,Count(1) AS FValue,'检查' from exam_master 
where technician='{3}' {1}  
group by cast(Year(exam_date_time) as varchar)
union all 
select cast(Year(report_date_time) as varchar) as FKey,Count(1) AS FValue,'诊断' from exam_master 
where reporter='{3}' {2} 
group by cast(Year(report_date_time) as varchar)";
                    default:
                        // date_part returns a number, so it is cast to varchar to give FKey the
                        // same text type as the other branches.
                        return @"select cast(date_part('year',regist_date_time) as varchar) as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
        where regist_user_id='{3}' {0}  
        group by cast(date_part('year',regist_date_time) as varchar)
        union all 
        select cast(date_part('year',exam_date_time) as varchar) as FKey,Count(1) AS FValue,'检查' from exam_master 
        where technician='{3}' {1}  
        group by cast(date_part('year',exam_date_time) as varchar)
        union all 
        select cast(date_part('year',report_date_time) as varchar) as FKey,Count(1) AS FValue,'诊断' from exam_master 
        where reporter='{3}' {2} 
        group by cast(date_part('year',report_date_time) as varchar)";

                }

            }
        }
        /// <summary>
        /// Same three-block layout as the yearly query, but FKey is the month as two-digit text, so
        /// keys sort as text in calendar order.
        /// </summary>
        public static string GetStatisticUserByMonth//按月统计医生工作量
        {
            get
            {
              

                switch (DataBaseType)
                {
                    case "oracle":
                        return @"select to_char(regist_date_time,'MM') as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
        where regist_user_id='{3}' {0}  
        group by to_char(regist_date_time,'MM')
        union all 
        select to_char(exam_date_time,'MM') as FKey,Count(1) AS FValue,'检查' from exam_master 
        where technician='{3}' {1}  
        group by to_char(exam_date_time,'MM')
        union all 
        select to_char(report_date_time,'MM') as FKey,Count(1) AS FValue,'诊断' from exam_master 
        where reporter='{3}' {2} 
        group by to_char(report_date_time,'MM')";

                    case "sqlserver":
                        // Zero-pads the month by hand. For month 3, len('3') is 1, so Replicate
                        // adds one '0' and gives '03'. For month 11, the count is 0 and the text
                        // stays '11'.
                        return @"select Replicate('0',2-len(cast(Month(regist_date_time) as varchar)))+cast(Month(regist_date_time) as varchar) as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
where regist_user_id='{3}' {0}  
group by Replicate('0',2-len(cast(Month(regist_date_time) as varchar)))+cast(Month(regist_date_time) as varchar)
union all 
select Replicate('0',2-len(cast(Month(exam_date_time) as varchar)))+cast(Month(exam_date_time) as varchar) as FKey,Count(1) AS FValue,'检查' from exam_master 
where technician='{3}' {1}  
group by Replicate('0',2-len(cast(Month(exam_date_time) as varchar)))+cast(Month(exam_date_time) as varchar)
union all 
select Replicate('0',2-len(cast(Month(report_date_time) as varchar)))+cast(Month(report_date_time) as varchar) as FKey,Count(1) AS FValue,'诊断' from exam_master 
where reporter='{3}' {2} 
group by Replicate('0',2-len(cast(Month(report_date_time) as varchar)))+cast(Month(report_date_time) as varchar)";
                    default:
                        // lpad to width 2 with '0' gives the same two-digit keys as
                        // to_char(...,'MM') in the Oracle branch.
                        return @"select lpad(cast(date_part('month',regist_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
where regist_user_id='{3}' {0}  
group by lpad(cast(date_part('month',regist_date_time) as varchar),2,'0')
union all 
select lpad(cast(date_part('month',exam_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue,'检查' from exam_master 
where technician='{3}' {1}  
group by lpad(cast(date_part('month',exam_date_time) as varchar),2,'0')
union all 
select lpad(cast(date_part('month',report_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue,'诊断' from exam_master 
where reporter='{3}' {2} 
group by lpad(cast(date_part('month',report_date_time) as varchar),2,'0')";

                }
            }
        }
        /// <summary>
        /// Day-of-month version of the three-block workload query, with FKey as two-digit text from
        /// '01' to '31'.
        /// </summary>
        public static string GetStatisticUserByDay//按日统计医生工作量
        {
            get
            {
               
                switch (DataBaseType)
                {
                    case "oracle":
                        return @"select to_char(regist_date_time,'DD') as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
        where regist_user_id='{3}' {0}  
        group by to_char(regist_date_time,'DD')
        union all 
        select to_char(exam_date_time,'DD') as FKey,Count(1) AS FValue,'检查' from exam_master 
        where technician='{3}' {1}  
        group by to_char(exam_date_time,'DD')
        union all 
        select to_char(report_date_time,'DD') as FKey,Count(1) AS FValue,'诊断' from exam_master 
        where reporter='{3}' {2} 
        group by to_char(report_date_time,'DD')";

                    case "sqlserver":
                        // Same Replicate padding as the monthly query: day 7 becomes '07', and day
                        // 24 stays '24'.
                        return @"select Replicate('0',2-len(cast(Day(regist_date_time) as varchar)))+cast(Day(regist_date_time) as varchar) as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
where regist_user_id='{3}' {0}  
group by Replicate('0',2-len(cast(Day(regist_date_time) as varchar)))+cast(Day(regist_date_time) as varchar)
union all 
select Replicate('0',2-len(cast(Day(exam_date_time) as varchar)))+cast(Day(exam_date_time) as varchar) as FKey,Count(1) AS FValue,'检查' from exam_master 
where technician='{3}' {1}  
group by Replicate('0',2-len(cast(Day(exam_date_time) as varchar)))+cast(Day(exam_date_time) as varchar)
union all 
select Replicate('0',2-len(cast(Day(report_date_time) as varchar)))+cast(Day(report_date_time) as varchar) as FKey,Count(1) AS FValue,'诊断' from exam_master 
where reporter='{3}' {2} 
group by Replicate('0',2-len(cast(Day(report_date_time) as varchar)))+cast(Day(report_date_time) as varchar)";
                    default:
                        return @"select lpad(cast(date_part('day',regist_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue,'预约' as FGroup from exam_master 
where regist_user_id='{3}' {0}  
group by lpad(cast(date_part('day',regist_date_time) as varchar),2,'0')
union all 
select lpad(cast(date_part('day',exam_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue,'检查' from exam_master 
where technician='{3}' {1}  
group by lpad(cast(date_part('day',exam_date_time) as varchar),2,'0')
union all 
select lpad(cast(date_part('day',report_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue,'诊断' from exam_master 
where reporter='{3}' {2} 
group by lpad(cast(date_part('day',report_date_time) as varchar),2,'0')";

                }
            }
        }
        /// <summary>
        /// Yearly exam count for one performing department. {1} is the quoted department code and
        /// {0} is an extra filter that must be empty or begin with "and". The result_status list is
        /// fixed in the text.
        /// </summary>
        public static string GetStatisticExamDeptByYear//按年统计科室检查量
        {
            get
            {
                switch (DataBaseType)
                {
                    case "oracle":
                        return @"select to_char(exam_date_time,'YYYY') as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by to_char(exam_date_time,'YYYY')";

                    case "sqlserver":
                        return @"select cast(Year(exam_date_time) as varchar) as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by cast(Year(exam_date_time) as varchar)";

                    default:
                        return
                            @"
select cast(date_part('year',exam_date_time) as varchar) as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by cast(date_part('year',exam_date_time) as varchar) ";

                }

            }
        }
        /// <summary>
        /// Monthly version of the department count, keyed by two-digit month text in every branch.
        /// </summary>
        public static string GetStatisticExamDeptByMonth//按月统计科室检查量
        {
            get
            {
                switch (DataBaseType)
                {
                    case "oracle":
                        return @"select to_char(exam_date_time,'MM') as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by to_char(exam_date_time,'MM')";

                    case "sqlserver":
                        return @"select Replicate('0',2-len(cast(Month(exam_date_time) as varchar)))+cast(Month(exam_date_time) as varchar) as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by Replicate('0',2-len(cast(Month(exam_date_time) as varchar)))+cast(Month(exam_date_time) as varchar)";

                    default:
                        return
                            @"
select lpad(cast(date_part('month',exam_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by lpad(cast(date_part('month',exam_date_time) as varchar),2,'0') ";

                }

            }
        }
        /// <summary>
        /// Daily version of the department count, keyed by two-digit day-of-month text in every
        /// branch.
        /// </summary>
        public static string GetStatisticExamDeptByDay//按日统计科室检查量
        {
            get
            {
                switch (DataBaseType)
                {
                    case "oracle":
                        return @"select to_char(exam_date_time,'DD') as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by to_char(exam_date_time,'DD')";

                    case "sqlserver":
                        return @"select Replicate('0',2-len(cast(Day(exam_date_time) as varchar)))+cast(Day(exam_date_time) as varchar) as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by Replicate('0',2-len(cast(Day(exam_date_time) as varchar)))+cast(Day(exam_date_time) as varchar)";

                    default:
                        return
                            @"
select lpad(cast(date_part('day',exam_date_time) as varchar),2,'0') as FKey,Count(1) AS FValue from exam_master 
where performed_by='{1}' and result_status in('2','3','5') {0}  
group by lpad(cast(date_part('day',exam_date_time) as varchar),2,'0')";

                }
            }
        }
        public static string XmlToMasterToWeb
        {
            get
            {
                
                string sql = @"UPDATE exam_master
   SET report_date_time=@report_date_time,  reporter=@reporter,reason_statements=@reason_statements,
 diag_result=@diag_result,heart_rate=@heart_rate, p_duration=@p_duration,ca_signature=NULL  , electronic_stamp=NULL  ,datetime_stamp=NULL ,usercertId=NULL ,
       pr_interval=@pr_interval, qrs_duration=@qrs_duration, qt_interval=@qt_interval, ""QTc_INTERVAL""=@qtc_interval, 
       p_axis=@p_axis, qrs_axis=@qrs_axis, t_axis=@t_axis WHERE exam_id=@exam_id ";
                switch (DataBaseType)
                {
                    case "oracle":
                        // Only the @-prefixed parameter token is wrapped with FormatDateForOracle.
                        // The column name on the left of the assignment has no @, so it is left as
                        // written. Oracle keeps the quoted mixed-case "QTc_INTERVAL".
                        sql = sql.Replace("@report_date_time", FormatDateForOracle("@report_date_time"));
                        return ReplaceParaSymbol(sql);
                    default:
                        // Every non-Oracle database, SQL Server included, takes this branch. The
                        // ordinal Replace lower-cases only the quoted column name inside the
                        // double quotes, which leaves "qtc_interval" as a quoted lower-case
                        // identifier.
                        sql = sql.Replace("QTc_INTERVAL", "qtc_interval");
                        return ReplaceParaSymbol(sql);
                }
                
            }
        }
        public static string XmlToMasterToWeb_CA
        {
            get
            {
                
                string sql = @"UPDATE exam_master
   SET report_date_time=@report_date_time,  reporter=@reporter,reason_statements=@reason_statements,
 diag_result=@diag_result,heart_rate=@heart_rate, p_duration=@p_duration,  ca_signature=@ca_signature  , electronic_stamp=@electronic_stamp , usercertId=@usercertId , datetime_stamp=@datetime_stamp ,
       pr_interval=@pr_interval, qrs_duration=@qrs_duration, qt_interval=@qt_interval, ""QTc_INTERVAL""=@qtc_interval, 
       p_axis=@p_axis, qrs_axis=@qrs_axis, t_axis=@t_axis WHERE exam_id=@exam_id ";
                switch (DataBaseType)
                {
                    case "oracle":
                        sql = sql.Replace("@report_date_time", FormatDateForOracle("@report_date_time"));
                        return ReplaceParaSymbol(sql);
                    default:
                        sql = sql.Replace("QTc_INTERVAL", "qtc_interval");
                        return ReplaceParaSymbol(sql);
                }
                
               
            }
        }
        /// <summary>
        /// Wider report save that also writes severity, sv1, sv2, rv5, rv6, consultation_status and
        /// diagsync_status. Like the unsigned web variant, it sets the four signature columns to
        /// NULL. The Oracle date wrapping and the non-Oracle column-name lowering are handled the
        /// same way as in XmlToMasterToWeb.
        /// </summary>
        public static string XmlToMaster
        {
            get
            {
                
                string sql = @"UPDATE exam_master
   SET severity=@severity, report_date_time=@report_date_time,  reporter=@reporter,reason_statements=@reason_statements,
 diag_result=@diag_result,heart_rate=@heart_rate, p_duration=@p_duration,sv1=@sv1,sv2=@sv2,rv5=@rv5,rv6=@rv6, ca_signature=NULL  , electronic_stamp=NULL ,datetime_stamp=NULL ,usercertId=NULL ,
       pr_interval=@pr_interval, qrs_duration=@qrs_duration, qt_interval=@qt_interval, ""QTc_INTERVAL""=@qtc_interval, 
       p_axis=@p_axis, qrs_axis=@qrs_axis, t_axis=@t_axis,consultation_status=@consultation_status ,diagsync_status = @diagsync_status WHERE exam_id=@exam_id ";
                switch (DataBaseType)
                {
                    case "oracle":
                        sql = sql.Replace("@report_date_time", FormatDateForOracle("@report_date_time"));
                        return ReplaceParaSymbol(sql);
                    default:
                        sql = sql.Replace("QTc_INTERVAL", "qtc_interval");
                        return ReplaceParaSymbol(sql);
                } 
                
            }
        }
        /// <summary>
        /// Signed counterpart of XmlToMaster: the same column set, but ca_signature,
        /// electronic_stamp, usercertId and datetime_stamp come from parameters.
        /// </summary>
        public static string XmlToMaster_CA
        {
            get
            {
                
                string sql = @"UPDATE exam_master
   SET severity=@severity, report_date_time=@report_date_time,  reporter=@reporter,reason_statements=@reason_statements,
 diag_result=@diag_result,ca_signature=@ca_signature,electronic_stamp=@electronic_stamp,   usercertId=@usercertId ,datetime_stamp=@datetime_stamp ,
heart_rate=@heart_rate, p_duration=@p_duration,sv1=@sv1,sv2=@sv2,rv5=@rv5,rv6=@rv6,
       pr_interval=@pr_interval, qrs_duration=@qrs_duration, qt_interval=@qt_interval, ""QTc_INTERVAL""=@qtc_interval, 
       p_axis=@p_axis, qrs_axis=@qrs_axis, t_axis=@t_axis,consultation_status=@consultation_status ,diagsync_status = @diagsync_status WHERE exam_id=@exam_id ";
                switch (DataBaseType)
                {
                    case "oracle":
                        sql = sql.Replace("@report_date_time", FormatDateForOracle("@report_date_time"));
                        return ReplaceParaSymbol(sql);
                    default:
                        sql = sql.Replace("QTc_INTERVAL", "qtc_interval");
                        return ReplaceParaSymbol(sql);
                }
               
            }
        }
        public static string DisablePatientInfoById
        {
            get
            {

                return ReplaceParaSymbol("UPDATE patient_info SET ITEM_STATUS='0' WHERE patient_id=@pid");
            }
        }
        public static string DisableExamInfoById
        {
            get
            {

                return ReplaceParaSymbol("UPDATE exam_master SET RESULT_STATUS='4' WHERE exam_id=@exam_id");
            }
        }
        public static string DeleteExamInfoById
        {
            get
            {

                return ReplaceParaSymbol("delete from exam_master WHERE exam_id=@examid");
            }
        }
        public static string GetDiagnosisLevelByExamId
        {
            get
            {

                return ReplaceParaSymbol(@"select max(right_id) from view_user_right where user_id in
                                            (SELECT user_id
                                            FROM exam_diagnosis_history where exam_id = @examID)
                                            and dept_code in 
                                            (select exam_master.performed_by from exam_diagnosis_history temp inner join
                                                                  exam_master on temp.exam_id = exam_master.exam_id
                                            where temp.exam_id = @examID) and right_id in(7,19,20)");
            }
        }
        public static string SelectExamIdByPatientId
        {
            get
            {

                return ReplaceParaSymbol(@"SELECT exam_id,PERFORMED_BY FROM exam_master where patient_id =@pid");
            }
        }
        /// <summary>
        /// SQL Server page of registered exams using TOP with skip-by-NOT-IN. {0} is the page size
        /// and {1} is the skip count. {2}, {3} and {4} filter the skipped set, and {5}, {6} and {7}
        /// filter the page. {8} and {9} close the inner and outer query. The skipped rows line up
        /// with the page only when both filter groups select the same rows and the two closing
        /// slots give the same order.
        /// </summary>
        public static string GetRegistedExamTable_S
        {
            get
            {

                
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select top ({0})   REQ_DATE_TIME,DEVICE_NAME,queue_serial_number,call_name,priority_code,priority_name,appoint_id, exam_id, patient_id,
                          visit_id,sickbed_no, patient_source_name, patient_name , sex, convert(varchar(11),age)+ age_unit as age1,age,age_unit, dept_name, exam_class_name, 
                          exam_item_name, req_dept_name, req_physician, regist_date_time ,
                          order_date_time, cast(fee as nvarchar(20))+currency_unit_name fee1,fee, doctor_advice,CUSTOM_1 ,CUSTOM_2, performed_by, date_of_birth, currency_unit_name
                          from VIEW_REGISTED_EXAM
                          where exam_id not in(select top ({1}) exam_id
                          from VIEW_REGISTED_EXAM where dept_name in ({2}) and 
                          Exam_Item_Name in ({3}) {4} {8}) and  dept_name in ({5}) and 
                          Exam_Item_Name in ({6}) {7}
                          {9}");
                return ReplaceParaSymbol(sb.ToString());

            }
        }
        /// <summary>
        /// Oracle page of registered exams. ROWNUM is assigned before ORDER BY in the same query
        /// block, so each ordered select is wrapped and ROWNUM is tested one level out. The
        /// innermost block lists the first {1} ids to exclude. The IN block takes the first {0} of
        /// the remaining rows. The final {9} orders the page itself. With {0}=20 and {1}=40, the
        /// page is rows 41 to 60.
        /// </summary>
        public static string GetRegistedExamTable_O
        {
            get
            {
                
              
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select REQ_DATE_TIME,DEVICE_NAME,queue_serial_number,call_name,priority_code,priority_name,appoint_id, exam_id, patient_id,
                          visit_id,sickbed_no, patient_source_name, 
                          Replace(patient_name,'^',' ') AS patient_name , sex, to_char(age)|| age_unit as age1,age,age_unit, dept_name, exam_class_name, 
                          exam_item_name, req_dept_name, req_physician, regist_date_time ,call_name, 
                          order_date_time, to_char(fee)|| currency_unit_name as fee1, fee, doctor_advice , CUSTOM_1 ,CUSTOM_2, performed_by, date_of_birth, currency_unit_name
                          from VIEW_REGISTED_EXAM
                          where (exam_id not in(select exam_id from (select exam_id
                          from VIEW_REGISTED_EXAM where (dept_name in ({2})) and 
                          (Exam_Item_Name in ({3})) {4} {8}) where rownum<={1})) and  (dept_name in ({5})) and 
                          (Exam_Item_Name in ({6})) {7} 
                           and exam_id in (select exam_id from (select exam_id from VIEW_REGISTED_EXAM where (exam_id not in(select exam_id from (select exam_id
                           from VIEW_REGISTED_EXAM where (dept_name in ({2})) and (Exam_Item_Name in ({3})) {4} {8}) where rownum<={1})) and (dept_name in ({5})) and 
                           (Exam_Item_Name in ({6})) {7} {9}) where rownum<={0})
                            {9}");
                return ReplaceParaSymbol(sb.ToString());
                
            }
        }
        /// <summary>
        /// Up to 10 waiting entries for the call screen. {0} is the department list, {1} is the
        /// exam item list and {2} is an extra filter. The text is returned without going through
        /// ReplaceParaSymbol.
        /// </summary>
        public static string GetCallInfo
        {
            get
            {
                return "select top 10 exam_id,patient_id,visit_id,patient_name,dept_name,queue_serial_number from VIEW_REGISTED_EXAM where  (dept_name in ({0})) and (Exam_Item_Name in ({1})) {2}";
            }
        }
        /// <summary>
        /// Looks up the display name for the call code WAITING in CALL_STATUS_DICT.
        /// </summary>
        public static string GetCallName
        {
            get
            {
                return "select CALL_NAME from CALL_STATUS_DICT where CALL_CODE='WAITING'";
            }
        }
        /// <summary>
        /// Newest {0} exams whose result_status is '1', joined to their patient. The comma join
        /// with the patient_id equality in WHERE acts as an inner join, so an exam with no
        /// patient_info row is left out. The dictionary joins are outer joins, so missing
        /// department entries only give NULL names. {1} must be empty or begin with "and".
        /// </summary>
        public static string GetRegistedExamTableFromNet_S
        {
            get
            {
                
               
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select top {0} exam_master.exam_id, patient_info.patient_id, Replace(patient_info.patient_name,'^',' ') AS patient_name ,
								sex,date_of_birth,race, age, age_unit,
								 req_dept_dict.dept_name as req_dept_name,performed_by,appoint_id,order_date_time, 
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
							    queue_serial_number, call_status, consultation_status, file_guid , fee, currency_unit ,record_guid ,SEVERITY,Priority,Doctor_Advice 
                            from exam_master left outer join DEPT_DICT on DEPT_DICT.DEPT_CODE= exam_master.performed_by 
                                left outer join req_dept_dict on req_dept_dict.dept_code = req_dept , patient_info 
                            where (exam_master.result_status = '1') and (patient_info.patient_id = exam_master.patient_id)
                                {1}  order by order_date_time desc;");
                return ReplaceParaSymbol(sb.ToString());
            }
        }
        /// <summary>
        /// Page of registered exams using LIMIT, with the same slot meanings as
        /// GetRegistedExamTable_S. {8} and {9} come before each LIMIT, so they are where an ORDER
        /// BY fits. With {0}=20 and {1}=40, the page is rows 41 to 60.
        /// </summary>
        public static string GetRegistedExamTable_P
        {
            get
            {
               
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select REQ_DATE_TIME,DEVICE_NAME,queue_serial_number,call_name,priority_code,priority_name,appoint_id, exam_id, patient_id,
                          visit_id,sickbed_no, patient_source_name, 
                           patient_name , sex, age||age_unit as age1,age,age_unit, dept_name, exam_class_name, 
                          exam_item_name, req_dept_name, req_physician, regist_date_time, 
                          order_date_time, fee||currency_unit_name as fee1,fee,  doctor_advice, performed_by, date_of_birth, currency_unit_name
                          from VIEW_REGISTED_EXAM
                          where (exam_id not in(select  exam_id
                          from VIEW_REGISTED_EXAM where (dept_name in ({2})) and 
                          (Exam_Item_Name in ({3})) {4} {8} limit {1}) ) and  (dept_name in ({5})) and 
                          (Exam_Item_Name in ({6})) {7} 
                           {9} limit {0} ");

                return ReplaceParaSymbol(sb.ToString());

                
            }
        }
        /// <summary>
        /// Oracle form of GetRegistedExamTableFromNet_S. The inner block orders by order_date_time
        /// descending before ROWNUM keeps the first {0} ids. The outer select then fetches those
        /// rows and orders them the same way again. {1} is inserted twice and must be valid in both
        /// places.
        /// </summary>
        public static string GetRegistedExamTableFromNet_O
        {
            get
            {

               
                StringBuilder sb = new StringBuilder();
                sb.Append(@"select exam_master.exam_id, patient_info.patient_id, Replace(patient_info.patient_name,'^',' ') AS patient_name ,
								sex,date_of_birth,race, age, age_unit,
								 req_dept_dict.dept_name as req_dept_name,performed_by,appoint_id,order_date_time, 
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
							    queue_serial_number, call_status, consultation_status, file_guid , fee, currency_unit ,record_guid ,SEVERITY,Priority,Doctor_Advice 
                            from exam_master left outer join DEPT_DICT on DEPT_DICT.DEPT_CODE= exam_master.performed_by 
                                left outer join req_dept_dict on req_dept_dict.dept_code = req_dept , patient_info  
                            where (exam_master.result_status = '1') and (patient_info.patient_id = exam_master.patient_id)
                                {1} and exam_master.exam_id in (select exam_id from (select exam_master.exam_id from exam_master left outer join DEPT_DICT on DEPT_DICT.DEPT_CODE= exam_master.performed_by 
                                left outer join req_dept_dict on req_dept_dict.dept_code = req_dept , patient_info  
                            where (exam_master.result_status = '1') and (patient_info.patient_id = exam_master.patient_id)
                                {1} order by order_date_time desc) where rownum<={0}) order by order_date_time desc");

                return ReplaceParaSymbol(sb.ToString());
            }
        }

    }
}
