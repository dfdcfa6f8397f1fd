// Stand-in for Oracle.DataAccess.Client (ODP.NET, unmanaged), which no registry serves and for
// which no Oracle server runs here. It holds only the members OracleHelper (IXSANIX.Core.SQLHelper) calls, built on
// System.Data.Common. No client library is present, so opening a connection always fails with an
// OracleException, as the real driver does when it cannot reach a server.
using System.Data;
using System.Data.Common;

namespace Oracle.DataAccess.Client
{
    public sealed class OracleException : DbException
    {
        public OracleException(int number, string message) : base(message) { Number = number; }
        public int Number { get; }
    }

    public sealed class OracleConnection : DbConnection
    {
        public OracleConnection() { }
        public OracleConnection(string connectionString) { ConnectionString = connectionString; }
        public override string ConnectionString { get; set; }
        public override string Database => "";
        public override string DataSource => "";
        public override string ServerVersion => "";
        /// <summary>
        /// State is fixed at Closed in this stub; the real OracleConnection reports Open once Open
        /// has connected, and reports Closed again after Close.
        /// </summary>
        public override ConnectionState State => ConnectionState.Closed;
        public override void ChangeDatabase(string databaseName) { }
        public override void Close() { }
        /// <summary>
        /// Open always throws OracleException 12541 in this stub, whatever the connection string
        /// holds, while the real driver uses the string's data source and credentials to connect to
        /// a server.
        /// </summary>
        public override void Open()
        {
            throw new OracleException(12541, "ORA-12541: TNS:no listener (no Oracle client is installed in this build)");
        }
        public new OracleCommand CreateCommand() => new OracleCommand { Connection = this };
        public new OracleTransaction BeginTransaction() => (OracleTransaction)BeginDbTransaction(IsolationLevel.ReadCommitted);
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw OracleCommand.NotOpen();
        protected override DbCommand CreateDbCommand() => CreateCommand();
    }

    public sealed class OracleTransaction : DbTransaction
    {
        private OracleTransaction() { }
        public override IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;
        /// <summary>
        /// In this stub, Connection is null and Commit and Rollback do nothing, unlike the real
        /// transaction, which belongs to its connection and commits or rolls back on the server.
        /// BeginDbTransaction always throws here, so no instance is ever made.
        /// </summary>
        protected override DbConnection DbConnection => null;
        public override void Commit() { }
        public override void Rollback() { }
    }

    public sealed class OracleCommand : DbCommand
    {
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();
        public OracleCommand() { }
        public OracleCommand(string commandText, OracleConnection connection) { CommandText = commandText; Connection = connection; }
        public bool BindByName { get; set; }
        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OracleConnection Connection { get; set; }
        public new OracleTransaction Transaction { get; set; }
        public new OracleParameterCollection Parameters => parameters;
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OracleConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (OracleTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OracleParameter();
        // A connection never opens here, so every statement fails as on a closed connection.
        public override int ExecuteNonQuery() => throw NotOpen();
        public override object ExecuteScalar() => throw NotOpen();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => throw NotOpen();
        internal static System.Exception NotOpen() => new System.InvalidOperationException("Connection must be open for this operation");
    }

    public sealed class OracleParameter : DbParameter
    {
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public sealed class OracleParameterCollection : DbParameterCollection
    {
        private readonly System.Collections.Generic.List<OracleParameter> items = new System.Collections.Generic.List<OracleParameter>();
        public OracleParameter Add(OracleParameter parameter) { items.Add(parameter); return parameter; }
        public override int Add(object value) { items.Add((OracleParameter)value); return items.Count - 1; }
        public override void AddRange(System.Array values) { foreach (object v in values) Add(v); }
        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) => items.Contains(value as OracleParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(System.Array array, int index) { ((System.Collections.ICollection)items).CopyTo(array, index); }
        public override int Count => items.Count;
        public override System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf(value as OracleParameter);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) { items.Insert(index, (OracleParameter)value); }
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
        public override void Remove(object value) { items.Remove(value as OracleParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        public override object SyncRoot => ((System.Collections.ICollection)items).SyncRoot;
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OracleParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OracleParameter)value; }
    }

    /// <summary>
    /// Fill opens a closed connection first, so here it fails with the OracleException from Open
    /// and returns no rows. The real adapter fills the DataSet from the server.
    /// </summary>
    public sealed class OracleDataAdapter : DbDataAdapter
    {
        public OracleDataAdapter() { }
        public OracleDataAdapter(OracleCommand selectCommand) { SelectCommand = selectCommand; }
        public new OracleCommand SelectCommand { get => (OracleCommand)base.SelectCommand; set => base.SelectCommand = value; }
        public new OracleCommand UpdateCommand { get => (OracleCommand)base.UpdateCommand; set => base.UpdateCommand = value; }
        public new OracleCommand InsertCommand { get => (OracleCommand)base.InsertCommand; set => base.InsertCommand = value; }
        public new OracleCommand DeleteCommand { get => (OracleCommand)base.DeleteCommand; set => base.DeleteCommand = value; }
    }
}
