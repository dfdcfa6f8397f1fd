/*
 * Looks up body-weight units by code or by name and lists all or only default units, following the
 * height-unit dictionary with its own SQL statements and parameter names.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class BodyWeightUnitDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public BodyWeightUnitDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }


        public string GetBodyWeightUnitNameByCode(string bodyWeightUnitCode)
        {
            string obj;
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@unit_code", bodyWeightUnitCode });
            // Casting the scalar to string passes a null result through as null but throws if the
            // query yields any non-string value.
            obj = (string)helper.GetSingle(SqlContext.GetBodyWeightUnitNameByCode, dt);
            return obj;
        }

        public string GetBodyWeightUnitCodeByName(string bodyWeightUnitName)
        {
            string obj;
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@body_weight_unit_name", bodyWeightUnitName });
            // The name lookup binds @body_weight_unit_name, while the code lookup above binds
            // @unit_code.
            obj = (string)helper.GetSingle(SqlContext.GetBodyWeightUnitCodeByName, dt);
            return obj;
        }

        public DataTable GetDataIsDefault()
        {
            return helper.Query(SqlContext.GetWeightDataIsDefault);
        }

        public DataTable GetData()
        {
            return helper.Query(SqlContext.GetWeightData);
        }
    }
}
