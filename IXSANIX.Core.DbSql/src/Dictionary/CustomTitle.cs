/*
 * Reads and updates a custom title by its code through the helper chosen for the given database
 * type.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class CustomTitle
    {
        private SQLHelperBase helper;
        private string DbSqlType = "";

        public CustomTitle(string dbType)
        {
            DbSqlType = dbType;
            helper = SQLHelperBase.GetHelper(DbSqlType);
        }

        public string GetCustomTitleData(string CustomTitleCode)
        {
            string obj;
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@custom_title_code", CustomTitleCode });
            // Returns the scalar result cast to string; null stays null and a non-string value
            // throws.
            obj = (string)helper.GetSingle(SqlContext.GetCustomTitleData, dt);
            return obj;
        }

        public bool UpdateCustomTitle(string CustomTitleCode, string CustomTitleName)
        {
            int i;
            DataTable dt = CustomerDataTable.GetDataTable();
            // Both parameters go into one table so the update receives the code and the new name
            // together; the method returns true only when at least one row was affected.
            dt.Rows.Add(new object[] { "@custom_title_code", CustomTitleCode });
            dt.Rows.Add(new object[] { "@custom_title_name", CustomTitleName });
            i = helper.ExecuteSql(SqlContext.UpdateCustomTitle, dt);
            return (i > 0) ? true : false;
        }

    }

}
