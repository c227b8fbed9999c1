// Stand-in for the Windows OleDb provider and the Access (Jet) engine: SQLite does the database work.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Opens the Jet connection string's Data Source file as an SQLite database.
    /// </summary>
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            DbConnectionStringBuilder jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
            sqlite = new SqliteConnection("Data Source=" + jet["Data Source"]);
        }

        public void Open()
        {
            sqlite.Open();
            // Access's DateDiff and Now(); the DAL only asks for whole days ('d').
            sqlite.CreateFunction("Now", () => DateTime.Now);
            // The interval is ignored: always days, unlike Access's DateDiff.
            sqlite.CreateFunction("DateDiff", (string interval, DateTime start, DateTime end) => (end.Date - start.Date).Days);
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }
    }
}
