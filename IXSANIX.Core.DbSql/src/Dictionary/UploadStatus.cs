/*
 * Loads the upload status table in a single call, using the SQL helper that the constructor picks
 * from the database type name it is given.
 */
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class UploadStatus
    {
         SQLHelperBase helper;
         string DbType = "";

        public UploadStatus(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public System.Data.DataTable GetUploadStatusTable()
        {
            return this.helper.Query(SqlContext.GetUploadStatus, null);
        }
    }
}
