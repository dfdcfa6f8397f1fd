using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The call status dictionary (call_status_dict).
    /// </summary>
    public class CallStatusDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public CallStatusDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        /// <summary>
        /// The call status name for a code; empty when the code is unknown.
        /// </summary>
        public string GetData(string callCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@call_code", callCode });
            object name = helper.GetSingle(SqlContext.GetCallStatusData, dt);
            return name == null ? string.Empty : name.ToString();
        }
    }
}
