/*
 * Looks up body-height units by code or by name and lists all or only default units, each call
 * going through the helper chosen by the database type given to the constructor.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class BodyHeightUnitDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public BodyHeightUnitDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public string GetBodyHeightUnitNameByCode(string bodyHeightUnitCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@unit_code", bodyHeightUnitCode });
            // The scalar result is cast to string, so a null result comes back as null and any
            // non-string result throws.
            return (string)helper.GetSingle(SqlContext.GetBodyHeightUnitNameByCode, dt);
        }

        public string GetBodyHeightUnitCodeByName(string bodyHeightUnitName)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@body_height_unit_name", bodyHeightUnitName });
            return (string)helper.GetSingle(SqlContext.GetBodyHeightUnitCodeByName, dt);
        }

        public DataTable GetDataIsDefault()
        {
            // Both list queries run without parameters, unlike the two lookups above.
            return helper.Query(SqlContext.GetHeightUnitDataIsDefault);
        }

        public DataTable GetData()
        {
            return helper.Query(SqlContext.GetHeightUnitData);
        }
    }
}
