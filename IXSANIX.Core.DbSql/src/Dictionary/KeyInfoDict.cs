/*
 * Reads and maintains registration key records, registration and adjust dates, and exercise codes
 * through a SQL helper picked from the database type given to the constructor. Each method builds
 * a parameter table of name and value rows from CustomerDataTable and runs one SqlContext
 * statement. Lookups return the helper's raw table or scalar, and writes return the helper's
 * count. SaveExerciseCode alone runs two statements together: a delete, then an insert, in one
 * transaction.
 */
using System.Collections.Generic;
using IXSANIX.Core.SQLHelper;
using System.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class KeyInfoDict
    {
         SQLHelperBase helper;
         string DbType = "";

        public KeyInfoDict(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public System.Data.DataTable GetData()
        {
            return helper.Query(SqlContext.GetKeyInfo, null);
        }
        public System.Data.DataTable GetValidKey()
        {
            return helper.Query(SqlContext.GetValidKey, null);
        }
        public System.Data.DataTable GetDataIsValid()
        {
            return helper.Query(SqlContext.GetKeyInfoIsValid, null);
        }

        /// <summary>
        /// Dates arrive as strings and are passed through without any conversion or checking.
        /// </summary>
        public int InsertKeyInfo(string resgisterCode, string registerDate, string expried, string registerUserNubmer, string identityCode)
        {
            System.Data.DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@register_code", resgisterCode);
            dt.Rows.Add("@register_date", registerDate);
            dt.Rows.Add("@expired_date", expried);
            dt.Rows.Add("@registered_number", registerUserNubmer);
            dt.Rows.Add("@identity_code", identityCode);
            return helper.ExecuteSql(SqlContext.InsertKeyInfo, dt);
        }

        public int DeleteKeyInfo()
        {
            return helper.ExecuteSql(SqlContext.DeleteKeyInfo, null);
        }

        /// <summary>
        /// The scalar comes back untouched, so the caller has to deal with null or DBNull itself.
        /// </summary>
        public object CheckRegisterCode(string registerCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@registercode", registerCode);
            return helper.GetSingle(SqlContext.CheckRegisterCode, dt);
        }

        public int UpdateRegisterNumber(string number)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@number", number);
            return helper.ExecuteSql(SqlContext.UpdateRegisterNumber, dt);
        }

        public int UpdateRegisterDate(string date)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@register_date", date);
            return helper.ExecuteSql(SqlContext.UpdateRegisterDate, dt);
        }

        public int UpdateAdjustDate(string strAdjustDate)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@adjust_date", strAdjustDate);
            return helper.ExecuteSql(SqlContext.UpdateAdjustDate, dt);
        }

        public int SetAllKeysInvalid()
        {
            return helper.ExecuteSql(SqlContext.SetAllKeysInvalid, null);
        }

        public int InsertNewKey(string sn, string isVvalid, string registerDate, string adjustDate)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@sn", sn);
            dt.Rows.Add("@is_valid", isVvalid);
            dt.Rows.Add("@reg_date", registerDate);
            dt.Rows.Add("@adjust_date", adjustDate);
            return helper.ExecuteSql(SqlContext.InsertNewKey, dt);

        }

        /// <summary>
        /// Like CheckRegisterCode, this leaves converting the raw scalar to the caller.
        /// </summary>
        public object GetKeyCountByRegisterCode(string registerCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add("@registercode", registerCode);
            return helper.GetSingle(SqlContext.GetKeyCountByRegisterCode, dt);
        }

        public int SaveExerciseCode(string exerciseCode, bool isValid)
        {
            DataTable tableSaveCode = CustomerDataTable.GetDataTable();
            tableSaveCode.Rows.Add("@code", exerciseCode);
            tableSaveCode.Rows.Add("@is_valid", isValid);

            // The two lists are paired by index: each statement runs with the parameter table at
            // the same position, and a null entry means no parameters.
            List<DataTable> tableList = new List<DataTable>();
            List<string> SqlList = new List<string>();
            // The delete is queued ahead of the insert, so it runs before the new code is saved
            // and cannot remove it.
            SqlList.Add(SqlContext.DeleteExerciseCode);
            tableList.Add(null);
            SqlList.Add(SqlContext.SaveExerciseCode);
            tableList.Add(tableSaveCode);

            int iRet = this.helper.ExecuteSqlTran(SqlList, tableList);
            // Any non-negative transaction result is reported as 1 and a negative one as -1, so
            // callers see only success or failure.
            if (iRet >= 0)
                return 1;
            else
                return -1;

        }

        public DataTable GetExerciseCodeInfo()
        {
            return helper.Query(SqlContext.GetExerciseCodeInfo, null);
        }
    }
}
