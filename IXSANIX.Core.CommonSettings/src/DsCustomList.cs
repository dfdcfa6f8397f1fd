using System.Data;

namespace IXSANIX.Core.CommonSettings
{
    /// <summary>
    /// The lists UserSetting binds to: the user list and the IS_ALLOW code names of the added-right
    /// grid's status column.
    /// </summary>
    public class DsCustomList : DataSet
    {
        /// <summary>One row a user, every value as shown in the grid.</summary>
        public class DataTableUserListDataTable : DataTable
        {
            public DataTableUserListDataTable() : base("DataTableUserList")
            {
                foreach (string column in new[] { "USER_ID", "USER_NAME", "DEPT_NAME", "USER_STATUS", "CREATE_DATE" })
                {
                    Columns.Add(column, typeof(string));
                }
            }

            public DataRow AddRow(string userId, string userName, string deptName, string userStatus, string createDate)
            {
                return Rows.Add(userId, userName, deptName, userStatus, createDate);
            }
        }

        /// <summary>The name shown for each IS_ALLOW code.</summary>
        public class DataTableIsAllowDataTable : DataTable
        {
            public DataTableIsAllowDataTable() : base("DataTableIsAllow")
            {
                Columns.Add("ALLOW_NAME", typeof(string));
                Columns.Add("ALLOW_CODE", typeof(int));
            }

            public DataColumn ALLOW_NAMEColumn
            {
                get { return Columns["ALLOW_NAME"]; }
            }

            public DataColumn ALLOW_CODEColumn
            {
                get { return Columns["ALLOW_CODE"]; }
            }

            public DataRow AddDataTableIsAllowRow(string allowName, int allowCode)
            {
                return Rows.Add(allowName, allowCode);
            }
        }
    }
}
