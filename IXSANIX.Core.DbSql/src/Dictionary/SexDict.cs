/*
 * Reads sex dictionary data through a helper chosen in the constructor from the database type,
 * offering two parameterless queries, each returned as a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class SexDict
    {
        SQLHelperBase helper;
        string DbType = "";
        public SexDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetData()
        {
            return helper.Query(SqlContext.GetSex);
        }

        public DataTable GetSexTable()
        {
            return helper.Query(SqlContext.GetSexTable);
        }
    }
}
