/*
 * Reads and writes user records: lookups by ID or name, full listings, a password check, signature
 * and key updates, inserts, updates, and user lists filtered by department and user name. Each
 * instance gets its SQL helper from the database type given to the constructor. Every method
 * builds a parameter table of name/value rows and runs a SqlContext statement through that helper.
 * The two role-user-name queries work differently: they build an optional filter clause at run
 * time and put it into the SqlContext statement with string.Format, binding only the parameters
 * that clause uses.
 */
using System;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
	/// <summary>
	/// 用户表的操作
	/// </summary>
    public class Users
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public Users(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public DataTable GetUserById(string userId)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@userid", userId });
            return helper.Query(SqlContext.GetUserByUserID, dtSql);
        }

        public DataTable GetUserByName(string userName)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            return helper.Query(SqlContext.GetUserByName, dtSql);
        }

        public DataTable GetAllUser()
        {
            return helper.Query(SqlContext.GetAllUser);
        }

        public DataTable GetUserData()
        {
            return helper.Query(SqlContext.GetUserData);
        }

        public int UpdateSignatureByUserId(byte[] IMAGE, string UserID)
        {
            // Builds its parameter table inline instead of using CustomerDataTable. The "param"
            // column is a non-null string and the "value" column is typed object, so it can hold
            // the signature byte array and may be null.
            DataTable dtSql = new DataTable("Customers");
            DataColumn column;
            column = dtSql.Columns.Add("param", typeof(System.String));
            column.AllowDBNull = false;
            column = dtSql.Columns.Add("value", typeof(System.Object));
            column.AllowDBNull = true;
            dtSql.Rows.Add(new object[] { "@user_id", UserID });
            dtSql.Rows.Add(new object[] { "@image", IMAGE });
            return helper.ExecuteSql(SqlContext.UpdateSignatureByUserId, dtSql);
        }

        public int CheckUser(string user, string password)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", user });
            dtSql.Rows.Add(new object[] { "@user_pwd", password });
            // The scalar that GetSingle returns is turned into an int. Convert.ToInt32 gives 0 for
            // a null result, so a query that returns nothing reads as 0.
            return Convert.ToInt32(helper.GetSingle(SqlContext.CheckUser, dtSql));
        }

        public DataTable GetExamRoleUserName(string deptCode, string user)
        {
            string sql = "";
            DataTable dtSql = CustomerDataTable.GetDataTable();
            // A department code of "0" means no filter: sql stays empty, no parameters are bound,
            // and the statement runs with an empty insertion. Any other code filters by
            // department, and also by user name when user is not empty.
            if (deptCode != "0")
            {
                if (user != "")
                {
                    // The "@Param" name is built from Rows.Count before any row is added, so both
                    // here and on the next line the count is 0 and the name is "@Param0". If a row
                    // were added first, the clause and the bound parameter would get different
                    // names.
                    sql = string.Format(" and right_of_role.dept_Code={0} and users.user_name={1}", "@Param" + dtSql.Rows.Count.ToString(), "@user");
                    dtSql.Rows.Add(new object[] { "@Param" + dtSql.Rows.Count.ToString(), deptCode });
                    dtSql.Rows.Add(new object[] { "@user", user });
                }
                else
                {
                    sql = string.Format(" and right_of_role.dept_Code={0}", "@Param" + dtSql.Rows.Count.ToString());
                    dtSql.Rows.Add(new object[] { "@Param" + dtSql.Rows.Count.ToString(), deptCode });
                }
            }
            // SqlContext.GetExamRoleUserName must contain a {0} placeholder where the extra clause
            // goes. For dept "D1" and user "Li", it becomes " and right_of_role.dept_Code=@Param0
            // and users.user_name=@user".
            return helper.Query(string.Format(SqlContext.GetExamRoleUserName, sql), dtSql);
        }

        public DataTable GetDiagRoleUserName(string deptCode, string user)
        {
            string sql = "";
            DataTable dtSql = CustomerDataTable.GetDataTable();
            if (deptCode != "0")
            {
                if (user != "")
                {
                    sql = string.Format(" and right_of_role.dept_Code={0} and users.user_name={1}", "@Param" + dtSql.Rows.Count.ToString(), "@user");
                    dtSql.Rows.Add(new object[] { "@Param" + dtSql.Rows.Count.ToString(), deptCode });
                    dtSql.Rows.Add(new object[] { "@user", user });
                }
                else
                {
                    sql = string.Format(" and right_of_role.dept_Code={0}", "@Param" + dtSql.Rows.Count.ToString());
                    dtSql.Rows.Add(new object[] { "@Param" + dtSql.Rows.Count.ToString(), deptCode });
                }
            }
            // Same filter building as the exam version, but the clause goes into the
            // GetDiagRoleUserName statement.
            return helper.Query(string.Format(SqlContext.GetDiagRoleUserName, sql), dtSql);
        }

        public int InsertUser(string userID, string password, string userName, string department, string status, DateTime? createDate, byte[] ELECTRONIC_SIGNATURE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@user_pwd", password });
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            dtSql.Rows.Add(new object[] { "@user_dept", department });
            dtSql.Rows.Add(new object[] { "@user_status", status });
            // createDate must have a value, because .Value throws InvalidOperationException when
            // it is null. The "HH:mm:ss" colons follow the culture's time separator, so any '.' is
            // replaced with ':'; for example, "13.05.09" becomes "13:05:09".
            dtSql.Rows.Add(new object[] { "@create_date", createDate.Value.ToString("yyyy-MM-dd HH:mm:ss").Replace('.', ':') });
            dtSql.Rows.Add(new object[] { "@ELECTRONIC_SIGNATURE", ELECTRONIC_SIGNATURE });
            return helper.ExecuteSql(SqlContext.InsertUser, dtSql);
        }

        public int UpdateUserByUserID(string userID, string publicKey, string privateKey)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@public_key", publicKey });
            dtSql.Rows.Add(new object[] { "@private_key", privateKey });
            return helper.ExecuteSql(SqlContext.UpdateUserByUserID, dtSql);
        }

        public int UpdateUser(string userID, string userName, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            dtSql.Rows.Add(new object[] { "@user_dept", department });
            dtSql.Rows.Add(new object[] { "@user_status", status });
            dtSql.Rows.Add(new object[] { "@ELECTRONIC_SIGNATURE", ELECTRONIC_SIGNATURE });
            return helper.ExecuteSql(SqlContext.UpdateUser, dtSql);
        }

        public int UpdateUserAll(string userID, string userName, string password, string department, string status, byte[] ELECTRONIC_SIGNATURE)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@user_pwd", password });
            dtSql.Rows.Add(new object[] { "@user_name", userName });
            dtSql.Rows.Add(new object[] { "@user_dept", department });
            dtSql.Rows.Add(new object[] { "@user_status", status });
            dtSql.Rows.Add(new object[] { "@ELECTRONIC_SIGNATURE", ELECTRONIC_SIGNATURE });
            return helper.ExecuteSql(SqlContext.UpdateUserAll, dtSql);
        }
        /// <summary>
        /// This overload filters by a right ID and a department code, and it runs a different
        /// statement from the parameterless GetUserData.
        /// </summary>
        public DataTable GetUserData(int rightDetail, string examDept)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@right_id", rightDetail });
            dtSql.Rows.Add(new object[] { "@dept_code", examDept });
            return helper.Query(SqlContext.GetUserDataByDeptAndRight, dtSql);
        }
    }
}
