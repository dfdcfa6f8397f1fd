/*
 * Reads the right class table, either all rows or only the valid ones, through a helper chosen by
 * the database type string.
 */
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The right class table (right_class).
    /// </summary>
    public class RightClass
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public RightClass(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public DataTable GetRightClassData()
        {
            return helper.Query(SqlContext.GetRightClassData);
        }

        public DataTable GetRightClassValid()
        {
            return helper.Query(SqlContext.GetRightClassValid);
        }
    }
}
