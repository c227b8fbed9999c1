/*
 * Reads and writes userType rows, each holding only an Id and a TypeName, through accessHelper
 * with parameterized OLE DB commands. insert, update and del return the affected-row count from
 * ExecuteNonQuery. getById returns a default userType when no row matches, and getAll returns
 * every row with the larger Ids first.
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
    public class userTypeDAL:IuserType
    {
                /// <summary>
                /// Id is read by ordinal 0 and TypeName by name. The trailing space lets the where
                /// clause in getById follow directly.
                /// </summary>
                private const string sql_select = "select Id,TypeName from userType ";

        #region 增删改查

        public int insert(userType o)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into userType(");
            strSql.Append("TypeName)");
            strSql.Append("values(");
            strSql.Append("@TypeName");
            strSql.Append(")");
            OleDbParameter[] parameters = {
					new OleDbParameter("@TypeName", OleDbType.LongVarChar)
                    };
            parameters[0].Value = o.TypeName;
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public int del(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from userType where Id=@Id");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
            parameters[0].Value = Id;
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public int update(userType o)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update userType set ");
            strSql.Append("TypeName=@TypeName");
            strSql.Append(" where Id=@Id");
            // Binding is positional, so TypeName comes first and Id last to match the
            // placeholders. The values below may be set in either order.
            OleDbParameter[] parameters = {
					new OleDbParameter("@TypeName",OleDbType.LongVarChar),
					new OleDbParameter("@Id", OleDbType.Integer)};
            parameters[1].Value = o.Id;
            parameters[0].Value = o.TypeName;
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public userType getById(int Id)
        {
            // Stays the default instance when no row has the given Id, so a miss never returns
            // null.
            userType o = new userType();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where Id=@Id");
            OleDbParameter[] parameters = { new OleDbParameter("@Id", OleDbType.Integer) };
            parameters[0].Value = Id;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                if (dr.Read())
                {
                    // GetInt32 fails on a NULL Id. A NULL TypeName becomes an empty string through
                    // ToString.
                    o = new userType(dr.GetInt32(0), dr["TypeName"].ToString());
                }
            }
            return o;
        }
        #endregion
        #region 获取某个范围的数据或者总数
        public IList<userType> getAll()
        {
            IList<userType> list = new List<userType>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append(" order by Id desc");
            // This query has no placeholders, so an empty parameter array is passed.
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), new OleDbParameter[] { }))
            {
                while (dr.Read())
                {
                    list.Add(new userType(dr.GetInt32(0), dr["TypeName"].ToString()));
                }
            }
            return list;
        }

        #endregion
    }
}
