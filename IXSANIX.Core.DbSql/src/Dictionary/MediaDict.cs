/*
 * Reads the media dictionary through a database helper picked once in the constructor from the
 * database type, returning either every row or the rows matching one id.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class MediaDict
    {
        SQLHelperBase helper;
        string DbType = "";
        public MediaDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetData()
        {
            return helper.Query(SqlContext.GetMedia);
        }

        public DataTable GetData(string id)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            // Each parameter is one name-value row in the parameter table.
            tablePara.Rows.Add("@id",id);
            return helper.Query(SqlContext.GetMediaById,tablePara);
        }
    }
}
