/*
 * Wraps a database helper chosen by the type name given to the constructor. The connection string
 * set here goes into a static field of SQLHelperBase, so every helper in the process shares it.
 * Connection tests and the version query go through the chosen helper.
 */
using System.Data;
using IXSANIX.Core.SQLHelper;

namespace IXSANIX.Core.DbSql
{
    public class DbCommon
    {
        private SQLHelperBase helper;
        private string DbType = "";
        public DbCommon(string dbType)
        {
            this.DbType = dbType;
            helper = SQLHelperBase.GetHelper(this.DbType);
        }

        /// <summary>
        /// 连接数据库
        /// </summary>
        public void SetConnection(string connectString)
        {
            // A null or empty string is ignored, so the connection string set earlier stays in
            // effect.
            if (!string.IsNullOrEmpty(connectString))
            {
                SQLHelperBase.strConnection = connectString;
            }
        }
   
        /// <summary>
        /// 用于检查连接是否成功
        /// </summary>
        /// <param name="strConnection">连接字符串</param>
        public int TestConnection(string strConnection)
        {
            return helper.TestConnection(strConnection);
        }

        /// <summary>
        /// 执行SQL语句，实现数据库事务。
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="sqlcon">连接字符串</param>
        public bool ExecuteSqlTran(string sql, string sqlcon)
        {
            // This local PostgreHelper hides the field, so the transaction runs through it
            // whatever type name was passed to the constructor.
            PostgreHelper helper = new PostgreHelper();
            return helper.SqlTran(sql, sqlcon);
           
        }

        public string GetDBversion()
        {
            return (string)helper.GetSingle(SqlContext.GetDBversion);
        }
    }
}
