/*
 * Runs SQL text, transactions, scalar queries, stored procedures and DataTable write-backs against
 * Oracle through ODP.NET, implementing the SQLHelperBase contract. Each method except
 * TestConnection opens its own connection from ConnectionString, so no connection state is shared
 * between calls. SQL text goes through ReplaceSQL and parameter names go through ReplaceParaSign,
 * and both apply the same '@'-to-':' and date renaming, so placeholders and names stay matched.
 * Parameters arrive as DataTable rows with "param" and "value" columns, plus "source" and
 * "isOriginal" for the update methods, and values pass through ParaValueTypeCast before binding.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration; 
using System.Text.RegularExpressions;
using Oracle.DataAccess.Client;

namespace IXSANIX.Core.SQLHelper
{
	/// <summary>
	/// 数据访问抽象基础类
	/// </summary>
    public class OracleHelper:SQLHelperBase
    {
        /// <summary>
        /// Stays empty when the config has no IXSANIXConnectionString entry and no string is
        /// assigned afterwards.
        /// </summary>
        public string ConnectionString = "";
      
        /// <summary>
        /// Reads the IXSANIXConnectionString entry from the application config when it is present.
        /// GetHelper(dbType, ConnectionString) overwrites the field right after construction, so
        /// the config value only applies to the one-argument factory or to direct construction.
        /// </summary>
        public OracleHelper()
        {
            if (ConfigurationManager.ConnectionStrings["IXSANIXConnectionString"] != null)
            {
               ConnectionString = ConfigurationManager.ConnectionStrings["IXSANIXConnectionString"].ToString();
            }
        }
        public override int DropDb(List<string> SQLStringList, string connstr)
        {
            return 0;
        }
         /// <summary>
        /// 测试数据连接
        /// </summary>
        /// <returns>0成功，-1失败</returns>
        public override int TestConnection(string strConnection)
        {
            // Opens the strConnection argument, so the given string is the one tested.
            using (OracleConnection connection = new OracleConnection(strConnection))
            {
                // Any failure while opening, such as a malformed string or an unreachable server,
                // is caught and reported as -1. On success the using block disposes the connection
                // that was just opened.
                try
                {
                    OpenConn(connection);
                    return 0;
                }
                catch
                {
                    CloseConn(connection);
                    return -1;
                }
            }
        }
        /// <summary>
        /// 执行指定连接字符串,类型的Sql命令
        /// </summary>
        /// <param name="sql">T-Sql语句</param>
        /// <param name="dataTable">参数</param>
        /// <returns>影响的记录数</returns>
        public override int ExecuteSql(string sql, DataTable dataTable)
        {
            using (OracleConnection connection = new OracleConnection(ConnectionString))
            {
                using (OracleCommand cmd = new OracleCommand())
                {
                    try
                    {
                        OpenConn(connection);
                        cmd.Connection = connection;
                        //执行输入了oracle特殊字符的sql语句（":"等）
                        cmd.CommandText = ReplaceSQL(sql);
                        // BindByName makes ODP.NET match parameters by name instead of by
                        // position, so the rows of dataTable may come in any order relative to the
                        // placeholders in the SQL.
                        cmd.BindByName = true;
                        // A null dataTable means the statement has no parameters. Each row must
                        // have "param" and "value" columns, otherwise the lookup throws and the
                        // catch rethrows.
                        if (dataTable != null)
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                OracleParameter para = new OracleParameter();
                                // Empty and null values become DBNull, and dates are sent as dates.
                                para.Value = ParaValueTypeCast(dataTable.Rows[i]["value"]);
                                para.ParameterName = ReplaceParaSign(dataTable.Rows[i]["param"].ToString());
                                cmd.Parameters.Add(para);
                            }
                        }
                        // Returns the provider's affected-row count, for example 3 for an UPDATE
                        // that changed three rows.
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (Exception ex)
                    {
                        cmd.Dispose();
                        CloseConn(connection);
                        throw ex;
                    }
                }
            }
        }
        /// <summary>
        /// 事务执行多条语句
        /// </summary>
        /// <param name="SQLStringList">SQL语句集合</param>
        /// <returns>影响记录数</returns>
        public override int ExecuteSqlTran(List<String> SQLStringList, List<DataTable> dtParam)
        {
            using (OracleConnection connection = new OracleConnection(ConnectionString))
            {
                OpenConn(connection);
                OracleCommand cmd = connection.CreateCommand();
                cmd.Connection = connection;
                // One transaction and one command object are shared by all statements. OpenConn
                // and BeginTransaction run before the try, so a failure there propagates without
                // reaching the rollback.
                OracleTransaction trans = connection.BeginTransaction();
                cmd.Transaction = trans;
                cmd.BindByName = true;
                try
                {
                    int count = 0;
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string sql = SQLStringList[n];
                        // Blank or one-character entries such as "" or ";" are skipped. n still
                        // advances, so dtParam[n] stays aligned with SQLStringList[n].
                        if (sql.Trim().Length > 1)
                        {
                            //执行输入了oracle特殊字符的sql语句（":"等）
                            cmd.CommandText = ReplaceSQL(sql);
                            // When dtParam is non-null it is indexed by statement position, so it
                            // must hold at least as many entries as SQLStringList. A null entry
                            // means that statement has no parameters.
                            if (dtParam != null && dtParam[n] != null)
                            {
                                //填充参数
                                for (int i = 0; i < dtParam[n].Rows.Count; i++)
                                {
                                    OracleParameter para = new OracleParameter();
                                    para.Value = ParaValueTypeCast(dtParam[n].Rows[i]["value"]);
                                    para.ParameterName = ReplaceParaSign(dtParam[n].Rows[i]["param"].ToString());
                                    cmd.Parameters.Add(para);
                                }
                            }
                            // count sums the rows of all statements, for example 2 + 3 = 5 for two
                            // updates. The Clear below keeps one statement's parameters from being
                            // sent with the next statement on the shared command.
                            count += cmd.ExecuteNonQuery();
                            //填充完参数后还原
                            cmd.Parameters.Clear();
                        }
                    }
                    trans.Commit();
                    return count;
                }
                catch (Exception ex)
                {
                    // Any failing statement, or a bad parameter table, rolls back every earlier
                    // statement in the list, so either all of them commit or none persist.
                    trans.Rollback();
                    throw ex;
                }
                finally
                {
                    cmd.Dispose();
                    CloseConn(connection);
                }
            }
        }
        /// <summary>
        /// 执行查询语句，返回查询结果(DataTable)。
        /// </summary>
        /// <param name="sqlString">查询语句</param>
        /// <returns>查询结果（DataTable）</returns>       
        public override DataTable Query(string sqlString, DataTable dataTable)
        {
            using (OracleConnection connection = new OracleConnection(ConnectionString))
            {
                using (OracleCommand cmd = new OracleCommand())
                {
                    using (OracleDataAdapter sqlDA = new OracleDataAdapter())
                    {
                        DataSet ds = new DataSet();
                        try
                        {
                            OpenConn(connection);
                            sqlDA.SelectCommand = cmd;
                            cmd.Connection = connection;
                            //执行输入了oracle特殊字符的sql语句（":"等）
                            cmd.CommandText = ReplaceSQL(sqlString);
                            cmd.BindByName = true;
                            if (dataTable != null)
                            {
                                for (int i = 0; i < dataTable.Rows.Count; i++)
                                {
                                    OracleParameter para = new OracleParameter();
                                    para.Value = ParaValueTypeCast(dataTable.Rows[i]["value"]);
                                    para.ParameterName = ReplaceParaSign(dataTable.Rows[i]["param"].ToString());
                                    cmd.Parameters.Add(para);
                                }
                            }
                            // Fill puts the result in a table named "ds" inside a fresh DataSet.
                            // Tables[0] is that table, with columns following the select list.
                            sqlDA.Fill(ds, "ds");
                        }
                        catch (Exception ex)
                        {
                            cmd.Dispose();
                            CloseConn(connection);
                            // Only the message is carried over, so the error reaches the caller as
                            // a plain Exception and not as a provider exception.
                            throw new Exception(ex.Message);
                        }
                        return ds.Tables[0];
                    }
                }
            }
        }
        /// <summary>
        /// 执行一条计算查询结果语句，返回查询结果(object)。
        /// </summary>
        /// <param name="sqlString">计算查询结果语句</param>
        /// <returns>查询结果（object）</returns>       
        public override object GetSingle(string sqlString, DataTable dataTable)
        {
            using (OracleConnection connection = new OracleConnection(ConnectionString))
            {
                using (OracleCommand cmd = new OracleCommand())
                {
                    try
                    {
                        OpenConn(connection);
                        cmd.Connection = connection;
                        //执行输入了oracle特殊字符的sql语句（":"等）
                        cmd.CommandText = ReplaceSQL(sqlString);
                        cmd.BindByName = true;
                        if (dataTable != null)
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                OracleParameter para = new OracleParameter();
                                para.Value = ParaValueTypeCast(dataTable.Rows[i]["value"]);
                                para.ParameterName = ReplaceParaSign(dataTable.Rows[i]["param"].ToString());
                                cmd.Parameters.Add(para);
                            }
                        }
                        // ExecuteScalar yields the first column of the first row. An empty result
                        // and a NULL value both come back as null, so callers can't tell the two
                        // apart.
                        object obj = cmd.ExecuteScalar();
                        if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
                        {
                            return null;
                        }
                        else
                        {
                            return obj;
                        }
                    }
                    catch (SqlException ex)
                    {
                        cmd.Dispose();
                        CloseConn(connection);
                        throw ex;
                    }
                }
            }
        }
        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <returns>System.Data.DataTable</returns>
        public override DataTable QueryProc(string procedureName,DataTable dataTable)
        {
            // The connection is never opened here, because the data adapter's Fill opens a closed
            // connection for the call and closes it again afterwards.
            using (OracleConnection connection = new OracleConnection(ConnectionString))
            {
                OracleCommand cmd = new OracleCommand();
                cmd.CommandText = procedureName;
                cmd.Connection = connection;
                // procedureName is used directly as the command text with the StoredProcedure
                // type. Its parameters come from the same "param"/"value" rows as the other
                // methods, with names converted by ReplaceParaSign.
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.BindByName = true;
                   if (dataTable != null)
                {
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        OracleParameter para = new OracleParameter();
                        if ((para.Direction == ParameterDirection.InputOutput || para.Direction == ParameterDirection.Input) && para.Value == null)
                        {
                            para.Value = ParaValueTypeCast(dataTable.Rows[i]["value"]); 
                        }
                        else
                        {
                            para.Value = System.DBNull.Value;
                        }
                        para.ParameterName = ReplaceParaSign(dataTable.Rows[i]["param"].ToString());
                        cmd.Parameters.Add(para);
                    }
                }
                using (OracleDataAdapter sqlDA = new OracleDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    try
                    {
                        sqlDA.Fill(ds, "ds"); 
                        //填充完参数后还原
                        cmd.Parameters.Clear();
                    }
                    catch (SqlException ex)
                    {
                        throw new Exception(ex.Message);
                    }
                    finally
                    {
                        cmd.Dispose();
                        CloseConn(connection);
                    }
                    return ds.Tables[0];
                }
            }
        }
       /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>bool</returns>
        public override bool Exists(string sql, DataTable dataTable)
        {
            // The SQL is converted here and again inside GetSingle. The query is expected to
            // return a single numeric value, such as a COUNT(*).
            object obj = GetSingle(ReplaceSQL(sql), dataTable);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                // The scalar must parse as an integer: 0 gives false and 3 gives true, while a
                // value like 1.5 or 'abc' makes int.Parse throw a FormatException.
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

        private void OpenConn(OracleConnection conn)
        {
            try
            {
                // An already-open connection is reused as it is. A connection in any other
                // non-closed state, such as Broken, is closed first so that Open can run.
                if (conn.State == ConnectionState.Open) return;
                else if (conn.State != ConnectionState.Closed) conn.Close();
                conn.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static void CloseConn(OracleConnection conn)
        {
            // Tolerates null and already-closed connections, so the catch blocks can call it
            // whatever state the failed open left behind.
            if (conn == null) return;
            else if (conn.State == ConnectionState.Closed) return;
            else if (conn.State != ConnectionState.Closed)
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Writes the changed rows of dataTable back using strSQL as the adapter's only command, so
        /// only rows in the Modified state can be sent. The adapter throws for Added or Deleted
        /// rows because no insert or delete command is set. Each tableParam row maps a placeholder
        /// ("param") to a dataTable column ("source"), and "isOriginal" must be a non-null bool
        /// that selects the row's value from before the edit, as used for a WHERE key. Returns the
        /// number of rows the adapter updated.
        /// </summary>
        public override int UpdateDataTable(DataTable dataTable, string strSQL, DataTable tableParam)
        {
            int result = 0;
            using (OracleConnection conn = new OracleConnection(ConnectionString))
            {
                try
                {
                    OpenConn(conn);
                    OracleCommand cmdupdate = new OracleCommand(strSQL, conn);
                    cmdupdate.CommandText = ReplaceSQL(strSQL);
                    OracleDataAdapter da = new OracleDataAdapter();
                    da.UpdateCommand = cmdupdate;
                    da.UpdateCommand.CommandType = CommandType.Text;
                    da.UpdateCommand.BindByName = true;
                    for (int i = 0; i < tableParam.Rows.Count; i++)
                    {
                        OracleParameter Oup = new OracleParameter();
                        Oup.ParameterName = ReplaceParaSign(tableParam.Rows[i]["param"].ToString());
                        Oup.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            Oup.SourceVersion = System.Data.DataRowVersion.Original;
                        }
                        da.UpdateCommand.Parameters.Add(Oup);
                    }
                    result = da.Update(dataTable);
                }
                catch (Exception ex)
                {
                    CloseConn(conn);
                    throw ex;
                }
            }

            return result;
        }
        /// <summary>
        /// Uses the same mapping as the other overload, but with insert, update and delete
        /// commands. da.Update sends Added rows through strInsert, Modified rows through strUpdate
        /// and Deleted rows through strDel.
        /// </summary>
        public override int UpdateDataTable(DataTable dataTable, string strUpdate, string strInsert, string strDel, DataTable tableParam)
        {
            int result = 0;
            using (OracleConnection conn = new OracleConnection(ConnectionString))
            {
                try
                {
                    OpenConn(conn);
                    OracleDataAdapter da = new OracleDataAdapter();
                    da.UpdateCommand = new OracleCommand(ReplaceSQL(strUpdate), conn);
                    da.InsertCommand = new OracleCommand(ReplaceSQL(strInsert), conn);
                    da.DeleteCommand = new OracleCommand(ReplaceSQL(strDel), conn);
                    da.UpdateCommand.CommandType = CommandType.Text;
                    da.UpdateCommand.BindByName = true;
                    da.InsertCommand.CommandType = CommandType.Text;
                    da.InsertCommand.BindByName = true;
                    da.DeleteCommand.CommandType = CommandType.Text;
                    da.DeleteCommand.BindByName = true;
                    for (int i = 0; i < tableParam.Rows.Count; i++)
                    {
                        // Three separate parameter objects are built for each row because an
                        // ADO.NET parameter can belong to only one command's collection at a time.
                        OracleParameter Oup1 = new OracleParameter();
                        Oup1.ParameterName = ReplaceParaSign(tableParam.Rows[i]["param"].ToString());
                        Oup1.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            Oup1.SourceVersion = System.Data.DataRowVersion.Original;
                        }
                        // A mapping is attached only to commands whose text contains the converted
                        // name. This lets one tableParam serve all three statements even when, for
                        // example, the delete uses only the key.
                        if (da.UpdateCommand.CommandText.Contains(Oup1.ParameterName))
                        {
                            da.UpdateCommand.Parameters.Add(Oup1);
                        }
                        OracleParameter Oup2 = new OracleParameter();
                        Oup2.ParameterName = ReplaceParaSign(tableParam.Rows[i]["param"].ToString());
                        Oup2.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            Oup2.SourceVersion = System.Data.DataRowVersion.Original;
                        }
                        // This is a plain substring test, so ":id" also matches ":idx"; the
                        // update and delete commands are filtered the same way.
                        if (da.InsertCommand.CommandText.Contains(Oup2.ParameterName))
                        {
                            //控制param的个数与实际sql中param不一致
                            da.InsertCommand.Parameters.Add(Oup2);
                        }
                        OracleParameter Oup3 = new OracleParameter();
                        Oup3.ParameterName = ReplaceParaSign(tableParam.Rows[i]["param"].ToString());
                        Oup3.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if ((bool)tableParam.Rows[i]["isOriginal"])
                        {
                            Oup3.SourceVersion = System.Data.DataRowVersion.Original;
                        }
                        if (da.DeleteCommand.CommandText.Contains(Oup3.ParameterName))
                        {
                            da.DeleteCommand.Parameters.Add(Oup3);
                        }
                    }
                    // Returns the total rows written across all three commands, for example 2
                    // inserts + 1 update + 1 delete = 4.
                    result = da.Update(dataTable);
                }
                catch (Exception ex)
                {
                    CloseConn(conn);
                    throw ex;
                }
            }
            return result;
        }
        /// <summary>
        /// 参数值类型转换
        /// </summary>
        /// <param name="obj">参数值</param>
        /// <returns></returns>
        private object ParaValueTypeCast(object obj)
        {
            // DBNull.Value prints as an empty string, so DBNull cells and "" both come back as
            // DBNull.Value. Values such as 0 or false are non-empty and are returned unchanged.
            if (obj == null) return System.DBNull.Value;
            if (obj.ToString() == "") return System.DBNull.Value;
            {
                if (obj is DateTime)
                {
                    // DateTime is passed as is, so it binds as a date value.
                    return obj;
                }
                else
                {
                    return obj;
                }
            }
        }
        /// <summary>
        /// 替换@为:，用于oracle的链接代码
        /// </summary>
        /// <param name="strParaName">参数名</param>
        /// <returns></returns>
        private string ReplaceParaSign(string strParaName)
        {
            // The '@' swap runs first, so "@date" becomes ":date" and then ":mydate". Because this
            // is a plain Replace, ":dateFrom" also becomes ":mydateFrom", while ":DATE" is left
            // alone.
            string newSQL = strParaName.Replace("@", ":");
            //处理保存字问题
            newSQL = newSQL.Replace(":date", ":mydate");
            newSQL = newSQL.Replace(":Date", ":mydate");
            return newSQL;
        }
        /// <summary>
        /// 替换SQL中的@为:，以兼容SQLSERVER，并去掉" as "关键字
        /// </summary>
        /// <param name="strSQL">原始SQL</param>
        /// <returns></returns>
        private string ReplaceSQL(string strSQL)
        {
            //处理@问题
            string newSQL = ReplaceParaSign(strSQL);
            //处理保存字问题
            // Only these three casings are removed, and only when the word is surrounded by
            // spaces, because Oracle rejects AS before a table alias. String literals and the AS
            // of a CAST are kept.
            newSQL = Regex.Replace(newSQL, @"'[^']*'|(?i:\bcast\s*\()(?:'[^']*'|\([^()]*\)|[^'()])*?\s(?i:as)\s| (as|AS|As) ", m => m.Groups[1].Success ? " " : m.Value);
            // Example: "select name as n, cast(x as int) from t where d = @date" becomes "select
            // name n, cast(x as int) from t where d = :mydate". Each removed " as " collapses to a
            // single space.
            return newSQL;
        }
    }
}
