// Stand-in for System.Data.SqlServerCe (SQL Server Compact) of the .NET Compact Framework. Not
// SQL Server Compact: the database named by "Data Source" is a SQLite file (System.Data.SQLite);
// a password in the connection string is not used (the file is not encrypted). SQL errors are
// raised as SqlCeException. A result set reads forward only.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        internal SQLiteConnection inner = new SQLiteConnection();
        private string connectionString = string.Empty;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                DbConnectionStringBuilder b = new DbConnectionStringBuilder();
                b.ConnectionString = connectionString;
                b.Remove("Password");
                b.Remove("Pwd");
                inner.ConnectionString = b.ConnectionString;
            }
        }

        public override string Database { get { return inner.Database; } }
        public override string DataSource { get { return inner.DataSource; } }
        public override string ServerVersion { get { return inner.ServerVersion; } }
        public override ConnectionState State { get { return inner.State; } }
        public override void ChangeDatabase(string databaseName) { inner.ChangeDatabase(databaseName); }
        public override void Close() { inner.Close(); }

        public override void Open()
        {
            try { inner.Open(); }
            catch (SQLiteException e) { throw new SqlCeException(e); }
        }

        public new SqlCeTransaction BeginTransaction()
        {
            // Errors from beginning, committing or rolling back a transaction come out as
            // SQLiteException. The real provider raises SqlCeException for these.
            return new SqlCeTransaction(this, inner.BeginTransaction());
        }

        public new SqlCeCommand CreateCommand()
        {
            SqlCeCommand cmd = new SqlCeCommand();
            cmd.Connection = this;
            return cmd;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }
    }

    public sealed class SqlCeTransaction : DbTransaction
    {
        private SqlCeConnection connection;
        internal SQLiteTransaction inner;

        internal SqlCeTransaction(SqlCeConnection connection, SQLiteTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        public override IsolationLevel IsolationLevel { get { return inner.IsolationLevel; } }
        protected override DbConnection DbConnection { get { return connection; } }
        public override void Commit() { inner.Commit(); }
        public override void Rollback() { inner.Rollback(); }
    }

    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 2,
        Scrollable = 4,
        Sensitive = 8,
        Insensitive = 16
    }

    public sealed class SqlCeCommand : DbCommand
    {
        private SQLiteCommand inner = new SQLiteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public override string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return false; } set { } }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                connection = (SqlCeConnection)value;
                inner.Connection = connection == null ? null : connection.inner;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set
            {
                transaction = (SqlCeTransaction)value;
                inner.Transaction = transaction == null ? null : transaction.inner;
            }
        }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { inner.Prepare(); }
        /// <summary>
        /// Parameters made here and held in Parameters are SQLite's own types, not SqlCeParameter,
        /// so casting them to SqlCeParameter fails.
        /// </summary>
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override int ExecuteNonQuery()
        {
            try { return inner.ExecuteNonQuery(); }
            catch (SQLiteException e) { throw new SqlCeException(e); }
        }

        public override object ExecuteScalar()
        {
            try { return inner.ExecuteScalar(); }
            catch (SQLiteException e) { throw new SqlCeException(e); }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            try { return inner.ExecuteReader(behavior); }
            catch (SQLiteException e) { throw new SqlCeException(e); }
        }

        /// <summary>The rows of the query, read forward (the options are not used).</summary>
        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            return new SqlCeResultSet(ExecuteReader());
        }
    }

    /// <summary>
    /// This result set only reads forward by column name and can be disposed. The real
    /// SqlCeResultSet is a data reader that can also scroll and update.
    /// </summary>
    public sealed class SqlCeResultSet : IDisposable
    {
        private DbDataReader reader;

        internal SqlCeResultSet(DbDataReader reader)
        {
            this.reader = reader;
        }

        public bool Read() { return reader.Read(); }
        public object this[string name] { get { return reader[name]; } }
        public void Dispose() { reader.Dispose(); }
    }

    /// <summary>
    /// This adapter has only the parameterless constructor and what DbDataAdapter gives. The real
    /// one also has constructors taking a query and a connection.
    /// </summary>
    public sealed class SqlCeDataAdapter : DbDataAdapter
    {
    }

    public sealed class SqlCeException : DbException
    {
        internal SqlCeException(SQLiteException inner) : base(inner.Message, inner)
        {
        }
    }
}
