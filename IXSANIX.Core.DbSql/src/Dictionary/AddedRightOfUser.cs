/*
 * Reads and writes a user's added-right records through a SQL helper chosen from the database type
 * string given to the constructor. Each method packs its arguments into a parameter table of name
 * and value rows, then runs the matching SqlContext statement. The parameter names must match the
 * placeholders in that statement. Writes return the count reported by the helper's ExecuteSql, and
 * reads return the DataTable from Query.
 */
using System.Collections.Generic;
using System.Data;
using IXSANIX.Core.SQLHelper;
using IXSANIX.Core.Data;

namespace IXSANIX.Core.DbSql.Dictionary
{
    /// <summary>
    /// 加权
    /// </summary>
    public class AddedRightOfUser
    {
        /// <summary>
        /// Set once in the constructor and shared by every method, so one instance always works
        /// against the database named by DbType.
        /// </summary>
        SQLHelperBase helper = null;
        string DbType = "";
        public AddedRightOfUser(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 插入加权表
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="rightID"></param>
        ///  <param name="isAllow"></param>
        /// <returns></returns>
        public int InsertAddedRightOfUserTable(string userID, int rightID, int isAllow)
        {
            // Each row is one parameter: first its name as written in the SQL text, then its
            // value.
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@user_id", userID });
            paraTable.Rows.Add(new object[] { "@right_id", rightID });
            paraTable.Rows.Add(new object[] { "@is_allow", isAllow });
            // isAllow is passed through as given; this method does not check it against any range
            // of values.
            return helper.ExecuteSql(SqlContext.InsertAddedRightOfUserTable, paraTable);
        }

        /// <summary>
        /// 删除加权
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="rightID"></param>
        /// <returns></returns>
        public int DeleteAddedRightOfUserTable(string userID, int rightID)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@user_id", userID });
            paraTable.Rows.Add(new object[] { "@right_id", rightID });
            // Both keys are bound; the statement text in SqlContext decides how they select the
            // rows to delete.
            return helper.ExecuteSql(SqlContext.DeleteAddedRightOfUserTable, paraTable);
        }

        /// <summary>
        /// 通过用户ID获取加权数据
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public DataTable GetDataByUserID(string userID)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@user_id", userID });
            return helper.Query(SqlContext.GetAddedRightByUserID, paraTable);
        }

        /// <summary>
        /// 通过用户UD和权限ID获取加权数据
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="rightID"></param>
        /// <returns></returns>
        public DataTable GetDataByUserIdAndRightId(string userID, int rightID)
        {
            DataTable paraTable = CustomerDataTable.GetDataTable();
            paraTable.Rows.Add(new object[] { "@user_id", userID });
            paraTable.Rows.Add(new object[] { "@right_id", rightID });
            return helper.Query(SqlContext.GetAddedRightByUserIdAndRightId, paraTable);
        }

        /// <summary>
        /// 获取加权数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAddRightsData()
        {
            // No parameters are bound here, so null is passed in place of a parameter table.
            return helper.Query(SqlContext.GetAddedRightTable, null);
        }
    }
}
