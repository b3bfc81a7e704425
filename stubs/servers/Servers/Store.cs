/*
 * Stand-in servers' store (not the real servers): the data folder $SERVERS_DATA (Host sets it
 * from its --data argument). What the services are sent is kept in store.xml there, one table per kind;
 * what a tester provides is read from plain files there: peizhi.txt and tasks.txt (lines
 * "mac=text") and the folder Down/ (the files offered for download).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

public static class Store
{
    public static string Dir
    {
        get
        {
            return Environment.GetEnvironmentVariable("SERVERS_DATA");
        }
    }

    public static string DownDir
    {
        get { string d = Path.Combine(Dir, "Down"); Directory.CreateDirectory(d); return d; }
    }

    static DataSet Load()
    {
        DataSet ds = new DataSet("store");
        string file = Path.Combine(Dir, "store.xml");
        if (File.Exists(file))
            ds.ReadXml(file, XmlReadMode.ReadSchema);
        return ds;
    }

    /// <summary>Adds one row to a table (created with these columns on first use); an ID column
    /// is numbered 1, 2, ... Returns the row's ID (0 without one).</summary>
    public static int Add(string table, params object[] namesAndValues)
    {
        lock (typeof(Store))
        {
            DataSet ds = Load();
            DataTable t = ds.Tables[table];
            if (t == null)
            {
                t = ds.Tables.Add(table);
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    t.Columns.Add((string)namesAndValues[i], namesAndValues[i + 1].GetType());
            }
            DataRow r = t.NewRow();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                r[(string)namesAndValues[i]] = namesAndValues[i + 1];
            int id = 0;
            if (t.Columns.Contains("ID"))
            {
                foreach (DataRow o in t.Rows) id = Math.Max(id, (int)o["ID"]);
                r["ID"] = ++id;
            }
            t.Rows.Add(r);
            ds.WriteXml(Path.Combine(Dir, "store.xml"), XmlWriteMode.WriteSchema);
            return id;
        }
    }

    /// <summary>The rows of a table that match a filter (DataTable.Select syntax), as a table of
    /// their own with the given columns; an empty table when nothing was stored yet.</summary>
    public static DataTable Find(string table, string filter, params string[] columns)
    {
        lock (typeof(Store))
        {
            DataTable result = new DataTable(table);
            DataTable t = Load().Tables[table];
            foreach (string c in columns)
                result.Columns.Add(c, t == null ? typeof(string) : t.Columns[c].DataType);
            if (t != null)
                foreach (DataRow r in t.Select(filter, t.Columns.Contains("ID") ? "ID" : ""))
                {
                    DataRow n = result.NewRow();
                    foreach (string c in columns) n[c] = r[c];
                    result.Rows.Add(n);
                }
            return result;
        }
    }

    /// <summary>The texts given for a key in a tester's file of "key=text" lines.</summary>
    public static List<string> Lines(string file, string key)
    {
        List<string> found = new List<string>();
        string path = Path.Combine(Dir, file);
        if (File.Exists(path))
            foreach (string line in File.ReadAllLines(path))
            {
                int i = line.IndexOf('=');
                if (i > 0 && line.Substring(0, i).Trim() == key)
                    found.Add(line.Substring(i + 1));
            }
        return found;
    }

    /// <summary>Quotes a value for a Select filter.</summary>
    public static string Q(string value)
    {
        return "'" + (value ?? "").Replace("'", "''") + "'";
    }
}
