/*
 * Holds SQL text templates for a partial SqlContext class as static string properties, plus one
 * helper that fills named parameters into SQL text. Most templates use {0}, {1} and {2}
 * placeholders that must be filled before the query runs. The paged queries select the top {2}
 * rows whose exam_id is not in the top {1} rows of the same filtered set, with {0} appended as an
 * extra filter. ConvertSQL replaces parameter tokens in a query with quoted literals taken from a
 * DataTable.
 */
using System;
using System.Data;
using System.Linq;


namespace IXSANIX.Core.DbSql
{
    public partial class SqlContext
    {
        public static string GetDataToTerminalByPageIndex
        {
            get
            {
                // {2} is the page size, {1} is the number of rows skipped, and {0} is appended to
                // both the inner and outer WHERE clauses. For example, page 3 of 20 would use
                // {1}=40 and {2}=20. The result_status filter is repeated in the subquery so that
                // rows are skipped from the same set that is returned. measure_info joins thirteen
                // measurements into one column, with the '\r\n' text between them.
                return @"select top {2} e.performed_by,print_status,priority,file_guid,convert(varchar,heart_rate)+'\r\n'+convert(varchar,p_axis)+'\r\n'+convert(varchar,p_duration)+'\r\n'+
convert(varchar,pr_interval)+'\r\n'+convert(varchar,qrs_axis)+'\r\n'+convert(varchar,qrs_duration)+'\r\n'+
convert(varchar,qtc_interval)+'\r\n'+convert(varchar,qt_interval)+'\r\n'+convert(varchar,t_axis)+'\r\n'+
convert(varchar,rv5)+'\r\n'+convert(varchar,rv6)+'\r\n'+convert(varchar,sv2)+'\r\n'+convert(varchar,sv1) as measure_info,e.exam_id,dept_dict.dept_name as performed_name,p.patient_id,patient_name,sex,age,age_unit,REQ_DEPT_DICT.dept_name as req_dept_name,req_physician,technician,reporter,
users_reporter.user_name as reporter_name,result_status,exam_date_time,diag_result,upload_status,consultation_status,path
from exam_master  e
left JOIN DEPT_DICT ON e.PERFORMED_BY = DEPT_DICT.DEPT_CODE
LEFT JOIN REQ_DEPT_DICT ON e.REQ_DEPT = REQ_DEPT_DICT.DEPT_CODE
LEFT JOIN USERS AS USERS_REPORTER ON USERS_REPORTER.USER_ID = e.REPORTER
left join exam_master_item_data on e.exam_id=exam_master_item_data.exam_id,
PATIENT_INFO P
LEFT JOIN SEX_DICT ON SEX_DICT.SEX_FLAG = P.SEX
LEFT JOIN RACE_DICT ON RACE_DICT.RACE_FLAG = P.RACE
WHERE P.PATIENT_ID = e.PATIENT_ID and data_type='dat' and exam_item='1' and e.exam_id
not in(select top {1} e.exam_id from exam_master  e
left JOIN DEPT_DICT ON e.PERFORMED_BY = DEPT_DICT.DEPT_CODE
LEFT JOIN REQ_DEPT_DICT ON e.REQ_DEPT = REQ_DEPT_DICT.DEPT_CODE
LEFT JOIN USERS AS USERS_REPORTER ON USERS_REPORTER.USER_ID = e.REPORTER
left join exam_master_item_data on e.exam_id=exam_master_item_data.exam_id,
PATIENT_INFO P
LEFT JOIN SEX_DICT ON SEX_DICT.SEX_FLAG = P.SEX
LEFT JOIN RACE_DICT ON RACE_DICT.RACE_FLAG = P.RACE
WHERE P.PATIENT_ID = e.PATIENT_ID and data_type='dat' and exam_item='1' and
result_status not in('0','1','4') {0}) and result_status not in('0','1','4') {0}";
            }
        }

        public static string GetRecordStatus
        {
            get
            {
                // {0} is the exam id, already wrapped in quotes by the template.
                return @"select result_status from exam_master where exam_id='{0}'";
            }
        }

