/*
 * Loads the file delivery status dictionary: the constructor picks a SQL helper for the given
 * database type, and GetFiledelivery_status_dict runs a fixed query with no parameters and returns
 * its rows as a DataTable.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class FiledeliveryStatusDict
    {
        SQLHelperBase helper;
        private string DbType = "";

        public FiledeliveryStatusDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetFiledelivery_status_dict()
        {
            return helper.Query(SqlContext.GetFiledelivery_status_dict, null);
        }
    }
}
