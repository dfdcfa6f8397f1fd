/*
 * Looks up and updates unit dictionary data through a helper picked in the constructor from the
 * database type. Each method builds a parameter table with one name-value row and passes it, with
 * a SqlContext query, to the helper. The code and name lookups return a single string. The reads
 * return a DataTable. The three default-unit updates, for pressure, height and weight, return the
 * helper's ExecuteSql result.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class PressureUnitDict
    {
        SQLHelperBase helper;
        string DbType = "";
        public PressureUnitDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        /// <summary>
        /// 根据压力单位代码获取压力单位名称
        /// </summary>
        /// <param name="pressureUnitCode">The pressure unit code.</param>
        /// <returns></returns>
        public string GetPressureUnitNameByCode(string pressureUnitCode)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@unit_code", pressureUnitCode);
            // A null scalar comes back as null, while any other non-string value, DBNull included,
            // makes this cast throw.
            string rslt = (string)helper.GetSingle(SqlContext.GetPressureUnitNameByCode, tablePara);
            return rslt;
        }

        public string GetPressureUnitCodeByName(string pressureUnitName)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@pressure_unit_name", pressureUnitName);
            // Same cast rule as the code lookup above, with the name as the only parameter.
            string rslt = (string)helper.GetSingle(SqlContext.GetPressureUnitCodeByName, tablePara);
            return rslt;
        }

        public System.Data.DataTable GetDataIsDefault()
        {
            return helper.Query(SqlContext.GetPressureIsDefault);
        }

        public int UpdatePressureIsDefault(string unit_code)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@unit_code", unit_code);
            // Passes the helper's int result back unchanged. The height and weight updates below
            // reuse the same @unit_code parameter name.
            return helper.ExecuteSql(SqlContext.UpdatePressureIsDefault,tablePara);
        }

        public int UpdateHeightUnitDataIsDefault(string unit_code)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@unit_code", unit_code);
            return helper.ExecuteSql(SqlContext.UpdateHeightUnitDataIsDefault, tablePara);
        }

        public int UpdateWeightUnitDataIsDefault(string unit_code)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@unit_code", unit_code);
            return helper.ExecuteSql(SqlContext.UpdateWeightUnitDataIsDefault, tablePara);
        }

        public System.Data.DataTable GetData()
        {
            return helper.Query(SqlContext.GetPressure);
        }
    }
}