        public static string GetDictCode
        {
            get
            {
                // {0} is the exam id and {1} is the patient id, both placed inside quotes.
                return @"select performed_by,age,sex,age_unit from exam_master as e,patient_info as p where p.patient_id=p.patient_id and exam_id='{0}' and p.patient_id='{1}'";
            }
        }
        public static string GetDeptInfo
        {
            get
            {
                // Returns the code and name of the department linked to user id {0} through
                // USER_DEPT.
                return @"select DEPT_CODE,DEPT_NAME from DEPT_DICT,USERS where users.USER_DEPT=DEPT_CODE and users.USER_ID='{0}'";
            }
        }


        #region 数据登记

        public static string DataRegisterCount
        {
            get
            {
                // The 1=1 lets {0} be empty or a clause that starts with "and". It should be the
                // same filter passed to DataRegister, so the count matches the pages.
                return "select count(*) from VIEW_REGISTED_EXAM where 1=1 {0}";
            }
        }

        public static string DataRegister
        {
            get
            {
                // Paging follows the same pattern: {2} rows after skipping the first {1}. {0} is
                // applied to both the inner and outer queries.
                return @"select top {2} exam_id,age,unit_code as age_unit,priority_code,patient_id,patient_name,order_date_time,sex_flag from VIEW_REGISTED_EXAM 
                where exam_item='1' and exam_id not in(select top {1} exam_id from VIEW_REGISTED_EXAM where exam_item='1' {0}) {0}";
            }
        }

        public static string DataRegisterByExamId
        {
            get
            {
                // {0} sits inside in(...), so it must be a comma-separated list of exam id values,
                // each quoted as needed.
                return @"select  medicine_history,USERS_req_physician.user_name as req_physician_name,USERS_technician.user_name as technician_name,
USERS_REPORTER.user_name as reporter_name,sex,REQ_DEPT_DICT.dept_name as req_dept_name, DEPT_DICT.dept_name as performed_name,exam_id,
appoint_id,performed_by,exam_class,exam_item,patient_info.patient_id,age,age_unit,race,patient_name,
	body_height,body_height_unit,body_weight,body_weight_unit,systolic_pressure,date_of_birth,
	diastolic_pressure,pressure_unit,patient_source,visit_id,sickbed_no,req_date_time,req_dept,
	req_physician,device_id,technician,reporter,result_status,custom_1,custom_2,order_date_time,
file_guid,record_guid,priority from exam_master
left JOIN DEPT_DICT ON exam_master.PERFORMED_BY = DEPT_DICT.DEPT_CODE
LEFT JOIN REQ_DEPT_DICT ON exam_master.REQ_DEPT = REQ_DEPT_DICT.DEPT_CODE
LEFT JOIN USERS AS USERS_REPORTER ON USERS_REPORTER.USER_ID = exam_master.REPORTER
LEFT JOIN USERS AS USERS_technician ON USERS_technician.USER_ID = exam_master.TECHNICIAN
LEFT JOIN USERS AS USERS_req_physician ON USERS_req_physician.USER_ID = exam_master.req_physician
,patient_info where patient_info.patient_id=exam_master.patient_id and exam_master.exam_id in ({0})";
            }
        }
        #endregion

  
        #region 表达式转换"@param:value"转为"'value'"
        /// <summary>
        /// 表达式转换"@param:value"转为"'value'"
        /// </summary>
        public static string ConvertSQL(string sql, DataTable ParamTable)
        {
            // A null table or a table with no rows leaves sql unchanged.
            if (ParamTable != null)
            {
                if (ParamTable.Rows.Count > 0)
                {
                    string str1 = "";
                    string str2 = "";
                    // Rows are applied from last to first. A token that contains another one, such
                    // as @id2 and @id, is replaced intact only if it appears later in the table.
                    for (int i = ParamTable.Rows.Count - 1; i >= 0; i--)
                    {
                        str1 = ParamTable.Rows[i]["param"].ToString();
                        // Single quotes in the value are doubled before wrapping, so a value a'b
                        // becomes the literal 'a''b'.
                        str2 = "'" + ParamTable.Rows[i]["value"].ToString().Replace("'", "''") + "'";
                        // String.Replace swaps every ordinal, case-sensitive match of the token,
                        // not just the first.
                        sql = sql.Replace(str1, str2);
                    }
                }
            }
            return sql;
        }
        #endregion
    }
}
