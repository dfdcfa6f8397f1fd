/*
 * Loads the export status table in a single call, using the SQL helper that the constructor picks
 * from the database type name it is given.
 */
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class ExportStatus
    {
         SQLHelperBase helper;
         string DbType = "";

        public ExportStatus(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public System.Data.DataTable GetExportStatusTable()
        {
            return this.helper.Query(SqlContext.GetExportStatus, null);
        }
    }
}
