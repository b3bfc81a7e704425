/*
 * Declares the operations both database clients provide: choosing the command type, switching
 * transactions on or off, managing the connection string, ending a pending transaction with Save
 * or RejectSave, and running SQL as a non-query, scalar, reader, mapped list or DataTable. In both
 * implementations a transaction opened by one call stays pending across later calls until Save
 * commits it or RejectSave or a failed call rolls it back.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.DataAccessLayer
{
    //数据库操作
    public interface IDALayer
    {
        CommandType CommandType { get;set; }

        bool Transaction { get;set; }

        void ReSetConnectionString();

        void ReSetConnectionString(string connectionstring);

        string ConnectionString { get; set; }

        void Save();

        void RejectSave();

        //No query
        Int32 ExecuteNonQuery(string sqlCommand);

        Int32 ExecuteNonQuery(string sqlCommand, bool transaction);

        Int32 ExecuteNonQuery(string sqlCommand, bool transaction, bool rollback);

        //The first column of the first row
        object ExecuteScalar(string sqlCommand);

        object ExecuteScalar(string sqlCommand, bool transaction);

        void ExecuteReader(string sqlCommand, ReaderDelegateHandler dbReader);

        IDataReader ExecuteReader(string sqlCommand, bool transaction);

        void ExecuteReader(string sqlCommand, bool transaction, ReaderDelegateHandler dbReader);

        void ExecuteReader<T>(string sqlCommand, IList<T> list) where T : new();

        //The query part of the results as memory table
        DataTable ExecuteTable(string sqlCommand);

        DataTable ExecuteTable(string sqlCommand, string tableName);

        DataTable ExecuteTable(string sqlCommand, string tableName, bool transaction);

        bool TestConnection();
    }
}
