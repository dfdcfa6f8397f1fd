/*
 * Gives data access to client records: listing all, deleting all or one, inserting, updating the
 * memo and counting by serial number. The constructor picks a SQL helper for the given database
 * type, and every method then runs one statement from SqlContext through that helper. Methods with
 * inputs first fill a table from CustomerDataTable.GetDataTable with rows that pair a parameter
 * name with its value. The helper and the statements are shared by all calls, and no method
 * depends on another having run first.
 */
using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class ClientDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        /// <summary>
        /// The helper is resolved once here from the dbType string, and every later call on this
        /// instance runs against that database type.
        /// </summary>
        public ClientDict(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public DataTable GetAllClientInfo()
        {
            return helper.Query(SqlContext.GetAllClientInfo);
        }

        public int DeleteAllClientInfo()
        {
            return helper.ExecuteSql(SqlContext.DeleteAllClientInfo);
        }

        public int DeleteClientInfoBySerialNo(Int32 serialNo)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            // The integer serial number is turned into its decimal text before binding, so 42 is
            // sent as "42". It is bound under "@serial_no", while insert and count use
            // "@serial_number".
            dtSql.Rows.Add(new object[] { "@serial_no", serialNo.ToString() });
            return helper.ExecuteSql(SqlContext.DeleteClientInfoBySerialNo,dtSql);
        }

        public int InsertClientInfo(string serialNo, string ip, string memo)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@client_ip", ip });
            dtSql.Rows.Add(new object[] { "@serial_number", serialNo });
            dtSql.Rows.Add(new object[] { "@memo", memo });
            return helper.ExecuteSql(SqlContext.InsertClientInfo, dtSql);
        }

        public int UpdateClientInfo(string memo, string serialNo)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@memo", memo });
            dtSql.Rows.Add(new object[] { "@serial_no", serialNo });
            return helper.ExecuteSql(SqlContext.UpdateClientInfo, dtSql);
        }

        /// <summary>
        /// Returns the raw scalar from GetSingle without conversion, so the caller must cast or
        /// convert it and deal with a null result.
        /// </summary>
        public object GetClientCountByserialNo(string serialNo)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@serial_number", serialNo });
            return helper.GetSingle(SqlContext.GetClientCountByserialNo, dtSql);
        }
    }
}
