// Stand-in for the Windows OleDb provider and the Access (Jet) engine: SQLite does the database work.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Runs the DAL's Access SQL on SQLite, binding the parameters by position, as Access does.
    /// </summary>
    public class OleDbCommand
    {
        private readonly SqliteCommand sqlite;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            sqlite = connection.sqlite.CreateCommand();
            sqlite.CommandText = ToSqlite(cmdText);
        }

        public CommandType CommandType
        {
            get { return sqlite.CommandType; }
            set { sqlite.CommandType = value; }
        }

        /// <summary>
        /// A plain list here; the real OleDbCommand.Parameters is an OleDbParameterCollection.
        /// </summary>
        public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

        public int ExecuteNonQuery()
        {
            return Bound().ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return OleDbDataReader.AccessValue(Bound().ExecuteScalar());
        }

        /// <summary>
        /// Only this overload exists here; the real class also has a parameterless ExecuteReader.
        /// </summary>
        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(Bound().ExecuteReader(behavior));
        }

        /// <summary>
        /// Access ignores the parameters' names: the n-th parameter added fills the n-th distinct @name in the SQL
        /// (a name used twice is one parameter); parameters past the last name are left over.
        /// </summary>
        private SqliteCommand Bound()
        {
            List<string> names = new List<string>();
            foreach (Match m in Regex.Matches(sqlite.CommandText, @"@\w+"))
                if (!names.Contains(m.Value)) names.Add(m.Value);
            if (names.Count > Parameters.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            for (int i = 0; i < names.Count; i++)
                sqlite.Parameters.AddWithValue(names[i], Parameters[i].Value);
            return sqlite;
        }

        /// <summary>
        /// Access to SQLite: "select top N ..." ends in "limit N" (a subquery before its closing bracket),
        /// and '%'+@x+'%' joins strings with ||.
        /// </summary>
        internal static string ToSqlite(string sql)
        {
            Match top;
            while ((top = Regex.Match(sql, @"select\s+top\s+(\d+)", RegexOptions.IgnoreCase)).Success)
            {
                int end = top.Index + top.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')' && depth-- == 0) break;
                }
                sql = sql.Substring(0, top.Index) + "select" + sql.Substring(top.Index + top.Length, end - top.Index - top.Length)
                    + " limit " + top.Groups[1].Value + sql.Substring(end);
            }
            return Regex.Replace(sql, @"(?<=')\+|\+(?=')", "||");
        }
    }
}
