using System;
using System.Data;
using System.IO;
using DBUtility;
using Xunit;

// accessHelper.conn is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace accessService.Tests
{
    /// <summary>
    /// Gives each test a new database file made from App_Data/schema.sql and points accessHelper.conn at it.
    /// </summary>
    public abstract class DbTest : IDisposable
    {
        /// <summary>
        /// Each instance gets a new file name. xUnit makes a new instance for each test, so no test
        /// sees another's rows.
        /// </summary>
        private readonly string file = Path.Combine(Path.GetTempPath(), "accessService-" + Guid.NewGuid() + ".db");

        protected DbTest()
        {
            accessHelper.conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file;
            accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "App_Data", "schema.sql")));
        }

        public void Dispose()
        {
            // Runs after each test.
            File.Delete(file);
        }
    }
}
