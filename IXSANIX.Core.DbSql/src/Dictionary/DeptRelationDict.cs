/*
 * Reads the department hierarchy table and adds a relation row through a helper chosen by the
 * database type string.
 */
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// The department hierarchy (dept_level_relation).
    /// </summary>
    public class DeptRelationDict
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public DeptRelationDict(string dbType)
        {
            DbType = dbType;
            helper = SQLHelperBase.GetHelper(DbType);
        }

        public DataTable GetTable()
        {
            return helper.Query(SqlContext.GetDeptRelationTable);
        }

        public int InsertDeptRelation(string upperDeptCode, string deptCode)
        {
            DataTable dt = CustomerDataTable.GetDataTable();
            dt.Rows.Add(new object[] { "@dept_code", deptCode });
            // The arguments arrive upper first, but the parameter rows list @dept_code first; each
            // row pairs a name with its value.
            dt.Rows.Add(new object[] { "@upper_dept_code", upperDeptCode });
            return helper.ExecuteSql(SqlContext.InsertDeptRelationData, dt);
        }
    }
}
