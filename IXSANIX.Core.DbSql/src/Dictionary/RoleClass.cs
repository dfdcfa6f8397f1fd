/*
 * Reads, inserts, updates and deletes role classes through a helper chosen by the database type
 * string. Single-row changes build name/value rows and call ExecuteSql, returning its result,
 * while UpdateRoleClass hands an edited table and a parameter map to UpdateDataTable. Lookups by
 * id or by name return DataTables.
 */
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The role class table (role_class).
    /// </summary>
    public class RoleClass
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public RoleClass(string dbType)
        {
            this.DbType = dbType;
            this.helper = SQLHelperBase.GetHelper(this.DbType);
        }

        public DataTable GetRoleClassData()
        {
            return helper.Query(SqlContext.GetRoleClassData);
        }

        public DataTable GetRoleClassTable()
        {
            return helper.Query(SqlContext.GetRoleClassTable);
        }

        public DataTable GetRoleClassTableByClassID(int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            // The id is added as an int; the other lookup, by name, passes a string.
            dtSql.Rows.Add(new object[] { "@class_id", classID });
            return helper.Query(SqlContext.GetRoleClassTableByClassID, dtSql);
        }

        public DataTable GetRoleNameForDiagoseRight()
        {
            return helper.Query(SqlContext.GetRoleNameForDiagoseRight);
        }

        public DataTable GetRoleClassTableByClassName(string className)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@class_name", className });
            return helper.Query(SqlContext.GetRoleClassTableByClassName, dtSql);
        }

        public int UpdateRoleClassTable(int classID, string className, int isValid, string description)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@class_name", className });
            dtSql.Rows.Add(new object[] { "@is_valid", isValid });
            dtSql.Rows.Add(new object[] { "@description", description });
            // The id goes only as @original_class_id, so it picks the row and is never itself
            // changed; name, validity and description are the new values.
            dtSql.Rows.Add(new object[] { "@original_class_id", classID });
            return helper.ExecuteSql(SqlContext.UpdateRoleClassTable, dtSql);
        }

        public int InsertRoleClassTable(string className, int isValid, string description)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@class_name", className });
            dtSql.Rows.Add(new object[] { "@is_valid", isValid });
            dtSql.Rows.Add(new object[] { "@description", description });
            // No class id is passed, so whatever id the new row gets comes from the command or the
            // database.
            return helper.ExecuteSql(SqlContext.InsertRoleClassTable, dtSql);
        }

        public int DeleteRoleClassTable(int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@original_class_id", classID });
            // Same id as DeleteRoleClassByClassId but under @original_class_id and a different
            // SqlContext command; the two are separate statements.
            return helper.ExecuteSql(SqlContext.DeleteRoleClassTable, dtSql);
        }

        public int DeleteRoleClassByClassId(int classID)
        {
            DataTable dtSql = CustomerDataTable.GetDataTable();
            dtSql.Rows.Add(new object[] { "@class_id", classID });
            return helper.ExecuteSql(SqlContext.DeleteRoleClassByClassId, dtSql);
        }

        /// <summary>
        /// Writes the changed rows of the table; a row matches on its original values.
        /// </summary>
        public int UpdateRoleClass(DataTable tableRoleClass)
        {
            DataTable dtUpdated = CustomerDataTable.GetParamTable();
            // class_id appears only as an original-value parameter, so a row is found by its id
            // and the id is never rewritten; the other three columns go both as new and as
            // original values.
            dtUpdated.Rows.Add(new object[] { "@class_name", "class_name", false });
            dtUpdated.Rows.Add(new object[] { "@is_valid", "is_valid", false });
            dtUpdated.Rows.Add(new object[] { "@description", "description", false });
            dtUpdated.Rows.Add(new object[] { "@original_class_id", "class_id", true });
            dtUpdated.Rows.Add(new object[] { "@original_class_name", "class_name", true });
            dtUpdated.Rows.Add(new object[] { "@original_is_valid", "is_valid", true });
            dtUpdated.Rows.Add(new object[] { "@original_description", "description", true });
            return helper.UpdateDataTable(tableRoleClass, SqlContext.UpdateRoleClassCommandText, dtUpdated);
        }
    }
}
