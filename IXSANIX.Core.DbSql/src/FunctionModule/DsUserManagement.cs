/*
 * Handles user management for a function module: listing users, reading a signature, a user name
 * or a user ID, and writing signatures, keys and user rows. The constructor resolves the SQL
 * helper from the database type string, and each method binds its inputs as name/value rows from
 * CustomerDataTable before running a SqlContext statement. Several write methods use the same
 * SqlContext statements as the Users class. Single-value reads take a null scalar from GetSingle
 * and turn it into a null or empty result.
 */
using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    public class DsUserManagement
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public DsUserManagement(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public DataTable GetUsersData()
        {
            if (DbType == DatabaseType.Network.ToString() || DbType == DatabaseType.Local.ToString())
                string.Format(SqlContext.UserData);
            return helper.Query(SqlContext.GetUserData);
        }

        public byte[] GetSIGNATUREByUserID(string userID)
        {
            object simple = null;
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            simple = helper.GetSingle(SqlContext.GetSignatureByUserId, dtSql);
            // A non-null scalar is cast straight to byte[], so the signature column has to come
            // back as binary. A missing row gives null.
            if (simple != null)
                return (byte[])simple;
            else
                return null;
        }

        public string GetUserNameByUserID(string userID)
        {
            object userName;
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            userName = helper.GetSingle(SqlContext.GetUserNameByUserID, dtSql);
            // A null scalar goes to Convert.ToString(object), which returns an empty string, so an
            // unknown user ID gives "" and not null.
            if (userName != null)
                return userName.ToString();
            else
                return Convert.ToString(userName);
        }

        public string GetUserIdByName(string userName)
        {
            object user;
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            user = helper.GetSingle(SqlContext.GetUserIdByName, dtSql);
            // Unlike the user-name lookup, an unknown user name gives null here.
            if (user != null)
                return user.ToString();
            else
                return null;
        }

        public int UpdateSignatureByUserId(byte[] IMAGE, string userID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@image", IMAGE});
            return helper.ExecuteSql(SqlContext.UpdateSignatureByUserId, dtSql);
        }

        public int InsertUser(string userID, string userName, string password, string department, string status, DateTime? createDate, byte[] ELECTRONIC_SIGNATURE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@user_pwd", password });
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            dtSql.Rows.Add(new object[] { "@user_dept", department });
            dtSql.Rows.Add(new object[] { "@user_status", status });
            // A missing date is bound as DBNull.Value, so the row can be inserted without a
            // creation time. When a date is given, the nullable value itself is stored and is not
            // formatted into text.
            if (createDate.HasValue)
            {
                dtSql.Rows.Add(new object[] { "@create_date", createDate });
            }
            else
            {
                dtSql.Rows.Add(new object[] { "@create_date", DBNull.Value });
            }
            dtSql.Rows.Add(new object[] { "@ELECTRONIC_SIGNATURE", ELECTRONIC_SIGNATURE });
            return helper.ExecuteSql(SqlContext.InsertUser, dtSql);
        }

        public int UpdateUserByUserID( string userID, string publicKey, string privateKey)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@public_Key", publicKey });
            dtSql.Rows.Add(new object[] { "@private_Key", privateKey });
            return helper.ExecuteSql(SqlContext.UpdateUserByUserID, dtSql);
        }

        public int UpdateUserByID(string userID, string userName, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            dtSql.Rows.Add(new object[] { "@user_dept", department });
            dtSql.Rows.Add(new object[] { "@user_status", status });
            dtSql.Rows.Add(new object[] { "@ELECTRONIC_SIGNATURE", ELECTRONIC_SIGNATURE });
            // Runs the same UpdateUser statement as Users.UpdateUser and leaves the password
            // unchanged. Use UpdateUserAllByID to change it too.
            return helper.ExecuteSql(SqlContext.UpdateUser, dtSql);
        }

        public int UpdateUserAllByID(string userID, string userName, string password, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            dtSql.Rows.Add(new object[] { "@user_pwd", password });
            dtSql.Rows.Add(new object[] { "@user_dept", department });
            dtSql.Rows.Add(new object[] { "@user_status", status });
            dtSql.Rows.Add(new object[] { "@ELECTRONIC_SIGNATURE", ELECTRONIC_SIGNATURE });
            // Runs the UpdateUserAll statement, which also writes the password, with the same
            // parameter names as Users.UpdateUserAll.
            return helper.ExecuteSql(SqlContext.UpdateUserAll, dtSql);
        }
    }
}
