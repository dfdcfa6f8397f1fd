/*
 * Runs SQL against PostgreSQL through Npgsql for the SQLHelperBase contract and, when a connection
 * fails, tries to bring the local PostgreSQL Windows service back by restarting or starting it.
 * The constructor reads a connection string from DbType.xml in the application folder. Most
 * methods open a fresh connection per call through OpenConn and close it in a finally block.
 * Parameters arrive as DataTable rows with "param" and "value" columns, plus "source" and
 * "isOriginal" for adapter updates. The service name and the isSuccess flag are instance state
 * shared by TestConnection, DropDb and OpenConn, so a failed open or connection test is retried at
 * most once per instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;
using System.Xml;
using System.ServiceProcess;
using System.Threading;

namespace IXSANIX.Core.SQLHelper
{
    public class PostgreHelper : SQLHelperBase
    {
        /// <summary>
        /// Set to true after the first service restart attempt and never reset, so TestConnection
        /// and OpenConn retry only once; DropDb also sets it whenever the service is installed.
        /// </summary>
        private bool isSuccess = false;
        /// <summary>
        /// Written by TestConnection on each of its paths and returned by it; a recursive retry
        /// overwrites whatever value was set before it.
        /// </summary>
        private int Resultflag = 0; //0:无错误，1：密码错误，2：库不存在，3：服务未启动，4：启动服务失败，5：服务不存在
        /// <summary>
        /// Service name looked for first; if no service with this exact name is installed,
        /// TestConnection, DropDb and OpenConn switch it to "postgresql-8.3" for the rest of the
        /// instance's life.
        /// </summary>
        private string serverName = "postgresql-9.2";
        /// <summary>
        /// Read once by the constructor and used by every method that takes no connection string
        /// argument.
        /// </summary>
        private string ConnectionString = "";

        public PostgreHelper()
        {
            // Throws if DbType.xml is missing or has no ConnectionStrings element, so such an
            // instance can't be created.
            ConnectionString = GetConnectionStr();
        }
        #region 扩展方法
        /// <summary>
        /// Returns one of the Resultflag codes for the given connection string. Server errors are
        /// told apart by the SQLSTATE code in the exception message; any other failure is taken as
        /// the server being down and, on the first such failure for this instance, the service is
        /// restarted (or started) and the test runs once more.
        /// </summary>
        public override int TestConnection(string strConnection)
        {
            try
            {
                NpgsqlConnection conn = new NpgsqlConnection(strConnection);
                conn.Open();
                Resultflag = 0;
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // 28000 and 28P01 are PostgreSQL's invalid-authorization and invalid-password
                // codes; 3D000 below is its code for a database that doesn't exist.
                if (ex.Message.Contains("28000") || ex.Message.Contains("28P01"))
                {
                    Resultflag = 1;
                }
                else if (ex.Message.Contains("3D000"))
                {
                    Resultflag = 2;
                }
                else if (!isSuccess)
                {
                    bool isInstall = ISWindowsServiceInstalled(serverName);
                    if (!isInstall)
                    {
                        serverName = "postgresql-8.3";
                        isInstall = ISWindowsServiceInstalled(serverName);
                    }
                    if (!isInstall)
                    {
                        Resultflag = 5;
                    }
                    else
                    {
                        // A running service is stopped and started again; a stopped one is only
                        // started. Flag 4 is set if starting fails, but the retry below overwrites
                        // Resultflag.
                        if (this.ISStart(serverName))
                        {
                            if (StopService(serverName))
                            {
                                if (!StartService(serverName))
                                {
                                    Resultflag = 4;
                                }
                            }
                        }
                        else
                        {
                            if (!StartService(serverName))
                            {
                                Resultflag = 4;
                            }
                        }
                        isSuccess = true;
                        // The retry's own result lands in Resultflag, which is what this call
                        // returns: e.g. a start failure (4) followed by another failed open
                        // becomes 3, and a successful reopen becomes 0.
                        this.TestConnection(strConnection);
                    }
                }
                else
                {
                    Resultflag = 3;
                }
            }
            return this.Resultflag;
        }

        /// <summary>
        /// Makes sure the PostgreSQL service is up by restarting or starting it, then runs only
        /// SQLStringList[0] on connstr and returns its affected-row count. -100 comes back when no
        /// service is installed and no earlier restart has set isSuccess, or when anything in the
        /// execution throws, including an empty or null list.
        /// </summary>
        public override int DropDb(List<string> SQLStringList, string connstr)
        {
            bool isInstall = ISWindowsServiceInstalled(serverName);
            if (!isInstall)
            {
                serverName = "postgresql-8.3";
                isInstall = ISWindowsServiceInstalled(serverName);
            }
            if (isInstall)
            {
                // Unlike TestConnection, this restart happens on every call where the service is
                // installed, whatever isSuccess holds; the start and stop results are ignored.
                if (this.ISStart(serverName))
                {
                    if (StopService(serverName))
                    {
                        StartService(serverName);
                    }
                }
                else
                {
                    StartService(serverName);
                }
                if (!isSuccess)
                {
                    isSuccess = true;
                }
            }
            if (isSuccess)
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(connstr))
                {
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    try
                    {
                        OpenConn(conn);
                        cmd.Connection = conn;
                        // A timeout of 0 means no limit, so a long-running statement isn't cut
                        // off; the other methods set the same value.
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = SQLStringList[0];
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (Exception)
                    {
                        // Every failure, whether connecting or executing, is reported as -100
                        // rather than thrown.
                        return -100;
                    }
                    finally
                    {
                        cmd.Dispose();
                        CloseConn(conn);
                    }
                }
            }
            return -100;
        }
        #endregion 扩展方法

        #region SQLHelperBase抽象方法

        /// <summary>Sql操作</summary>
        public override int ExecuteSql(string sql, DataTable dataTable)
        {
            // Runs one non-query statement on the configured connection and returns the
            // affected-row count; errors are rethrown to the caller.
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    try
                    {
                        OpenConn(conn);
                        cmd.Connection = conn;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = sql;
                        if (dataTable != null)
                        {
                            // Each row of dataTable is one named parameter: "param" gives the name
                            // and "value" the value. Any value whose text form is empty, such as
                            // an empty string or DBNull, is sent as NULL; e.g. a row ("id", "")
                            // binds id to NULL.
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                NpgsqlParameter param = new NpgsqlParameter();
                                param.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                // Text values (dates as "yyyy-MM-dd HH:mm:ss", numbers as
                                // strings) go untyped: PostgreSQL reads each as the type of its
                                // column or operand.
                                if (param.Value is string) param.NpgsqlDbType = NpgsqlDbType.Unknown;
                                param.ParameterName = dataTable.Rows[i]["param"].ToString();
                                cmd.Parameters.Add(param);
                            }
                        }
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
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
        /// Runs the statements of SQLStringList in order inside one transaction and returns the
        /// summed affected-row counts, e.g. statements touching 2 and 3 rows give 5. Any failure
        /// rolls all of them back and rethrows.
        /// </summary>
        public override int ExecuteSqlTran(List<string> SQLStringList, List<DataTable> dtParam)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                NpgsqlCommand cmd = new NpgsqlCommand();
                NpgsqlTransaction trans = null;
                try
                {
                    OpenConn(conn);
                    cmd.CommandTimeout = 0;
                    cmd.Connection = conn;
                    trans = conn.BeginTransaction();
                    cmd.Transaction = trans;

                    int count = 0;
                    for (int n = 0; n < SQLStringList.Count; n++)
                    {
                        string strsql = SQLStringList[n];
                        // Statements that are blank or a single character after trimming are
                        // skipped, along with their parameter table.
                        if (strsql.Trim().Length > 1)
                        {
                            cmd.CommandText = strsql;
                            // dtParam is matched to SQLStringList by index: when it is not null it
                            // must have at least as many entries, and a null entry means that
                            // statement takes no parameters. A shorter list throws, which rolls
                            // the transaction back.
                            if (dtParam != null && dtParam[n] != null)
                            {
                                for (int i = 0; i < dtParam[n].Rows.Count; i++)
                                {
                                    NpgsqlParameter param = new NpgsqlParameter();
                                    param.Value = dtParam[n].Rows[i]["value"].ToString() == "" ? DBNull.Value : dtParam[n].Rows[i]["value"];
                                    if (param.Value is string) param.NpgsqlDbType = NpgsqlDbType.Unknown;
                                    param.ParameterName = dtParam[n].Rows[i]["param"].ToString();
                                    cmd.Parameters.Add(param);
                                }
                            }
                            count = count + cmd.ExecuteNonQuery();
                            // The command object is reused for every statement, so its parameters
                            // are cleared here or the next statement would carry them too.
                            cmd.Parameters.Clear();
                        }
                    }
                    trans.Commit();
                    return count;
                }
                catch (Exception ex)
                {
                    // trans is still null if opening the connection failed, and then there is
                    // nothing to roll back.
                    if (trans != null)
                    {
                        trans.Rollback();
                    }
                    throw ex;
                }
                finally
                {
                    cmd.Dispose();
                    CloseConn(conn);
                }
            }
        }

        /// <summary>
        /// Runs a query with the same parameter rows as ExecuteSql, fills a DataSet and returns its
        /// first table, named "ds".
        /// </summary>
        public override DataTable Query(string sqlString, DataTable dataTable)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    using (NpgsqlDataAdapter command = new NpgsqlDataAdapter())
                    {
                        DataSet ds = new DataSet();
                        try
                        {
                            OpenConn(connection);
                            command.SelectCommand = cmd;
                            cmd.CommandTimeout = 0;
                            cmd.Connection = connection;
                            cmd.CommandText = sqlString;
                            if (dataTable != null)
                            {
                                for (int i = 0; i < dataTable.Rows.Count; i++)
                                {
                                    NpgsqlParameter param = new NpgsqlParameter();
                                    param.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                    if (param.Value is string) param.NpgsqlDbType = NpgsqlDbType.Unknown;
                                    param.ParameterName = dataTable.Rows[i]["param"].ToString();
                                    cmd.Parameters.Add(param);
                                }
                            }
                            command.Fill(ds, "ds");
                        }
                        catch (Exception ex)
                        {
                            // Callers get a plain Exception with only the message, not the
                            // NpgsqlException itself.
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
        }

        /// <summary>检查是否安装Windows服务</summary>
        public static bool ISWindowsServiceInstalled(string serviceName)
        {
            // Compares each installed service's ServiceName by exact, case-sensitive string match;
            // any error while listing services is reported as not installed.
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController sc in services)
                {
                    if (sc.ServiceName == serviceName)
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>启动服务</summary>
        public bool StartService(string serviceName)
        {
            // Sends a start request to the named service, then polls once a second, refreshing its
            // status, for up to 61 rounds (i from 0 to 60), about a minute. Returns true only if
            // the service is Running at the end; a missing service or any exception, such as the
            // start request being refused, gives false.
            try
            {
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController sc in services)
                {
                    if (sc.ServiceName == serviceName)
                    {
                        sc.Start();
                        int i = 0;
                        do
                        {
                            if (sc.Status == ServiceControllerStatus.Running)
                            {
                                break;
                            }
                            sc.Refresh();
                            Thread.Sleep(1000);
                            i++;
                        } while (i <= 60);
                        if (sc.Status == ServiceControllerStatus.Running)
                        {
                            return true;
                        }
                    }
                }
            }
            catch
            {
                return false;
            }
            return false;
        }

        /// <summary>停止服务</summary>
        public bool StopService(string serviceName)
        {
            // Sends a stop request and polls once a second, for up to 61 rounds, for Stopped.
            // Returns true whenever no exception was raised, including when the service wasn't
            // found or was still stopping when the wait ran out; callers start the service again
            // only on true.
            try
            {
                ServiceController[] services = ServiceController.GetServices();

                foreach (ServiceController sc in services)
                {
                    if (sc.ServiceName == serviceName)
                    {
                        sc.Stop();
                        int i = 0;
                        do
                        {
                            if (sc.Status == ServiceControllerStatus.Stopped)
                            {
                                break;
                            }
                            sc.Refresh();
                            Thread.Sleep(1000);
                            i++;
                        } while (i <= 60);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>检查服务是否启动</summary>
        public bool ISStart(string serviceName)
        {
            // Starts as true, so a service that isn't found, or an error while listing, counts as
            // started; only Stopped or StopPending give false, and states such as StartPending or
            // Paused count as started.
            bool isStart = true;
            try
            {
                ServiceController[] services = ServiceController.GetServices();

                foreach (ServiceController sc in services)
                {
                    if (sc.ServiceName == serviceName)
                    {
                        if (sc.Status == ServiceControllerStatus.Stopped || sc.Status == ServiceControllerStatus.StopPending)
                        {
                            isStart = false;
                        }
                    }
                }

            }
            catch
            {
            }
            return isStart;
        }

        /// <summary>
        /// 执行查询，返回第一行第一列的值
        /// </summary>
        public override object GetSingle(string sqlString, DataTable dataTable)
        {
            // Returns the first column of the first row, or null both when there is no row and
            // when that value is SQL NULL, so callers can't tell the two apart.
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    try
                    {
                        OpenConn(connection);
                        cmd.CommandTimeout = 0;
                        cmd.Connection = connection;
                        cmd.CommandText = sqlString;
                        if (dataTable != null)
                        {
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                NpgsqlParameter param = new NpgsqlParameter();
                                param.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                if (param.Value is string) param.NpgsqlDbType = NpgsqlDbType.Unknown;
                                param.ParameterName = dataTable.Rows[i]["param"].ToString();
                                cmd.Parameters.Add(param);
                            }
                        }
                        object obj = cmd.ExecuteScalar();
                        if ((Object.Equals(obj, null)) || (Object.Equals(obj, DBNull.Value)))
                        {
                            return null;
                        }
                        else
                        {
                            return obj;
                        }
                    }
                    catch (NpgsqlException ex)
                    {
                        // Only NpgsqlException passes through this handler; other exceptions
                        // propagate directly, and both reach the caller with their type unchanged.
                        throw ex;
                    }
                    finally
                    {
                        cmd.Dispose();
                        CloseConn(connection);
                    }
                }
            }
        }

        /// <summary>
        /// 执行存储过程
        /// </summary>
        /// <param name="procedureName">存储过程名</param>
        /// <param name="dataTable">存储过程参数</param>
        /// <returns>DataTable</returns>
        public override DataTable QueryProc(string procedureName, DataTable dataTable)
        {
            // Calls a stored procedure by name with the parameter rows of dataTable and returns
            // the first result table. It doesn't go through OpenConn: the adapter's Fill opens the
            // closed connection itself and closes it again, so no service restart is tried here.
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            {
                NpgsqlCommand command = null;
                try
                {
                    command = new NpgsqlCommand();
                    command.CommandText = procedureName;
                    command.CommandTimeout = 0;
                    command.Connection = connection;
                    command.CommandType = CommandType.StoredProcedure;
                    if (dataTable != null)
                    {
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            // The "value" column follows the same empty-to-NULL and untyped-text
                            // rules as in ExecuteSql.
                            NpgsqlParameter param = new NpgsqlParameter();
                            if ((param.Direction == ParameterDirection.InputOutput || param.Direction == ParameterDirection.Input) && param.Value == null)
                            {
                                param.Value = dataTable.Rows[i]["value"].ToString() == "" ? DBNull.Value : dataTable.Rows[i]["value"];
                                if (param.Value is string) param.NpgsqlDbType = NpgsqlDbType.Unknown;
                            }
                            else
                            {
                                param.Value = DBNull.Value;
                            }
                            param.ParameterName = dataTable.Rows[i]["param"].ToString();
                            command.Parameters.Add(param);
                        }
                    }
                    using (NpgsqlDataAdapter apdater = new NpgsqlDataAdapter(command))
                    {
                        DataSet ds = new DataSet();
                        apdater.Fill(ds, "ds");
                        command.Parameters.Clear();
                        return ds.Tables[0];
                    }
                }
                catch (NpgsqlException ex)
                {
                    // Only NpgsqlException is rewrapped into a plain Exception carrying its
                    // message; other exceptions propagate as they are.
                    throw new Exception(ex.Message);
                }
                finally
                {
                    command.Dispose();
                    CloseConn(connection);
                }
            }
        }

        /// <summary>
        /// 是否存在目标数据
        /// </summary>
        /// <param name="sql">查询SQL</param>
        /// <returns></returns>
        public override bool Exists(string sql, DataTable dataTable)
        {
            // Treats the scalar from GetSingle as a count: null or SQL NULL gives false, any
            // non-zero integer true. E.g. SELECT COUNT(*) returning 3 gives true and 0 gives
            // false; a value whose text isn't an integer, such as "True" from a boolean column or
            // "1.5", makes int.Parse throw.
            object obj = GetSingle(sql, dataTable);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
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

        #region 辅助方法
        /// <summary>
        /// Opens conn unless it is already open, first closing a connection left in any other
        /// non-closed state. If opening fails, the PostgreSQL service is restarted (or started); on
        /// the first failure for this instance isSuccess is set and the open is tried once more
        /// through the recursive call. A failure after that restarts the service again and then
        /// rethrows that open's exception, as does any failure when no service is installed.
        /// </summary>
        private void OpenConn(NpgsqlConnection conn)
        {
            try
            {
                if (conn.State == ConnectionState.Open)
                {
                    return;
                }
                // A connection in a state such as Broken is closed first so that Open can be
                // called again.
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
                conn.Open();
            }
            catch
            {
                bool isInstall = ISWindowsServiceInstalled(serverName);
                if (!isInstall)
                {
                    serverName = "postgresql-8.3";
                    isInstall = ISWindowsServiceInstalled(serverName);
                }
                if (isInstall)
                {
                    if (this.ISStart(serverName))
                    {
                        if (StopService(serverName))
                        {
                            StartService(serverName);
                        }
                    }
                    else
                    {
                        StartService(serverName);
                    }
                    if (!isSuccess)
                    {
                        isSuccess = true;
                        OpenConn(conn);
                        return;
                    }
                }
                throw;
            }
        }

        private static void CloseConn(NpgsqlConnection conn)
        {
            // Does nothing for a null or already closed connection, so it can run in finally
            // blocks even after a failed open.
            if (conn != null)
            {
                if (conn.State == ConnectionState.Closed)
                {
                    return;
                }
                if (conn.State != ConnectionState.Closed)
                {
                    conn.Close();
                }
            }
        }

        private string GetConnectionStr()
        {
            string connstr = "";
            try
            {
                // The file is DbType.xml in the application's base directory; a backslash is
                // inserted when the directory doesn't end with one.
                string dbconfig = AppDomain.CurrentDomain.BaseDirectory + "DbType.xml";
                if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith(@"\"))
                {
                    dbconfig = AppDomain.CurrentDomain.BaseDirectory + @"\DbType.xml";
                }

                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities and DTDs referenced by the file are not
                // fetched while parsing.
                doc.XmlResolver = null;
                doc.LoadXml(System.IO.File.ReadAllText(dbconfig));
                // The connection string is the text of the first ConnectionStrings element
                // anywhere in the document; if there is none, textNode is null and reading
                // InnerText throws.
                XmlNodeList elemList = doc.GetElementsByTagName("ConnectionStrings");
                XmlNode textNode = elemList.Item(0);
                connstr = textNode.InnerText;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return connstr;
        }
        #endregion

        /// <summary>
        /// strSQL is the update statement that each modified row of dataTable is sent through.
        /// </summary>
        public override int UpdateDataTable(DataTable dataTable, string strSQL, DataTable tableParam)
        {
            // Sends the changes in dataTable back through strSQL with a data adapter and returns
            // the number of rows it updated. Each row of tableParam defines one parameter: "param"
            // is its name, "source" the dataTable column it reads, and "isOriginal", which must
            // hold a bool, picks the row's original value instead of the current one, as key
            // columns in a WHERE clause need.
            int rows = 0;
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                NpgsqlCommand cmd = null;
                try
                {
                    OpenConn(conn);
                    cmd = new NpgsqlCommand(strSQL, conn);
                    cmd.CommandText = strSQL;
                    cmd.CommandTimeout = 0;
                    NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
                    // Only an update command is set, so a table with added or deleted rows makes
                    // adapter.Update throw for the missing insert or delete command.
                    adapter.UpdateCommand = cmd;
                    adapter.UpdateCommand.CommandType = CommandType.Text;
                    for (int i = 0; i < tableParam.Rows.Count; i++)
                    {
                        NpgsqlParameter param = new NpgsqlParameter();
                        param.ParameterName = tableParam.Rows[i]["param"].ToString();
                        param.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if (((bool)tableParam.Rows[i]["isOriginal"]))
                        {
                            param.SourceVersion = DataRowVersion.Original;
                        }
                        adapter.UpdateCommand.Parameters.Add(param);
                    }
                    rows = adapter.Update(dataTable);
                }
                catch (Exception ex)
                {
                    throw ex;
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
            return rows;
        }

        public override int UpdateDataTable(DataTable dataTable, string strUpdate, string strInsert, string strDel, DataTable tableParam)
        {
            // Like the overload above but with insert and delete statements too, so adapter.Update
            // sends each changed row through the statement for its state: added rows to strInsert,
            // modified rows to strUpdate, deleted rows to strDel. Returns the total rows affected;
            // a null dataTable returns 0 at once.
            int rows = 0;
            if (dataTable == null)
            {
                return rows;
            }
            using (NpgsqlConnection conn = new NpgsqlConnection(ConnectionString))
            {
                try
                {
                    OpenConn(conn);
                    NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
                    adapter.UpdateCommand = new NpgsqlCommand(strUpdate, conn);
                    adapter.InsertCommand = new NpgsqlCommand(strInsert, conn);
                    adapter.DeleteCommand = new NpgsqlCommand(strDel, conn);

                    adapter.UpdateCommand.CommandType = CommandType.Text;
                    adapter.InsertCommand.CommandType = CommandType.Text;
                    adapter.DeleteCommand.CommandType = CommandType.Text;

                    // tableParam uses the same "param", "source" and "isOriginal" columns as the
                    // overload above; a null tableParam throws.
                    for (int i = 0; i < tableParam.Rows.Count; i++)
                    {
                        NpgsqlParameter param = new NpgsqlParameter();
                        param.ParameterName = tableParam.Rows[i]["param"].ToString();
                        param.SourceColumn = tableParam.Rows[i]["source"].ToString();
                        if (((bool)tableParam.Rows[i]["isOriginal"]))
                        {
                            param.SourceVersion = DataRowVersion.Original;
                        }
                        // The same parameter list, one copy each, is attached to the update,
                        // insert and delete commands (a parameter belongs to one collection only).
                        adapter.UpdateCommand.Parameters.Add(param);
                        adapter.InsertCommand.Parameters.Add(param.Clone());
                        adapter.DeleteCommand.Parameters.Add(param.Clone());
                    }
                    rows = adapter.Update(dataTable);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    CloseConn(conn);
                }
            }
            return rows;
        }

        public bool SqlTran(string sql, string sqlcon)
        {
            // Executes sql once on the given connection string, with no explicit transaction, and
            // returns false instead of throwing on any error, including a failed open after
            // OpenConn's service restart.
            using (NpgsqlConnection conn = new NpgsqlConnection(sqlcon))
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    try
                    {
                        OpenConn(conn);
                        cmd.Connection = conn;
                        cmd.CommandTimeout = 0;
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                    finally
                    {
                        cmd.Dispose();
                        CloseConn(conn);
                    }
                }
            }
        }
        #endregion
    }
}
