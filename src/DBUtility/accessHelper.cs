/*
 * Runs SQL against the database through three entry points that share PrepareCommand, which opens
 * the given connection and builds a command from the supplied type, text and parameters.
 * ExecuteNonQuery and ExecuteScalar own their connection and dispose it before returning.
 * ExecuteReader hands the open connection to the reader it returns, so the caller must dispose
 * that reader.
 */
using System.Data;
using System.Data.OleDb;
namespace DBUtility
{
    /// <summary>
    /// 数据访问基础类:Access数据库
    /// </summary>
    public abstract class accessHelper
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=App_Data/site.mdb";

        /// <summary>
        /// 执行sql语句，返回影响的行数
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                return PrepareCommand(connection, cmdType, cmdText, commandParameters).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询，返回的OleDbDataReader关闭时连接一并关闭
        /// </summary>
        public static OleDbDataReader ExecuteReader(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            OleDbConnection connection = new OleDbConnection(connectionString);
            try
            {
                // CloseConnection ties the connection's life to the reader, so the connection
                // stays open only until the caller disposes the reader.
                return PrepareCommand(connection, cmdType, cmdText, commandParameters).ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                // Without this, a failure while opening or executing would leave the connection
                // open with nothing holding it.
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// 执行查询，返回第一行第一列
        /// </summary>
        public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params OleDbParameter[] commandParameters)
        {
            using (OleDbConnection connection = new OleDbConnection(connectionString))
            {
                return PrepareCommand(connection, cmdType, cmdText, commandParameters).ExecuteScalar();
            }
        }

        private static OleDbCommand PrepareCommand(OleDbConnection connection, CommandType cmdType, string cmdText, OleDbParameter[] commandParameters)
        {
            // Each caller passes a new, closed connection, and it is opened here before the
            // command is built.
            connection.Open();
            OleDbCommand cmd = new OleDbCommand(cmdText, connection);
            cmd.CommandType = cmdType;
            cmd.Parameters.AddRange(commandParameters);
            return cmd;
        }
    }
}
