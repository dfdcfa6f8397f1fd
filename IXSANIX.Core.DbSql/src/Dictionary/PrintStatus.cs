/*
 * Returns the print status table by running a query with no parameters through the SQL helper
 * chosen from the database type passed to the constructor.
 */
using System.Collections.Generic;
using IXSANIX.Core.Data;
using IXSANIX.Core.SQLHelper;
using System.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 打印状态
    /// </summary>
    public class PrintStatus
    {
        SQLHelperBase helper = null;
        string DbType = "";
        public PrintStatus(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetPrintStatusTable()
        {
            return helper.Query(SqlContext.GetPrintStatus, null);
        }
    }
}
