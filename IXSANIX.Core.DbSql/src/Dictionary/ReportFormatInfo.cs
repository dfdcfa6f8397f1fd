/*
 * Writes and reads one report format number through a helper picked from the database type. The
 * update sends the value as @reportformat, and the read takes the reportformat column of the first
 * returned row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class ReportFormatInfo
    {
        SQLHelperBase helper;
        string DbType = "";
        public ReportFormatInfo(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public int UpdateReportFormat_InfoTable(int ReportFormat)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@reportformat", ReportFormat);
            return helper.ExecuteSql(SqlContext.UpdateReportFormat_InfoTable, tablePara);
        }

        public int GetDataByReportFormatValue()
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            DataTable dtRightValue = helper.Query(SqlContext.GetDataByReportFormatValue, tablePara);
            // An empty parameter table is still passed. Rows[0] throws when no row comes back, and
            // Convert.ToInt32 throws on a DBNull value.
            DataRow row = dtRightValue.Rows[0];
            return Convert.ToInt32(row["reportformat"]);
        }
    }
}
