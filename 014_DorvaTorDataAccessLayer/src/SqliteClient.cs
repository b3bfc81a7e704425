/*
 * Runs SQL against a SQLite database through one connection that each instance holds for its
 * lifetime; the default constructor points at a .db file in the executing assembly's directory.
 * Each query method except ExecuteResultSet first calls Open, which supplies the connection string
 * if the connection lacks one, opens a closed connection and, for transactional calls, starts a
 * single transaction kept pending across later calls. Save commits that transaction and RejectSave
 * rolls it back, each then closing the connection. On a failed command the query methods log the
 * command text and exception through LogManager and, unless ExecuteNonQuery is told otherwise,
 * roll back the pending transaction and close the connection.
 */
namespace DorvaTor.DataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Data;
    using System.Data.SqlClient;
    using System.Data.SqlServerCe;
    using System.Data.SQLite;

    using DorvaTor.Utility;

    /// <summary>
    /// One connection and at most one pending transaction live on each instance and are shared by
    /// all its calls.
    /// </summary>
    public class SqliteClient : IDALayer
    {
        /// <summary>
        /// Set by the first transactional Open and cleared only by CommitTransaction or
        /// RollbackTransaction.
        /// </summary>
        SQLiteTransaction _trans = null;
        SQLiteConnection _conn = null;
        /// <summary>
        /// Overrides every per-call transaction flag: while false, no transaction is begun or
        /// assigned to a command.
        /// </summary>
        bool _isTransaction = true;
        /// <summary>
        /// Copied onto each new command, so a change applies to all later calls.
        /// </summary>
        CommandType _commandType = CommandType.Text;
        /// <summary>
        /// Supplies the connection string to Open whenever the connection's own string is empty.
        /// </summary>
        string _connectionstring = string.Empty;

        /// <summary>
        /// For an assembly in C:\App, the Data Source is a file directly under C:\App; the
        /// connection is only created here, not opened.
        /// </summary>
        public SqliteClient()
        {
            _connectionstring = "Data Source=" + string.Format(@"{0}\eParkPos.db;",
                                                 Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            _conn = new SQLiteConnection(_connectionstring);
        }

        /// <summary>
        /// Uses the string unchanged and defers opening to the first query.
        /// </summary>
        public SqliteClient(string conn)
        {
            _connectionstring = conn;
            _conn = new SQLiteConnection(_connectionstring);
        }

        #region IDALayer 成员

        public CommandType CommandType
        {
            get
            {
                return _commandType;
            }
            set
            {
                _commandType = value;
            }
        }

        public bool Transaction
        {
            get
            {
                return _isTransaction;
            }
            set
            {
                _isTransaction = value;
            }
        }

        /// <summary>
        /// After rolling back and closing, both strings are emptied, so any query throws in Open
        /// until ConnectionString is assigned again.
        /// </summary>
        public void ReSetConnectionString()
        {
            if (_conn != null)
            {
                RollbackTransaction();
                ConnectionString = _conn.ConnectionString = string.Empty;
            }
        }

        public void ReSetConnectionString(string connectionstring)
        {
            if (_conn != null)
            {
                RollbackTransaction();
                ConnectionString = _conn.ConnectionString = connectionstring;
                _conn.Dispose();
            }
            // A new connection replaces the old one, which is closed and disposed after any
            // pending transaction on it is rolled back.
            _conn = new SQLiteConnection(connectionstring);
            // DalFactory.Sqlite now returns this fresh client rather than the current instance;
            // both use the new string, but through separate connections and transactions.
            DalFactory.sqlite = new SqliteClient(connectionstring);
        }

        public string ConnectionString
        {
            get
            {
                return _connectionstring;
            }
            set
            {
                _connectionstring = value;
            }
        }

        /// <summary>
        /// Commits the pending transaction, if any, and closes the connection.
        /// </summary>
        public void Save()
        {
            CommitTransaction();
        }

        public void RejectSave()
        {
            RollbackTransaction();
        }

        /// <summary>
        /// Non-queries default to joining the pending transaction and rolling it back on failure,
        /// so a run of plain calls stays uncommitted until Save.
        /// </summary>
        public int ExecuteNonQuery(string sqlCommand)
        {
            return ExecuteNonQuery(sqlCommand, true);
        }

        public int ExecuteNonQuery(string sqlCommand, bool transcation)
        {
            return ExecuteNonQuery(sqlCommand, transcation, true);
        }
    
        /// <summary>
        /// Passing rollback false keeps a pending transaction alive after a failure, so the caller
        /// decides its fate. Example: an update and an insert succeed and a delete fails; with
        /// rollback true none of the three remain, and with false the first two can still be saved.
        /// </summary>
        public int ExecuteNonQuery(string sqlCommand, bool transaction, bool rollback)
        {
            Int32 iReturnValue = 0;
            try
            {
                Open(transaction);
                using (IDbCommand dbCommand = _conn.CreateCommand())
                {
                    dbCommand.Connection = _conn;
                    // Joins _trans only when Transaction is true, a transaction is pending and
                    // this call asked for one.
                    if (_isTransaction && _trans != null && transaction)
                        dbCommand.Transaction = _trans;
                    dbCommand.CommandType = CommandType;
                    dbCommand.CommandText = sqlCommand;
                    iReturnValue = dbCommand.ExecuteNonQuery();
                }
            }
            catch (SqlException oError)
            {
                if (rollback)
                    RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                // Only the message survives; the provider exception type and its details are
                // replaced by a plain Exception.
                throw new Exception(oError.Message);
            }
            catch (SQLiteException oError)
            {
                if (rollback)
                    RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                throw new Exception(oError.Message);
            }
            catch (Exception oError)
            {
                if (rollback)
                    RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                throw oError;
            }
            finally
            {
            }
            return iReturnValue;
        }

        /// <summary>
        /// Defaults to non-transactional, so it does not begin a transaction.
        /// </summary>
        public object ExecuteScalar(string sqlCommand)
        {
            return ExecuteScalar(sqlCommand, false);
        }

        public object ExecuteScalar(string sqlCommand, bool transaction)
        {
            object obj = null;
            try
            {
                Open(transaction);
                using (IDbCommand iCommand = _conn.CreateCommand())
                {
                    iCommand.Connection = _conn;
                    iCommand.CommandType = CommandType;
                    iCommand.CommandText = sqlCommand;
                    if (_isTransaction && _trans != null && transaction)
                        iCommand.Transaction = _trans;

                    // Null when the query yields no rows; otherwise the first column of the first
                    // row.
                    obj = iCommand.ExecuteScalar();
                }
            }
            catch (SqlException sqlErr)
            {
                // No rollback flag here: every failure discards the pending transaction along with
                // earlier uncommitted work.
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (SQLiteException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (Exception oError)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                throw oError;
            }
            finally
            {
            }

            return obj;
        }

        public void ExecuteReader(string sqlCommand, ReaderDelegateHandler dbReader)
        {
           ExecuteReader(sqlCommand, false, dbReader);
        }

        /// <summary>
        /// Hands the open reader to the caller, who must dispose it; the connection remains open
        /// until a commit, rollback or failing call closes it.
        /// </summary>
        public IDataReader ExecuteReader(string sqlCommand, bool transaction)
        {
            try
            {
                Open(transaction);
                using (IDbCommand iCommand = _conn.CreateCommand())
                {
                    iCommand.Connection = _conn;
                    iCommand.CommandType = CommandType;
                    iCommand.CommandText = sqlCommand;
                    if (_isTransaction && _trans != null && transaction)
                        iCommand.Transaction = _trans;

                    return iCommand.ExecuteReader();
                }
            }
            catch (SqlException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (SqlCeException oErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oErr);
                throw new Exception(oErr.Message);
            }
            catch (Exception oError)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                throw oError;
            }
            finally
            {
            }
        }

        /// <summary>
        /// The reader lives only for the callback's duration and is disposed right after; with a
        /// null callback the query still executes.
        /// </summary>
        public void ExecuteReader(string sqlCommand, bool transaction, ReaderDelegateHandler dbReader)
        {
            try
            {
                Open(transaction);
                using (IDbCommand iCommand = _conn.CreateCommand())
                {
                    iCommand.Connection = _conn;
                    iCommand.CommandType = CommandType;
                    iCommand.CommandText = sqlCommand;
                    if (_isTransaction && _trans != null && transaction)
                        iCommand.Transaction = _trans;

                    IDataReader dataReader = iCommand.ExecuteReader();
                    using (dataReader)
                    {
                        if (dbReader != null)
                            dbReader(dataReader);
                    }
                }
            }
            catch (SqlException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (SQLiteException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (Exception oError)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                throw oError;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Never transactional, because Open() passes false and no transaction is set on the
        /// command; rows are appended to whatever the list already holds.
        /// </summary>
        public void ExecuteReader<T>(string sqlCommand, IList<T> list) where T : new()
        {
            try
            {
                Open();
                using (IDbCommand iCommand = _conn.CreateCommand())
                {
                    iCommand.Connection = _conn;
                    iCommand.CommandType = CommandType;
                    iCommand.CommandText = sqlCommand;

                    IDataReader dataReader = iCommand.ExecuteReader();
                    using (dataReader)
                    {
                        // Each property of T reads the column of the same name, so a missing
                        // column fails the call and rolls back.
                        DataUtility.ReaderToList<T>(dataReader, list);
                    }
                }
            }
            catch (SqlException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (SQLiteException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (Exception oError)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                throw oError;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Table1 is the name used when none is supplied.
        /// </summary>
        public DataTable ExecuteTable(string sqlCommand)
        {
            return ExecuteTable(sqlCommand, "Table1");
        }

        public DataTable ExecuteTable(string sqlCommand, string tableName)
        {
            return ExecuteTable(sqlCommand, tableName, false);
        }

        /// <summary>
        /// A temporary DataSet is filled, and its first table is copied and renamed. Only the copy
        /// is returned, since finally clears and disposes the DataSet.
        /// </summary>
        public DataTable ExecuteTable(string sqlCommand, string tableName, bool transaction)
        {
            DataSet dataSet = new DataSet();
            DataTable dataTable = null;
            try
            {
                Open(transaction);
                using (IDbCommand iCommand = _conn.CreateCommand())
                {
                    // CreateCommand has already tied the command to _conn, so no Connection is
                    // set.
                    iCommand.CommandType = CommandType;
                    iCommand.CommandText = sqlCommand;
                    if (_isTransaction && _trans != null && transaction)
                        iCommand.Transaction = _trans;

                    IDbDataAdapter iDataAdapter = new SQLiteDataAdapter();
                    iDataAdapter.SelectCommand = iCommand;
                    iDataAdapter.Fill(dataSet);
                }

                dataTable = dataSet.Tables[0].Copy();
                dataTable.TableName = tableName;
            }
            catch (SqlException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
            }
            catch (SQLiteException sqlErr)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (Exception oError)
            {
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, oError);
                throw oError;
            }
            finally
            {
                dataSet.Clear();
                dataSet.Dispose();
            }

            return dataTable;
        }

        /// <summary>
        /// Always throws; this client offers no result-set access.
        /// </summary>
        public object ExecuteResultSet(string sqlCommand)
        {
            throw new Exception("SQLite does not support this!");
        }

        #endregion

        private void Open()
        {
            Open(false);
        }

        /// <summary>
        /// Order matters: resolve the string, open the connection, then begin a transaction, which
        /// needs an open connection. Example: after the parameterless ReSetConnectionString,
        /// setting ConnectionString is enough, because the connection's empty string triggers the
        /// copy here.
        /// </summary>
        private void Open(bool isTrans)
        {
            if (_conn.ConnectionString == string.Empty)
            {
                if (ConnectionString == string.Empty)
                    throw new Exception("Must initialize the ConnectionString!");
                else
                    _conn.ConnectionString = ConnectionString;
            }

            if (_conn.State == ConnectionState.Closed)
                _conn.Open();

            // Reuses a pending transaction rather than nesting, so at most one exists per
            // instance.
            if (Transaction && isTrans && _trans == null)
                _trans = _conn.BeginTransaction();
        }

        /// <summary>
        /// Leaves the connection open while a transaction still needs it.
        /// </summary>
        private void Close()
        {
            if (_trans == null)
                _conn.Close();
        }

        /// <summary>
        /// Nulls _trans so the next transactional Open starts fresh, and closes the connection
        /// whether or not anything was committed.
        /// </summary>
        private void CommitTransaction()
        {
            if (_trans != null)
            {
                _trans.Commit();
                _trans = null;
            }

            if (_conn.State != ConnectionState.Closed)
                _conn.Close();
        }

        /// <summary>
        /// With nothing pending this only closes the connection, which lets every catch block call
        /// it unconditionally.
        /// </summary>
        private void RollbackTransaction()
        {
            if (_trans != null)
            {
                _trans.Rollback();
                _trans = null;
            }

            if (_conn.State != ConnectionState.Closed)
                _conn.Close();
        }

        /// <summary>
        /// Missing strings throw rather than return false. A closed or broken connection is
        /// reopened from ConnectionString, and any failure returns false. On success the connection
        /// stays open, and one already open returns true untested.
        /// </summary>
        public bool TestConnection()
        {
            if (_conn.ConnectionString == string.Empty)
            {
                if (ConnectionString == string.Empty)
                    throw new Exception("Must initialize the ConnectionString!");
            }

            try
            {
                if (_conn.State == ConnectionState.Closed || _conn.State == ConnectionState.Broken)
                {
                    _conn.ConnectionString = ConnectionString;
                    _conn.Open();
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
    }
}
