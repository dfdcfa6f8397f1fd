/*
 * Runs SQL Server statements, queries, stored procedures and DataTable write-backs against a
 * connection string taken from application configuration. Each public call builds its own
 * SqlConnection, opens it through OpenConn (QueryProc instead lets the data adapter open it) and
 * closes it through CloseConn in a finally block, so no connection lasts beyond the call. Commands
 * get a 10-second timeout. Query parameters come in as a DataTable whose rows hold a "param" name
 * and a "value", and a value whose text is empty is sent as DBNull. Exists builds on GetSingle,
 * and ExecuteSqlTran runs a list of statements inside one transaction that is rolled back on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;

namespace IXSANIX.Core.SQLHelper
{
    /// <summary>
    /// Holds no open connection between calls; the only instance state is the connection string, so
    /// calls on one instance do not share a connection or a transaction.
    /// </summary>
    public class SqlServerHelper : SQLHelperBase
    {
        /// <summary>
        /// Read by every query and update method when it creates its connection; being a public
        /// field, it can be reassigned after construction to point later calls at another database.
        /// </summary>
        public string ConnectionString = "";
        public SqlServerHelper()
        {

            // If the configuration has no "IXSANIXConnectionString" entry, ConnectionString stays
            // empty, and every later open fails inside OpenConn.
            if (ConfigurationManager.ConnectionStrings["IXSANIXConnectionString"] != null)
            {
                ConnectionString = ConfigurationManager.ConnectionStrings["IXSANIXConnectionString"].ToString();
            }
        }
        public override int DropDb(List<string> SQLStringList,string connstr)
        {
            return 0;
        }
        /// <summary>
        /// 测试数据库连接
        /// </summary>
        /// <param name="strConnection">连接字符串</param>
        public override int TestConnection(string strConnection)
        {
            // The connection string tested is the one passed in by the caller. Whether
            // the connection opened is reported as 0 for success and -1 for failure, and the
            // exception is swallowed.
            using (SqlConnection Conn = new SqlConnection(strConnection))
            {
                try
                {
                    // OpenConn can throw; the catch below turns any such failure into -1, and on
                    // success the using block closes the connection when it disposes it.
                    OpenConn(Conn);

                    return 0;
                }
                catch
                {
                    CloseConn(Conn);
                    return -1;
                }
            }
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="dataTable">SQL带参数</param>
        public override int ExecuteSql(string sql, DataTable dataTable)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    // The timeout is in seconds; a statement running longer than 10 seconds fails
                    // with a SqlException, which reaches the caller through the catch below.
                    cmd.CommandTimeout = 10;
                    
                    try
                    {
                        OpenConn(conn);
                        cmd.Connection = conn;
                        cmd.CommandText = sql;

                        // A null table means the SQL has no parameters; otherwise each row must
                        // have "param" and "value" columns, or the column lookup throws.
                        if (dataTable != null)
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                SqlParameter param = new SqlParameter();

                                // Both an empty string and DBNull.Value give "" from ToString, so
                                // both are sent as DBNull; a value such as 0 gives "0" and is sent
                                // as the original object.
                                param.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                param.ParameterName = dataTable.Rows[i]["param"].ToString();
                                cmd.Parameters.Add(param);
                            }
                        }
                        // The count is the number of rows affected, or -1 for statements that
                        // report no row count.
                        int result = cmd.ExecuteNonQuery();
                        return result;
                    }
                    catch (System.Exception e)
                    {
                        throw e;
                    }
                    finally
                    {
                        cmd.Dispose();
                        CloseConn(conn);
                    }
                }
            }
        }

        /// <summary>
        /// 执行带参数的SQL语句组
        /// </summary>
        /// <param name="SQLStringList">要支持执行的T-SQL语句的集合</param>
        public override int ExecuteSqlTran(List<String> SQLStringList, List<DataTable> dtParam)
        {
            // The command and transaction are declared outside the try so that the catch can roll
            // back and the finally can dispose whatever was created before a failure.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                SqlCommand cmd = null;
                SqlTransaction trans = null;
                try
                {
                    OpenConn(conn);
                    cmd = new SqlCommand();
                    cmd.CommandTimeout = 10;
                    cmd.Connection = conn;
                    trans = conn.BeginTransaction();
                    cmd.Transaction = trans;
                    // Running total of affected rows across all statements; for example,
                    // statements touching 2 and 3 rows give 5.
                    int num2 = 0;
                    for (int i = 0; i < SQLStringList.Count; i++)
                    {
                        string strsql = SQLStringList[i];

                        // Blank or one-character entries are skipped, but i still advances, so
                        // dtParam[i] stays lined up with the same statement index.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;

                            // When dtParam is not null it is indexed by the statement index, so it
                            // needs at least as many entries as SQLStringList; a shorter list
                            // throws here and the transaction is rolled back.
                            if (dtParam != null && dtParam[i] != null)
                            {
                                for (int j = 0; j < dtParam[i].Rows.Count; j++)
                                {
                                    SqlParameter param = new SqlParameter();
                                    param.Value = dtParam[i].Rows[j]["value"].ToString() == "" ? DBNull.Value : dtParam[i].Rows[j]["value"];
                                    param.ParameterName = dtParam[i].Rows[j]["param"].ToString();
                                    cmd.Parameters.Add(param);
                                }
                            }
                            num2 += cmd.ExecuteNonQuery();
                            // Clearing is needed because the same command object is reused;
                            // without it, the next statement would also carry this statement's
                            // parameters.
                            cmd.Parameters.Clear();
                        }
                    }
                    // Nothing is committed until every statement has run, so a failure in any one
                    // of them undoes all the earlier ones.
                    trans.Commit();
                    return num2;
                }
                catch (System.Exception e)
                {
                    // trans is still null when OpenConn or BeginTransaction fails, in which case
                    // there is nothing to roll back.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    throw e;
                }
                finally
                {
                    if (cmd != null)
                    {
                        cmd.Dispose();
                    }
                    CloseConn(conn);
                }
            }
        }

        /// <summary>
        /// 执行SQL返回DataTable
        /// </summary>
        /// <param name="sqlString">SQL语句</param>
        /// <param name="dataTable">SQL带参数</param>
        /// <returns></returns>
        public override DataTable Query(string sqlString, DataTable dataTable)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.CommandTimeout = 10;
                  
                    using (SqlDataAdapter command = new SqlDataAdapter())
                    {
                        DataSet dataSet = new DataSet();
                        try
                        {
                            OpenConn(conn);
                            // The adapter uses the command that is set up below; because the
                            // connection is already open, Fill leaves it open, and CloseConn in
                            // the finally closes it.
                            command.SelectCommand = cmd;
                            cmd.Connection = conn;
                            cmd.CommandText = sqlString;

                            if (dataTable != null)
                            {
                                for (int i = 0; i < dataTable.Rows.Count; i++)
                                {
                                    SqlParameter param = new SqlParameter();
                                    param.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                    param.ParameterName = dataTable.Rows[i]["param"].ToString();
                                    cmd.Parameters.Add(param);
                                }
                            }
                            // Result sets are loaded as "ds", "ds1" and so on, but only the first
                            // is returned below.
                            command.Fill(dataSet, "ds");
                        }
                        catch (System.Exception e)
                        {
                            // The caller receives a plain Exception that holds only the original
                            // message, without the SqlException type or its error numbers.
                            throw new Exception(e.Message);
                        }
                        finally
                        {
                            cmd.Dispose();
                            CloseConn(conn);
                        }
                        // Runs after the finally has closed the connection; if the SQL yields no
                        // result set the DataSet has no table and this index throws.
                        return dataSet.Tables[0];
                    }
                }
            }
        }

        /// <summary>
        /// 执行SQL，返回一行一列
        /// </summary>
        /// <param name="sqlString">SQL语句</param>
        /// <param name="dataTable">SQL带参数</param>
        public override object GetSingle(string sqlString,  DataTable dataTable)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.CommandTimeout = 10;
                    try
                    {
                        OpenConn(conn);
                        cmd.Connection = conn;
                        cmd.CommandText = sqlString;

                        if (dataTable != null)
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                SqlParameter param = new SqlParameter();
                                param.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                param.ParameterName = dataTable.Rows[i]["param"].ToString();
                                cmd.Parameters.Add(param);
                            }
                        }
                        // ExecuteScalar gives the first column of the first row, null when there
                        // are no rows, and DBNull when that cell is NULL; both cases are returned
                        // as null.
                        object result = cmd.ExecuteScalar();
                        if (Object.Equals(result, null) || Object.Equals(result, DBNull.Value))
                        {
                            return null;
                        }
                        else
                        {
                            return result;
                        }
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        throw e;
                    }
                    finally
                    {
                        cmd.Dispose();
                        CloseConn(conn);
                    }
                }
            }
        }
        /// <summary>
        /// 执行查询，返回DataTable
        /// </summary>
        /// <param name="procedureName">存储过程名称</param>
        /// <param name="dataTable">存储过程参数</param>
        public override DataTable QueryProc(string procedureName, DataTable dataTable)
        {
            // Unlike the other methods, the connection is not opened here; Fill opens a closed
            // connection itself and closes it again when it is done.
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                SqlCommand cmd = null;
                try
                {
                    cmd = new SqlCommand();
                    cmd.CommandTimeout = 10;
                    cmd.CommandText = procedureName;
                    cmd.Connection = conn;
                    cmd.CommandType = CommandType.StoredProcedure;

                    if (dataTable != null)
                    {
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            // A new SqlParameter has Direction Input and a null Value, so the
                            // first branch is taken and the value is always filled in from the
                            // row, with empty text becoming DBNull.
                            SqlParameter parameters = new SqlParameter();
                            if (parameters.Direction == ParameterDirection.InputOutput || parameters.Direction == ParameterDirection.Input)
                            {
                                if (parameters.Value == null)
                                {
                                    parameters.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                }
                            }
                            else
                            {
                                parameters.Value = DBNull.Value;
                            }
                            parameters.ParameterName = dataTable.Rows[i]["param"].ToString();
                            cmd.Parameters.Add(parameters);

                        }
                    }

                    using (SqlDataAdapter command = new SqlDataAdapter(cmd))
                    {
                        DataSet dataSet = new DataSet();
                        command.Fill(dataSet, "ds");
                        // Clears the parameters after the fill; the result is the first result set
                        // the procedure returns.
                        cmd.Parameters.Clear();
                        return dataSet.Tables[0];
                    }
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    // As in Query, the caller receives a plain Exception carrying only the
                    // message; non-SQL exceptions pass out unchanged.
                    throw new Exception(e.Message);
                }
                finally
                {
                    cmd.Dispose();
                    CloseConn(conn);
                }
            }
        }
        /// <summary>
        /// 查询是否对象存在
        /// </summary>
        /// <param name="sql">SQL语句(带参数占位符)</param>
        /// <param name="dataTable">参数</param>
        public override bool Exists(string sql,DataTable dataTable)
        {
            // Expects the SQL to return a single number, as a COUNT query does; no rows or a NULL
            // cell count as 0.
            object obj = GetSingle(sql,  dataTable);
            int cmdresult;
            if (Object.Equals(obj, null) || Object.Equals(obj, DBNull.Value))
            {
                cmdresult = 0;
            }
            else
            {
                // The text must parse as an int: for example, 3 gives true and 0 gives false,
                // while "2.5" or a word throws FormatException.
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 打开数据库连接
        /// </summary>
        private void OpenConn(SqlConnection conn)
        {
            // Captured before the attempt so that the error can report the timeout setting; the
            // default is 15 seconds unless the connection string changes it.
            int timeout = conn.ConnectionTimeout;
            try
            {
                if (conn.State == ConnectionState.Open)
                {
                    return;
                }
                else if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                conn.Open();
            }
            catch (System.Exception e)
            {
                // On failure the exception carries text such as "ConnectionTimeout is :15" in
                // HelpLink before it is rethrown.
                e.HelpLink = "ConnectionTimeout is :" + timeout;
                throw e;
            }
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        private static void CloseConn(SqlConnection conn)
        {
            // A null connection is ignored, so callers can call this from finally blocks without
            // checking first.
            if (conn != null)
            {
                if (conn.State == ConnectionState.Closed)
                {
                    return;
                }
                else if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 更新表格数据源  结构名用语句 其他用变换过的，列名不变的的datatable 指定数据源对应关系
        /// </summary>
        /// <param name="dataTable">需要更新的表格  变名后结构名不变源</param>
        /// <param name="strSQL">更新语句</param>
        /// <param name="tableParam">参数对应关系  param参数名 source列名原名 isOriginal 是否用原值 mark是否标识  唯一键信息</param>
        /// <returns></returns>
        public override int UpdateDataTable(DataTable dataTable, string strSQL, DataTable tableParam)
        {
            int result = 0;
            using (SqlConnection Conn = new SqlConnection(ConnectionString))
            {
                SqlCommand cmd = null;
                try
                {
                    OpenConn(Conn);
                    // The SQL must refer to the parameters named in tableParam; each row of
                    // tableParam maps one parameter to a column of dataTable.
                    cmd = new SqlCommand(strSQL, Conn);
                    cmd.CommandTimeout = 10;
                    cmd.CommandText = strSQL;

                    // Only an update command is set, so dataTable should hold only modified rows;
                    // an added or deleted row makes Update throw because it has no insert or
                    // delete command.
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.UpdateCommand = cmd;
                    sda.UpdateCommand.CommandType = CommandType.Text;
                    for (int i = 0; i < tableParam.Rows.Count; i++)
                    {
                        SqlParameter para = new SqlParameter();
                        para.ParameterName = tableParam.Rows[i]["param"].ToString();
                        para.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        // The column must hold a bool; DBNull or any other type makes this cast
                        // throw. When it is true the parameter takes the value from before the
                        // edit, for example to match the old key in a WHERE clause.
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            para.SourceVersion = DataRowVersion.Original;
                        }

                        sda.UpdateCommand.Parameters.Add(para);
                        
                    }
                    // Runs the update once for each modified row and returns how many rows were
                    // updated; it does not call AcceptChanges on the table itself.
                    result = sda.Update(dataTable);
                }
                catch (System.Exception e)
                {
                    throw e;
                }
                finally
                {
                    if (cmd != null)
                    {
                        cmd.Dispose();
                    }
                    CloseConn(Conn);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes all changes in dataTable back to the database, using strUpdate for modified rows,
        /// strInsert for added rows and strDel for deleted rows. Each command gets the full
        /// parameter set built from tableParam.
        /// </summary>
        public override int UpdateDataTable(DataTable dataTable, string strUpdate,string strInsert,string strDel, DataTable tableParam)
        {
            int result = 0;
            using (SqlConnection Conn = new SqlConnection(ConnectionString))
            {
               
                try
                {
                    OpenConn(Conn);
                   
                    SqlDataAdapter sda = new SqlDataAdapter();
                    sda.UpdateCommand = new SqlCommand(strUpdate, Conn);
                    sda.InsertCommand = new SqlCommand(strInsert, Conn);
                    sda.DeleteCommand = new SqlCommand(strDel, Conn);
                    sda.UpdateCommand.CommandType = CommandType.Text;
                    sda.InsertCommand.CommandType = CommandType.Text;
                    sda.DeleteCommand.CommandType = CommandType.Text;
                    // Each mapping row creates three separate parameter objects because one
                    // SqlParameter can belong to only one command's collection, and adding it to a
                    // second one throws.
                    for (int i = 0; i < tableParam.Rows.Count; i++)
                    {
                        SqlParameter para = new SqlParameter();
                        para.ParameterName = tableParam.Rows[i]["param"].ToString();
                        para.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        // The same isOriginal flag applies to all three commands, so a parameter
                        // mapped to the original value also reads the original value for inserts
                        // and deletes.
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            para.SourceVersion = DataRowVersion.Original;
                        }

                        sda.UpdateCommand.Parameters.Add(para);
                        SqlParameter para2 = new SqlParameter();
                        para2.ParameterName = tableParam.Rows[i]["param"].ToString();
                        para2.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            para2.SourceVersion = DataRowVersion.Original;
                        }

                        sda.InsertCommand.Parameters.Add(para2);
                        SqlParameter para3 = new SqlParameter();
                        para3.ParameterName = tableParam.Rows[i]["param"].ToString();
                        para3.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            para3.SourceVersion = DataRowVersion.Original;
                        }

                        sda.DeleteCommand.Parameters.Add(para3);
                        
                       
                    }
                    // The adapter picks the command by each row's state and returns the total
                    // number of rows it changed across all three kinds.
                    result = sda.Update(dataTable);
                }
                catch (System.Exception e)
                {
                    throw e;
                }
                finally
                {
                    CloseConn(Conn);
                }
            }
            return result;
        }
    }
}
