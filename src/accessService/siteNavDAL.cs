/*
 * Reads and writes rows of the siteNav table through accessHelper with parameterized OLE DB
 * commands, and maps each row to a siteNav object. insert, update and del return the affected-row
 * count from ExecuteNonQuery. getById and getAll open a data reader, read columns by position and
 * by name, and dispose the reader when the using block ends. Both read methods share the
 * sql_select column list, so its column order fixes the ordinals they read back.
 */
using DBUtility;
using IService;
using Model;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
namespace accessService
{
    public class siteNavDAL:IsiteNav
    {
                /// <summary>
                /// Column order here fixes the ordinals used below: GetInt32(0) reads Id and
                /// GetInt32(3) reads navSequence. The trailing space lets a where clause be
                /// appended directly after it.
                /// </summary>
                private const string sql_select = "select Id,navText,navUrl,navSequence from siteNav ";

        #region 增删改查

        public int insert(siteNav o)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into siteNav(");
            strSql.Append("navText,navUrl,navSequence)");
            strSql.Append("values(");
            strSql.Append("@navText,");
            strSql.Append("@navUrl,");
            strSql.Append("@navSequence");
            strSql.Append(")");
            // OLE DB binds text-command parameters by position, not by name, so this array must
            // follow the order of the placeholders in the SQL above.
            OleDbParameter[] parameters = {
					new OleDbParameter("@navText", OleDbType.LongVarChar),
					new OleDbParameter("@navUrl", OleDbType.LongVarChar),
					new OleDbParameter("@navSequence", OleDbType.Integer)
                    };
            parameters[0].Value = o.navText;
            parameters[1].Value = o.navUrl;
            parameters[2].Value = o.navSequence;
            // Returns the number of rows inserted, as reported by ExecuteNonQuery.
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public int del(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from siteNav where Id=@Id");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
            parameters[0].Value = Id;
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public int update(siteNav o)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update siteNav set ");
            strSql.Append("navText=@navText,");
            strSql.Append("navUrl=@navUrl,");
            strSql.Append("navSequence=@navSequence");
            strSql.Append(" where Id=@Id");
            // Id goes last because the where clause holds the last placeholder in the statement.
            // The values below can be assigned in any order, since only array position decides the
            // binding.
            OleDbParameter[] parameters = {
					new OleDbParameter("@navText",OleDbType.LongVarChar),
					new OleDbParameter("@navUrl",OleDbType.LongVarChar),
					new OleDbParameter("@navSequence",OleDbType.Integer),
					new OleDbParameter("@Id", OleDbType.Integer)};
            parameters[3].Value = o.Id;
            parameters[0].Value = o.navText;
            parameters[1].Value = o.navUrl;
            parameters[2].Value = o.navSequence;
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public siteNav getById(int Id)
        {
            // When no row matches, this default-constructed object is returned instead of null, so
            // callers must check its fields to detect a miss.
            siteNav o = new siteNav();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where Id=@Id");
            OleDbParameter[] parameters = { new OleDbParameter("@Id", OleDbType.Integer) };
            parameters[0].Value = Id;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                if (dr.Read())
                {
                    // GetInt32 fails on a NULL Id or navSequence. The text columns go through
                    // ToString, so a NULL there becomes an empty string.
                    o = new siteNav(dr.GetInt32(0), dr["navText"].ToString(), dr["navUrl"].ToString(), dr.GetInt32(3));
                }
            }
            return o;
        }
        #endregion
        #region 获取某个范围的数据或者总数
        public IList<siteNav> getAll()
        {
            IList<siteNav> list = new List<siteNav>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            // Rows come back by navSequence ascending. Rows with an equal navSequence are ordered
            // with the larger Id first.
            strSql.Append(" order by navSequence asc,Id desc");
            // An empty parameter array is passed because this query has no placeholders.
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), new OleDbParameter[] { }))
            {
                while (dr.Read())
                {
                    list.Add(new siteNav(dr.GetInt32(0), dr["navText"].ToString(), dr["navUrl"].ToString(), dr.GetInt32(3)));
                }
            }
            return list;
        }

        #endregion
    }
}
