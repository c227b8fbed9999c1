// Stand-in for the Windows OleDb provider and the Access (Jet) engine: SQLite does the database work.
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Reads SQLite rows as Access gives them: integers are 32-bit.
    /// </summary>
    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader sqlite;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            sqlite = reader;
        }

        public object this[string name]
        {
            get { return AccessValue(sqlite[name]); }
        }

        public bool Read()
        {
            return sqlite.Read();
        }

        public int GetInt32(int ordinal)
        {
            return sqlite.GetInt32(ordinal);
        }

        public void Dispose()
        {
            sqlite.Dispose();
        }

        internal static object AccessValue(object value)
        {
            return value is long ? (object)(int)(long)value : value;
        }
    }
}
