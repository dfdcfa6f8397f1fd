/*
 * Returns the severity dictionary rows as a DataTable, using a helper chosen in the constructor
 * from the database type; the query takes no parameters.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class SeverityDict
    {
        SQLHelperBase helper;
        string DbType = "";
        public SeverityDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetData()
        {
         return helper.Query(SqlContext.GetSeverityData);
        }

    }
}
