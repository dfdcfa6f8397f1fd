/*
 * Manages the links between users and role classes: listing all links, adding one, deleting by
 * user and class or by class alone, testing whether a link exists, and listing by user or by
 * class. The constructor resolves a SQL helper from the database type string, and each method
 * fills a CustomerDataTable parameter table and runs one SqlContext statement through that helper.
 * The class ID goes in as an int and the user ID as a string. Deletes bind the class under a
 * different parameter name than inserts and lookups do.
 */
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class RoleOfUser
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public RoleOfUser(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }
        public DataTable GetRoleOfUserlData()
        {
            return helper.Query(SqlContext.GetRoleOfUserData);
        }

        public int InsertRoleOfUser(string userID, int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            // The class ID is stored in the row as a boxed int rather than being turned into text,
            // unlike the serial number in ClientDict.
            dtSql.Rows.Add(new object[] { "@class_id", classID });
            return helper.ExecuteSql(SqlContext.InsertRoleOfUser, dtSql);
        }

        public int DeleteRoleOfUser(string userID, int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            // The delete statements take the class under "@original_class_id", so each row name
            // must match the placeholder its statement uses.
            dtSql.Rows.Add(new object[] { "@original_class_id", classID });
            return helper.ExecuteSql(SqlContext.DeleteRoleOfUser, dtSql);
        }

        public int DeleteRoleOfUserByClassID(int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@original_class_id", classID });
            return helper.ExecuteSql(SqlContext.DeleteRoleOfUserByClassID, dtSql);
        }

        public bool IsRoleOfUserExist(string userID, int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            dtSql.Rows.Add(new object[] { "@class_id", classID });
            DataTable tb = helper.Query(SqlContext.IsRoleOfUserExist, dtSql);
            // The link counts as existing when the query returns at least one row. A null result
            // or an empty table both give false.
            if (tb != null && tb.Rows.Count != 0)
                return true;
            else
                return false;
        }

        public DataTable GetRoleOfUserByUserID(string userID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@user_id", userID });
            return helper.Query(SqlContext.GetRoleByUser, dtSql);
        }

        /// <summary>
        /// This looks up the users who hold a role class, which is why it runs the GetUserByRole
        /// statement.
        /// </summary>
        public DataTable GetRoleOfUserByClassID(int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@class_id", classID });
            return helper.Query(SqlContext.GetUserByRole, dtSql);
        }
    }
}
