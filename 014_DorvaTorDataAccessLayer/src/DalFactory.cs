/*
 * Gives the program one shared SqlCeClient and one shared SqliteClient, each created with its
 * default connection string on first access. The backing fields are internal so the clients'
 * ReSetConnectionString can swap in a replacement.
 */
namespace DorvaTor.DataAccessLayer
{
    using System.Data.SqlServerCe;
    using System.Data.SQLite;    

    public class DalFactory
    {
        internal static SqlCeClient sqlce = null;
        internal static SqliteClient sqlite = null;

        private DalFactory() { }

        public static SqlCeClient SqlCe
        {
            get
            {
                if (sqlce == null)
                {
                    sqlce = new SqlCeClient();
                }
                return sqlce;
            }
        }

        public static SqliteClient Sqlite
        {
            get
            {
                if(sqlite == null)
                {
                    sqlite = new SqliteClient();
                }
                return sqlite;
            }
        }

    }
}
