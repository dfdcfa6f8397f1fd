using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The consultation status dictionary (consultation_status_dict).
    /// </summary>
    public class ConsualtationStatusDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ConsualtationStatusDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetData()
        {
            return helper.Query("select consultation_code, consultation_name from consultation_status_dict");
        }

        /// <summary>
        /// The status name for a code; on a database error the message goes to error and the
        /// result is empty.
        /// </summary>
        public string GetConsultation(string code, ref string error)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@code", code });
            try
            {
                object name = helper.GetSingle(SqlContext.GetConsultation, dt);
                return name == null ? string.Empty : name.ToString();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return string.Empty;
            }
        }
    }
}
