/*
 * Serves the server configuration screens: user, added-right and right-detail queries,
 * role-of-user checks, database backup and restore through an external command, and connection
 * testing. Queries pass their values as name/value rows built from CustomerDataTable.GetDataTable.
 * The role-of-user calls build a fresh RoleOfUser with this object's database type on each call.
 * Backup and restore fill a SqlContext command template and run it as a hidden child process,
 * waiting until it ends.
 */
using System.Data;
using System.Diagnostics;
using IXSANIX.Core.DbSql.Dictionary;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.FunctionModule
{
    /// <summary>
    /// Users, added rights, roles and rights for the server configuration screens, and database
    /// backup, restore and connection test.
    /// </summary>
    public class ServerConfig
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public ServerConfig(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public DataTable GetUserTableByLoacal(string userid, string username)
        {
            return helper.Query(SqlContext.GetUserTableByLoacal);
        }

        public int GetUserTableByUserName(string userName)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            object count = helper.GetSingle(SqlContext.GetUserTableByUserName, dtSql);
            // A null result is read as 0; otherwise the single value is converted to int.
            return count == null ? 0 : System.Convert.ToInt32(count);
        }

        public DataTable GetUserTableByUserID(string userID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            return helper.Query(SqlContext.GetUserTableByUserID, dtSql);
        }

        public DataTable GetAddedRightByUserID(string userID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            return helper.Query(SqlContext.GetAddedRightByUserID, dtSql);
        }

        public DataTable GetAddedRightByUserIdAndRightId(string userID, int rightID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@right_id", rightID });
            return helper.Query(SqlContext.GetAddedRightByUserIdAndRightId, dtSql);
        }

        public DataTable GetAddedRightTable()
        {
            return helper.Query(SqlContext.GetAddedRightTable);
        }

        public DataTable GetRightDetial()
        {
            return helper.Query(SqlContext.GetRightDetial);
        }

        public DataTable GetRightDetialByClassID(int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@class_id", classID });
            return helper.Query(SqlContext.GetRightDetialByClassID, dtSql);
        }

        public bool IsRoleOfUserExist(string userID, int classID)
        {
            // A new RoleOfUser is built per call with the same database type; nothing is cached
            // between calls.
            return new RoleOfUser(this.DbType).IsRoleOfUserExist(userID, classID);
        }

        public DataTable GetRoleByUser(string userID)
        {
            return new RoleOfUser(this.DbType).GetRoleOfUserByUserID(userID);
        }

        public DataTable GetUserByRole(int classID)
        {
            return new RoleOfUser(this.DbType).GetRoleOfUserByClassID(classID);
        }

        public DataTable GetUserRightDetailByUserID(string userID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            return helper.Query(SqlContext.GetUserRightDetailByUserID, dtSql);
        }

        public DataTable GetUserRightDetailByUserAndRightID(string userID, int rightID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@right_id", rightID });
            return helper.Query(SqlContext.GetUserRightDetailByUserAndRightID, dtSql);
        }

        /// <summary>
        /// Runs the database's dump command for strDataBase into strFilePath; true when it exits 0.
        /// </summary>
        public bool BackDataBase(string strDataBase, string strFilePath, string hint)
        {
            // strDataBase fills placeholder 0 and strFilePath placeholder 1 of the SqlContext
            // template; the call blocks until the command exits.
            return RunCommand(string.Format(SqlContext.BackDataBase, strDataBase, strFilePath));
        }

        /// <summary>
        /// Runs the database's restore command for strDataBase from strFilePath; true when it exits 0.
        /// </summary>
        public bool RestoreDataBase(string strDataBase, string strFilePath, string hint)
        {
            // Uses the same placeholder order as the backup, and likewise blocks until the command
            // ends.
            return RunCommand(string.Format(SqlContext.RestoreDataBase, strDataBase, strFilePath));
        }

        public int TestConnection(string strConnection)
        {
            return helper.TestConnection(strConnection);
        }

        private static bool RunCommand(string command)
        {
            // Splits at the first space only: "tool -a b c" becomes the program "tool" and the
            // arguments "-a b c"; text with no space runs with empty arguments.
            string[] parts = command.Trim().Split(new char[] { ' ' }, 2);
            ProcessStartInfo info = new ProcessStartInfo(parts[0], parts.Length > 1 ? parts[1] : "");
            // With shell execution off, the program is started directly and CreateNoWindow can
            // hide its console window.
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            try
            {
                using (Process process = Process.Start(info))
                {
                    // Waits with no timeout, so a command that never ends holds the caller here.
                    process.WaitForExit();
                    return process.ExitCode == 0;
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Win32Exception is what Process.Start throws when the program cannot be found or
                // started; that case reports false, while any other exception propagates.
                return false;
            }
        }
    }
}
