/*
 * Builds parameterized SQL for counting requests, and runs batched cancel and delete statements
 * through the shared helper using SqlContext templates. Parameter values are kept as name/value
 * rows in a DataTable from CustomerDataTable, and each dynamic parameter name comes from the
 * table's current row count. So each SQL fragment must be built and its row added in step, and
 * GenSubSQL and GenDateRangSQL receive the same table. The batch methods pair each SQL string with
 * its own parameter table and pass both lists to ExecuteSqlTran.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IXSANIX.Core.SQLHelper;
using System.Data;
using System.Text.RegularExpressions;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public partial class UcSearch
    {
        // <flag:true:模糊查询;flag:false:精确查询>
        public int RequestTableCount(bool flag, string key, string value,
            String[] deptNames,
            String[] examClassNames,
            DateTime? reqDateTimeStart,
            DateTime? reqDateTimeEnd,
            string sex)
        {
            DataTable table = CustomerDataTable.GetDataTable();

            string sexSQL = "";
            if (sex != "")
            {
                // The name is taken before the row is added, so with an empty table this yields
                // @Param0 and the Add makes the next name @Param1. Building the name after adding
                // the row would make names and rows disagree.
                sexSQL = string.Format(" and sex={0}", "@Param" + table.Rows.Count);
                table.Rows.Add("@Param" + table.Rows.Count, sex);
            }

            string strValue = "";
            // value must not be null; a whitespace-only value adds no filter.
            if (value.Trim() != "")
            {
                // key is written directly into the SQL text rather than passed as a parameter, so
                // it must pass the identifier check first.
                EnsureColumnName(key);
                if (flag)
                {
                    strValue = string.Format(" and {0} like {1}", key, "@Param" + table.Rows.Count);
                    // Wrapping in % matches the value anywhere in the column, e.g. "li" becomes
                    // "%li%". The untrimmed value is used.
                    table.Rows.Add("@Param" + table.Rows.Count, "%" + value + "%");
                }
                else
                {
                    strValue = string.Format(" and {0}={1}", key, "@Param" + table.Rows.Count);
                    table.Rows.Add("@Param" + table.Rows.Count, value);
                }
            }

            string subRequestDeptSQL = GenSubSQL(deptNames, table);
            string subExamClassSQL = GenSubSQL(examClassNames, table);

            string subReqDateTimeRangSQL = GenDateRangSQL("req_date_time", reqDateTimeStart, reqDateTimeEnd, table);
            string subFilterSQL = subReqDateTimeRangSQL + sexSQL + strValue;

            // The template takes the department, exam class and combined filter fragments in
            // positions 0, 1 and 2.
            string strSQL = string.Format(SqlContext.RequestTableCount, subRequestDeptSQL, subExamClassSQL, subFilterSQL);
            return Convert.ToInt32(helper.GetSingle(strSQL, table));
        }

        public int RequestTableCount2(String[] deptNames,
            String[] doctorIDs,
            DateTime? reqDateTimeStart,
            DateTime? reqDateTimeEnd)
        {
            DataTable table = CustomerDataTable.GetDataTable();

            string subDeptSQL = "";
            // An empty array adds no IN clause, so that column is not filtered at all.
            if (deptNames.Length > 0) { subDeptSQL = string.Format(" and req_dept_name in ({0})", GenSubSQL(deptNames, table)); }

            string subDoctorSQL = "";
            if (doctorIDs.Length > 0) { subDoctorSQL = string.Format(" and REQ_PHYSICIAN in ({0})", GenSubSQL(doctorIDs, table)); }

            string filterSQL = GenDateRangSQL("req_date_time", reqDateTimeStart, reqDateTimeEnd, table) +
                subDeptSQL + subDoctorSQL;


            string strSQL = string.Format(SqlContext.RequestTableCount2, filterSQL);
            return Convert.ToInt32(helper.GetSingle(strSQL, table));

        }

        public int CancelRecords(string[] newExamId, String[] examId,string[] checkStatus){
            List<string> strSQLList = new List<string>();
            List<DataTable> dList = new List<DataTable>();
            // The three arrays are read by the same index, so examId and checkStatus need at least
            // as many items as newExamId.
            for (int i = 0; i < newExamId.Length; i++)
            {
                DataTable table = CustomerDataTable.GetDataTable();
                table.Rows.Add("@neEexam_id", newExamId[i]);
                table.Rows.Add("@status", checkStatus[i]);
                table.Rows.Add("@exam_id", examId[i]);
                strSQLList.Add(SqlContext.CancelRecords);
                dList.Add(table);
            }
            // Any non-negative helper result maps to 1, and a negative result maps to -1.
            int result = helper.ExecuteSqlTran(strSQLList, dList);
            if (result >= 0) { return 1; }
            return -1;
        }

        public int DeleteExamRecord(string[] patient_id)
        {
            List<string> strSQLList = new List<string>();
            List<DataTable> dList = new List<DataTable>();
            for (int i = 0; i < patient_id.Length; i++)
            {
                strSQLList.Add(SqlContext.DeleteExamRecord);
                DataTable table = CustomerDataTable.GetDataTable();
                table.Rows.Add("@patient_id", patient_id[i]);
                dList.Add(table);
            }
            int result = helper.ExecuteSqlTran(strSQLList, dList);
            if (result >= 0) { return 1; }
            return -1;
        }

        /// <summary>
        /// 查询存在的已检查
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public DataTable ExamRecordExists(string guid)
        {
            DataTable table = CustomerDataTable.GetDataTable();
            table.Rows.Add("@guid", guid);
            return helper.Query(SqlContext.ExamRecordExists, table);
        }

        private static void EnsureColumnName(string key)
        {
            // Accepts word-character names with optional dotted parts, such as "t.name". A value
            // like "a b" or "x;y" throws.
            if (key == null || !Regex.IsMatch(key, @"^\w+(\.\w+)*$"))
            {
                throw new ArgumentException("Invalid column name.", "key");
            }
        }



    }
}
