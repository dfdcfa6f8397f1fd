/*
 * Counts existing configuration records by key, so callers can tell whether a department,
 * requesting department, device, exam class or exam item code is already present. The constructor
 * resolves the SQL helper from the database type string, and each method binds its one code
 * through a CustomerDataTable parameter table, then runs a counting statement from SqlContext.
 * Each method turns the scalar result into an int.
 */
using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class ServerConfigBasicSetting
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ServerConfigBasicSetting(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public int GetExistDeptCount(string deptCode)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@dept_code", deptCode });
            // Convert.ToInt32 returns 0 when GetSingle gives null, so a missing result reads as
            // "no such record". The other count methods below work the same way with their own
            // parameter names.
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetExistDeptCount, dtSql));
        }

        public int GetExitsReqDeptCount(string reqDeptCode)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@req_dept", reqDeptCode });
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetExistReqDeptCount, dtSql));
        }

        public int GetExistDEVICE_IDCount(string strDEVICE_ID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@device_id", strDEVICE_ID });
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetExistDEVICE_IDCount, dtSql));
        }

        public int GetExistEXAM_CLASSCount(string strEXAM_CLASS_CODE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@exam_class_code", strEXAM_CLASS_CODE });
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetExistEXAM_CLASSCount, dtSql));
        }

        public int GetExistEXAM_ITEMCount(string strEXAM_ITEM_CODE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@exam_item_code", strEXAM_ITEM_CODE });
            return Convert.ToInt32(helper.GetSingle(SqlContext.GetExistEXAM_ITEMCount, dtSql));
        }
    }
}
