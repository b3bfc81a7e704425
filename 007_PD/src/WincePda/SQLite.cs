/*
 * Runs parameterised SQL against DataBase.db beside the executing assembly, opening a fresh
 * connection for each call and closing it when the call returns.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace WincePda
{
    /// <summary>
    /// 程序目录下数据库 DataBase.db 的执行和查询; 语句中的值以参数 @p0, @p1 ... 传入
    /// </summary>
    public class SQLite
    {
        public static string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "DataBase.db");

        /// <summary>
        /// 执行 insert/update/delete, 返回影响的行数; 出错时抛出异常
        /// </summary>
        public static int ExeIns_Upd_Del(string sql, params object[] values)
        {
            using (SQLiteConnection cn = new SQLiteConnection("Data Source = " + path))
            {
                cn.Open();
                return Command(cn, sql, values).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询有数据时返回 true, 无数据或出错时返回 false
        /// </summary>
        public static bool ExSelect(string sql, params object[] values)
        {
            try
            {
                using (SQLiteConnection cn = new SQLiteConnection("Data Source = " + path))
                {
                    cn.Open();
                    using (SQLiteDataReader dr = Command(cn, sql, values).ExecuteReader())
                    {
                        // Only the first row is read, so true means at least one row matched; the
                        // reader and connection are disposed before the value reaches the caller.
                        return dr.Read();
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        static SQLiteCommand Command(SQLiteConnection cn, string sql, object[] values)
        {
            SQLiteCommand cmd = new SQLiteCommand(sql, cn);
            for (int i = 0; i < values.Length; i++)
            {
                // values[i] binds to @p{i}, so argument order must follow placeholder numbering;
                // e.g. values ("A", 2) bind @p0 to "A" and @p1 to 2, and a call with no values
                // adds no parameters.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }
    }
}
