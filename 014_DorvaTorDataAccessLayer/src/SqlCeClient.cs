/*
 * Runs SQL against a SQL Server Compact database through a single connection that each instance
 * keeps for its lifetime; the default constructor points it at data.sdf in the executing
 * assembly's directory. Every query method first calls Open, which fills in the connection string
 * if needed, opens a closed connection and, for transactional calls, begins one transaction that
 * stays pending across later calls. Save commits that transaction and RejectSave rolls it back,
 * and both then close the connection. When a command fails, the query methods other than
 * ExecuteResultSet log the command text and exception through LogManager. Unless ExecuteNonQuery
 * is told not to, they also roll back the pending transaction and close the connection.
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

    using DorvaTor.Utility;

    /// <summary>
    /// Each instance owns one connection and at most one pending transaction, and every call on the
    /// instance shares them.
    /// </summary>
    public class SqlCeClient : IDALayer
    {
        /// <summary>
        /// Non-null from the first transactional Open until CommitTransaction or
        /// RollbackTransaction clears it.
        /// </summary>
        SqlCeTransaction _trans = null;
        SqlCeConnection _conn = null;
        /// <summary>
        /// When false, Open never begins a transaction and no command is enlisted, whatever each
        /// call's own flag says.
        /// </summary>
        bool _isTransaction = true;
        /// <summary>
        /// Applied to every command created afterwards, so switching to StoredProcedure affects all
        /// later calls until it is switched back.
        /// </summary>
        CommandType _commandType = CommandType.Text;
        /// <summary>
        /// Fallback that Open copies into the connection whenever the connection's own string is
        /// empty.
        /// </summary>
        string _connectionstring = string.Empty;

        /// <summary>
        /// For an assembly in C:\App this yields Data Source=C:\App\data.sdf followed by further
        /// settings; the connection is created but not opened.
        /// </summary>
        public SqlCeClient()
        {
            _connectionstring = "Data Source=" + string.Format(@"{0}\data.sdf;PassWord = YOUR_DATABASE_PASSWORD",
                                                 Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            _conn = new SqlCeConnection(_connectionstring);
        }

        /// <summary>
        /// Takes the given string as is; nothing is opened until the first query.
        /// </summary>
        public SqlCeClient(string conn)
        {
            _connectionstring = conn;
            _conn = new SqlCeConnection(_connectionstring);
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
        /// Rolls back and closes first, then empties both strings, so the next query throws in Open
        /// until ConnectionString is set again.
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
                ConnectionString = connectionstring;
                _conn.Dispose();
            }
            // The previous connection is closed and disposed after any pending transaction on it
            // is rolled back.
            _conn = new SqlCeConnection(connectionstring);
            // The factory's shared client is replaced with a fresh one on the same string.
            // DalFactory.SqlCe afterwards returns a different object from this instance, which
            // keeps its own new connection.
            DalFactory.sqlce = new SqlCeClient(connectionstring);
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
        /// Commits every command that ran under the pending transaction, then closes the
        /// connection; with nothing pending it only closes.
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
        /// Defaults to transactional execution with rollback on failure, so plain non-query calls
        /// pile up in one pending transaction until Save or RejectSave.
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
        /// With rollback false, a failure leaves the pending transaction and open connection
        /// untouched, so the caller can still choose Save or RejectSave. Example: two inserts
        /// succeed and a third fails; with rollback true all three are undone, because they share
        /// one transaction.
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
                    // Enlists only when the master switch, a pending transaction and this call's
                    // flag all agree; with Transaction false, a transactional call runs
                    // unenlisted.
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
                // Rethrown as a plain Exception holding only the message, so callers cannot catch
                // provider-specific types.
                throw new Exception(oError.Message);
            }
            catch (SqlCeException oError)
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
        /// Scalars default to running outside the transaction, unlike non-queries.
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

                    // First column of the first row, or null when the query returns no rows.
                    obj = iCommand.ExecuteScalar();
                }
            }
            catch (SqlException sqlErr)
            {
                // Any failure here rolls back the pending transaction, discarding uncommitted work
                // from earlier calls as well.
                RollbackTransaction();
                LogManager.Instance.WriteExceptionLog(sqlCommand, sqlErr);
                throw new Exception(sqlErr.Message);
            }
            catch (SqlCeException sqlErr)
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
        /// The reader comes back still bound to the open connection. The caller must dispose it,
        /// and the connection stays open until a commit, rollback or failing call closes it.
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
        /// The reader is disposed as soon as the callback returns, so the callback must read
        /// everything it needs before then; a null callback still runs the query but ignores its
        /// rows.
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
            catch (SqlCeException sqlErr)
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
        /// Always runs outside any transaction, because Open() passes false and no transaction is
        /// assigned; mapped rows are appended to the caller's list without clearing it.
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
                        // Property-to-column mapping happens here; a property with no matching
                        // column makes the call fail and roll back.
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
            catch (SqlCeException sqlErr)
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
        /// Names the result Table1 when no name is given.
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
        /// Fills a throwaway DataSet and returns a copy of its first table renamed to tableName;
        /// copying is what lets the result outlive the Clear and Dispose in finally.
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
                    // No Connection is assigned because CreateCommand already binds the command to
                    // _conn.
                    iCommand.CommandType = CommandType;
                    iCommand.CommandText = sqlCommand;
                    if (_isTransaction && _trans != null && transaction)
                        iCommand.Transaction = _trans;

                    IDbDataAdapter iDataAdapter = new SqlCeDataAdapter();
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
            catch (SqlCeException sqlErr)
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
        /// Opens without a transaction and hands back an updatable, sensitive, scrollable result
        /// set, which needs the connection to stay open while the caller uses it. Failures are
        /// rethrown with no rollback or logging.
        /// </summary>
        public SqlCeResultSet ExecuteResultSet(string sqlCommand)
        {
            try
            {
                Open();
                SqlCeCommand cmd = _conn.CreateCommand();
                cmd.CommandText = sqlCommand;
                SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Updatable | ResultSetOptions.Sensitive | ResultSetOptions.Scrollable);
                return rs;
            }
            catch (SqlCeException sqlCeErr)
            {
                throw sqlCeErr;
            }
            catch (Exception oError)
            {
                throw oError;
            }
            finally
            {
            }
        }

        #endregion

        private void Open()
        {
            Open(false);
        }

        /// <summary>
        /// The string is resolved before opening, and a transaction is begun only on an open
        /// connection. Example: after the parameterless ReSetConnectionString, assigning
        /// ConnectionString alone is enough, because the connection's empty string makes this
        /// method copy it in.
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

            // At most one transaction per instance: later transactional calls reuse _trans instead
            // of nesting.
            if (Transaction && isTrans && _trans == null)
                _trans = _conn.BeginTransaction();
        }

        /// <summary>
        /// Keeps the connection open while a transaction is pending, since that transaction depends
        /// on it.
        /// </summary>
        private void Close()
        {
            if (_trans == null)
                _conn.Close();
        }

        /// <summary>
        /// Clearing _trans lets the next transactional Open begin a fresh transaction; the
        /// connection is closed either way.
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
        /// Mirrors CommitTransaction; with nothing pending it only closes the connection, so every
        /// catch block can call it unconditionally.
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
        /// Throws instead of returning false when neither string is set. A closed or broken
        /// connection is reopened with ConnectionString, and any failure to open yields false.
        /// Success leaves the connection open, and an already open connection returns true without
        /// being checked.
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
