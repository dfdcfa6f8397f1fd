/*
 * Holds a SQL helper chosen by database type for the version dictionary; it has no methods beyond
 * its constructor.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 版本字典
    /// </summary>
    public class VersionDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public VersionDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }
    }
}
