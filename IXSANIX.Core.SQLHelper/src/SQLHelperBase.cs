/*
 * Defines the operations every database helper provides, plus parameterless overloads that pass
 * null for the parameter table. It also has two factories that pick a concrete helper from a
 * database-type string. Callers get an instance through GetHelper and then use only these members,
 * so the concrete class stays hidden behind this contract.
 */
using System.Collections.Generic;
using System.Data;

namespace IXSANIX.Core.SQLHelper
{
    public abstract class SQLHelperBase
    {
        //默认连接字符串

        public static string strConnection = "Server=127.0.0.1;Port=5432;User Id=postgres;Password=YOUR_PASSWORD;Database=IXSANIX;";
        public abstract int TestConnection(string strConnection);
        public abstract int ExecuteSql(string sql, DataTable dataTable);
        public abstract int ExecuteSqlTran(List<string> sqlStringList, List<DataTable> dtParam);
        public abstract DataTable Query(string sqlString, DataTable dataTable);
        public abstract object GetSingle(string sqlString, DataTable dataTable);
        public abstract int DropDb(List<string> SQLStringList, string connstr);
        public abstract DataTable QueryProc(string procedureName, DataTable dataTable);
        public abstract bool Exists(string strSql, DataTable dataTable);
        public abstract int UpdateDataTable(DataTable dataTable, string strSQL, DataTable tableParam);
        public abstract int UpdateDataTable(DataTable dataTable, string strUpdate, string strInsert, string strDel, DataTable tableParam);
        // 无参数的调用形式
        public int ExecuteSql(string sql) { return ExecuteSql(sql, null); }
        /// <summary>
        /// In OracleHelper a null parameter list means that none of the statements gets parameters.
        /// </summary>
        public int ExecuteSqlTran(List<string> sqlStringList) { return ExecuteSqlTran(sqlStringList, null); }
        public DataTable Query(string sqlString) { return Query(sqlString, null); }
        public object GetSingle(string sqlString) { return GetSingle(sqlString, null); }
        public DataTable QueryProc(string procedureName) { return QueryProc(procedureName, null); }
        public bool Exists(string strSql) { return Exists(strSql, null); }
        /// <summary>
        /// 按数据库类型创建帮助实例
        /// 使用默认数据库连接字符串
        /// </summary>
        /// <param name="dbType">数据库类型,可选值：Local和sqlserver和oracle</param>
        /// <returns></returns>
        public static SQLHelperBase GetHelper(string dbType)
        {
            SQLHelperBase obj = null;
            // Matching is exact and case-sensitive, so "Oracle" or an unknown name falls through
            // and null is returned, and callers must check the result.
            if (dbType == "Local") obj = new PostgreHelper();
            else if (dbType == "sqlserver") obj = new SqlServerHelper();
            else if (dbType == "oracle") obj = new OracleHelper();
            return obj;

        }
        /// <summary>
        /// 按数据库类型创建帮助实例
        /// sqlserver和oracle调用自定数据库字符串
        /// </summary>
        /// <param name="dbType">数据库类型,可选值：Local和sqlserver和oracle</param>
        /// <param name="ConnectionString">连接字符串</param>
        /// <returns></returns>
        public static SQLHelperBase GetHelper(string dbType, string ConnectionString)
        {
            SQLHelperBase obj = null;
            // Only the sqlserver and oracle branches assign the given string, so for "Local" it
            // isn't used. For oracle it replaces whatever the constructor read from config.
            if (dbType == "Local") obj = new PostgreHelper();
            else if (dbType == "sqlserver")
            {
                obj = new SqlServerHelper();
                ((SqlServerHelper)obj).ConnectionString = ConnectionString;
            }
            else if (dbType == "oracle")
            {
                obj = new OracleHelper();
                ((OracleHelper)obj).ConnectionString = ConnectionString;
            }
            return obj;
        }

    }
}
