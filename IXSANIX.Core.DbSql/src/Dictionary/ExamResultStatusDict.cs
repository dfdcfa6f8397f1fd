using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The exam result status dictionary (exam_result_status_dict).
    /// </summary>
    public class ExamResultStatusDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ExamResultStatusDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetExamResultStatusTable()
        {
            return helper.Query(SqlContext.GetExamResultStatusTable);
        }

        /// <summary>
        /// The status code for a status name; empty when the name is unknown.
        /// </summary>
        public string GetExamStatusByName(string statusName)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@exam_result_status_name", statusName });
            DataTable status = helper.Query(SqlContext.GetExamStatusListTableByName, dt);
            if (status == null || status.Rows.Count == 0)
                return string.Empty;
            return status.Rows[0]["exam_result_status_code"].ToString();
        }
    }
}
