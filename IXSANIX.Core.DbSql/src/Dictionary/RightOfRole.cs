/*
 * Wraps the role-to-right table behind parameterized SQL calls. Each method fills a name/value
 * parameter table from CustomerDataTable and passes it, with a statement taken from SqlContext, to
 * the SQLHelperBase chosen in the constructor. It returns either the queried rows or the integer
 * that ExecuteSql or UpdateDataTable reports. The helper field is set only in the constructor, so
 * every call depends on it.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    public class RightOfRole
    {
        SQLHelperBase helper;
        string DbType = "";
        /// <summary>
        /// dbType is passed to SQLHelperBase.GetHelper to pick the helper; the string is kept in
        /// DbType but not read again after this.
        /// </summary>
        public RightOfRole(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }
        public DataTable GetRightOfRoleData()
        {
            return helper.Query(SqlContext.GetRightOfRoleData);
        }
        public DataTable GetRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            // Rows are parameter name and value pairs; the names must match the placeholders in
            // the SqlContext statement.
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@role_class_id",classID);
            tablePara.Rows.Add("@right_id", rightID);
            tablePara.Rows.Add("@dept_code", deptCode);
            return helper.Query(SqlContext.GetRightOfRoleBy,tablePara);
        }
        
        public int InsertRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@role_class_id", classID);
            tablePara.Rows.Add("@right_id", rightID);
            tablePara.Rows.Add("@dept_code", deptCode);
            return helper.ExecuteSql(SqlContext.InsertRightOfRole,tablePara);
        }
         
        public int DeleteRightOfRoleBy(int classID, int rightID, string deptCode)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@role_class_id", classID);
            tablePara.Rows.Add("@right_id", rightID);
            tablePara.Rows.Add("@dept_code", deptCode);
            return helper.ExecuteSql(SqlContext.DeleteRightOfRoleBy,tablePara);
        }

        public int DeleteAllRightOfRole(int classID)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            // This method and DeleteRightOfRole use @original_-prefixed names, unlike the insert
            // and select calls. Their names must stay in step with their own delete statements.
            tablePara.Rows.Add("@original_class_id", classID);
            return helper.ExecuteSql(SqlContext.DeleteAllRightOfRole, tablePara);
        }

        public int DeleteRightOfRole(int classID, int rightID)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@original_class_id", classID);
            tablePara.Rows.Add("@original_right_id", rightID);
            return helper.ExecuteSql(SqlContext.DeleteRightOfRole, tablePara);
        }

        public int InsertRightOfRole(int classID, int rightID)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@role_class_id", classID);
            tablePara.Rows.Add("@right_id", rightID);
            // Reuses the insert statement from InsertRightOfRoleBy but passes null for dept_code,
            // so no department value is supplied.
            tablePara.Rows.Add("@dept_code", null);
            return helper.ExecuteSql(SqlContext.InsertRightOfRole, tablePara);
        }
        public DataTable GetRightIDByClassID(int classID)
        {
            DataTable tablePara = CustomerDataTable.GetDataTable();
            tablePara.Rows.Add("@class_id", classID);
            return helper.Query(SqlContext.GetRightIDByClassID,tablePara);
        }

        public int UpdateRightOfRole(DataTable tableRightOfRole)
        {
            //单表更新结果集
            string commandText = SqlContext.UpdateRightOfRoleCommandText;
            //非当前行值作为参数顺序配置
            DataTable tableParam = CustomerDataTable.GetParamTable();
            // Each row maps a parameter to a column of tableRightOfRole. The flag is false for the
            // three plain parameters and true for the three @original_ ones, which read the same
            // columns.
            tableParam.Rows.Add("@role_class_id", "role_class_id", false);
            tableParam.Rows.Add("@right_id", "right_id", false);
            tableParam.Rows.Add("@dept_code", "dept_code", false);
            tableParam.Rows.Add("@original_role_class_id", "role_class_id", true);
            tableParam.Rows.Add("@original_right_id", "right_id", true);
            tableParam.Rows.Add("@original_dept_code", "dept_code", true);
            // tableRightOfRole must carry role_class_id, right_id and dept_code columns for these
            // mappings to resolve.
            return helper.UpdateDataTable(tableRightOfRole, commandText, tableParam);
        }
    }
}
