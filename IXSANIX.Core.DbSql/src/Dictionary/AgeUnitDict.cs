/*
 * Reads age-unit dictionary data through a helper picked from the database type passed to the
 * constructor. Each method takes its SQL text from SqlContext and binds any input as a name/value
 * row in a parameter table. It then returns either the whole result table or a single scalar.
 */
using System;
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using System.Data;


namespace IXSANIX.Core.DbSql.Dictionary
{
    public class AgeUnitDict
    {
        SQLHelperBase helper;
        String DbSqlType = "";
        /// <summary>
        /// The type string is used only to pick the helper, and every later query goes through that
        /// one helper.
        /// </summary>
        public AgeUnitDict(string dbType)
        {
            DbSqlType = dbType;
            helper = SQLHelperBase.GetHelper(DbSqlType);
        }

        /// <returns></returns>
        public DataTable GetData()
        {
            string sql = SqlContext.GetAgeUnit;
            return helper.Query(sql, null);
        }
        /// <returns></returns>
        public DataTable GetDataIsDefault()
        {
            string sql = SqlContext.GetAgeUnitIsDefault;
            return helper.Query(sql, null);
        }
        /// <param name="ageUnitCode"></param>
        /// <returns></returns>
        public string GetAgeUnitNameByCode(string ageUnitCode)
        {
            string sql = SqlContext.GetAgeUnitNameByCode;
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@unit_code", ageUnitCode });
            // A null scalar casts to null, while any other non-string value makes this cast throw.
            string strAgeUnitName = (string)helper.GetSingle(sql, param);
            return strAgeUnitName;
        }
        /// <summary>
        /// GetAgeUnitCodeByName
        /// </summary>
        /// <param name="ageUnitName"></param>
        /// <returns></returns>
        public string GetAgeUnitCodeByName(string ageUnitName)
        {
            string sql = SqlContext.GetAgeUnitCodeByName;
            DataTable param = CustomerDataTable.GetDataTable();
            param.Rows.Add(new object[] { "@age_unit_name", ageUnitName });
            string strAgeUnitName = (string)helper.GetSingle(sql, param);
            return strAgeUnitName;
        }
    }
}
