/*
 * Returns all right-detail rows as one table through the helper chosen by the constructor's
 * database type; the query takes no parameters.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class RightDetail
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public RightDetail(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetRightDetailData()
        {
            return helper.Query(SqlContext.GetRightDetailData);
        }
    }
}
