/*
 * Persists and queries userInfo rows through accessHelper with parameterized OLE DB commands, and
 * maps each row into a userInfo built from eleven columns. Writes return the affected-row count.
 * The single-row lookups (by mail and password, Id, open id or name) return a default userInfo
 * when nothing matches. getCount returns the total for the same optional userName substring filter
 * that getAll pages through, one zero-based page at a time ordered by Id descending.
 */
using DBUtility;
using IService;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Text;
namespace accessService
{
    public class userInfoDAL:IuserInfo
    {
                /// <summary>
                /// Column order fixes the ordinals read below: 0 is Id, 6 is userSex and 10 is
                /// userType, the only columns read with GetInt32. The trailing space lets where
                /// clauses be appended directly, and getAll rewrites the leading select into select
                /// top.
                /// </summary>
                private const string sql_select = "select Id,userName,userMail,userQQ,userTX,userBrithday,userSex,userQM,userOpenId,userPassword,userType from userInfo ";

        #region 增删改查

        public int insert(userInfo o)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into userInfo(");
            strSql.Append("userName,userMail,userQQ,userTX,userBrithday,userSex,userQM,userOpenId,userPassword,userType)");
            strSql.Append("values(");
            strSql.Append("@userName,");
            strSql.Append("@userMail,");
            strSql.Append("@userQQ,");
            strSql.Append("@userTX,");
            strSql.Append("@userBrithday,");
            strSql.Append("@userSex,");
            strSql.Append("@userQM,");
            strSql.Append("@userOpenId,");
            strSql.Append("@userPassword,");
            strSql.Append("@userType");
            strSql.Append(")");
            // Binding is positional, so these ten parameters must stay in the same order as the
            // column list and placeholders above. userSex and userType are integers and the rest
            // are text.
            OleDbParameter[] parameters = {
					new OleDbParameter("@userName", OleDbType.VarChar),
					new OleDbParameter("@userMail", OleDbType.VarChar),
					new OleDbParameter("@userQQ", OleDbType.VarChar),
					new OleDbParameter("@userTX", OleDbType.VarChar),
					new OleDbParameter("@userBrithday", OleDbType.VarChar),
					new OleDbParameter("@userSex", OleDbType.Integer),
					new OleDbParameter("@userQM", OleDbType.VarChar),
					new OleDbParameter("@userOpenId", OleDbType.VarChar),
					new OleDbParameter("@userPassword", OleDbType.VarChar),
					new OleDbParameter("@userType", OleDbType.Integer)
                    };
            parameters[0].Value = o.userName;
            parameters[1].Value = o.userMail;
            parameters[2].Value = o.userQQ;
            parameters[3].Value = o.userTX;
            parameters[4].Value = o.userBrithday;
            parameters[5].Value = o.userSex;
            parameters[6].Value = o.userQM;
            parameters[7].Value = o.userOpenId;
            parameters[8].Value = o.userPassword;
            parameters[9].Value = o.userType;
            // Returns the number of rows inserted, as reported by ExecuteNonQuery.
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public int del(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from userInfo where Id=@Id");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer)};
            parameters[0].Value = Id;
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }

        public int update(userInfo o)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update userInfo set ");
            strSql.Append("userName=@userName,");
            strSql.Append("userMail=@userMail,");
            strSql.Append("userQQ=@userQQ,");
            strSql.Append("userTX=@userTX,");
            strSql.Append("userBrithday=@userBrithday,");
            strSql.Append("userSex=@userSex,");
            strSql.Append("userQM=@userQM,");
            strSql.Append("userOpenId=@userOpenId,");
            strSql.Append("userPassword=@userPassword,");
            strSql.Append("userType=@userType");
            strSql.Append(" where Id=@Id");
            // The eleventh parameter, Id, matches the final placeholder in the where clause. The
            // values below are assigned out of order, which works because only array position
            // decides the binding.
            OleDbParameter[] parameters = {
					new OleDbParameter("@userName",OleDbType.VarChar),
					new OleDbParameter("@userMail",OleDbType.VarChar),
					new OleDbParameter("@userQQ",OleDbType.VarChar),
					new OleDbParameter("@userTX",OleDbType.VarChar),
					new OleDbParameter("@userBrithday",OleDbType.VarChar),
					new OleDbParameter("@userSex",OleDbType.Integer),
					new OleDbParameter("@userQM",OleDbType.VarChar),
					new OleDbParameter("@userOpenId",OleDbType.VarChar),
					new OleDbParameter("@userPassword",OleDbType.VarChar),
					new OleDbParameter("@userType",OleDbType.Integer),
					new OleDbParameter("@Id", OleDbType.Integer)};
            parameters[10].Value = o.Id;
            parameters[0].Value = o.userName;
            parameters[1].Value = o.userMail;
            parameters[2].Value = o.userQQ;
            parameters[3].Value = o.userTX;
            parameters[4].Value = o.userBrithday;
            parameters[5].Value = o.userSex;
            parameters[6].Value = o.userQM;
            parameters[7].Value = o.userOpenId;
            parameters[8].Value = o.userPassword;
            parameters[9].Value = o.userType;
            int result = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return result;
        }
        #endregion

        #region <<获取实体>>

        /// <summary>
        /// Looks up a user whose mail and password both equal the given values exactly, comparing
        /// the stored userPassword column directly against userPwd. With no match, the returned
        /// userInfo is a default instance, not null.
        /// </summary>
        public userInfo getLoginUser(string userMail,string userPwd)
        {
            userInfo o = new userInfo();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where userMail=@userMail and userPassword=@userPassword ");
            OleDbParameter[] parameters = { new OleDbParameter("@userMail", OleDbType.VarChar), new OleDbParameter("@userPassword", OleDbType.VarChar) };
            parameters[0].Value = userMail;
            parameters[1].Value = userPwd;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                // Only the first matching row is read. Any further rows with the same mail and
                // password are ignored.
                if (dr.Read())
                {
                    // Text columns use ToString, so NULLs become empty strings. GetInt32 on Id,
                    // userSex or userType fails if that column is NULL.
                    o = new userInfo(dr.GetInt32(0),dr["userName"].ToString(),dr["userMail"].ToString(),dr["userQQ"].ToString(),dr["userTX"].ToString(),dr["userBrithday"].ToString(),dr.GetInt32(6),dr["userQM"].ToString(),dr["userOpenId"].ToString(),dr["userPassword"].ToString(),dr.GetInt32(10));
                }
            }
            return o;
        }

        public userInfo getById(int Id)
        {
            // Returns this default userInfo when no row has the given Id.
            userInfo o = new userInfo();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where Id=@Id");
            OleDbParameter[] parameters = { new OleDbParameter("@Id", OleDbType.Integer) };
            parameters[0].Value = Id;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                if (dr.Read())
                {
                    o = new userInfo(dr.GetInt32(0), dr["userName"].ToString(), dr["userMail"].ToString(), dr["userQQ"].ToString(), dr["userTX"].ToString(), dr["userBrithday"].ToString(), dr.GetInt32(6), dr["userQM"].ToString(), dr["userOpenId"].ToString(), dr["userPassword"].ToString(), dr.GetInt32(10));
                }
            }
            return o;
        }
        /// <summary>
        /// Matches userOpenId exactly. Only the first matching row is read, and a miss yields a
        /// default userInfo.
        /// </summary>
        public userInfo getByOpenId(string userOpenId)
        {
            userInfo o = new userInfo();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where userOpenId=@userOpenId");
            OleDbParameter[] parameters = { new OleDbParameter("@userOpenId", OleDbType.VarChar) };
            parameters[0].Value = userOpenId;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                if (dr.Read())
                {
                    o = new userInfo(dr.GetInt32(0), dr["userName"].ToString(), dr["userMail"].ToString(), dr["userQQ"].ToString(), dr["userTX"].ToString(), dr["userBrithday"].ToString(), dr.GetInt32(6), dr["userQM"].ToString(), dr["userOpenId"].ToString(), dr["userPassword"].ToString(), dr.GetInt32(10));
                }
            }
            return o;
        }
        /// <summary>
        /// Matches userName exactly, unlike the substring match used by getAll and getCount. Only
        /// the first matching row is read.
        /// </summary>
        public userInfo getByName(string userName)
        {
            userInfo o = new userInfo();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where userName=@userName");
            OleDbParameter[] parameters = { new OleDbParameter("@userName", OleDbType.VarChar) };
            parameters[0].Value = userName;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                if (dr.Read())
                {
                    o = new userInfo(dr.GetInt32(0), dr["userName"].ToString(), dr["userMail"].ToString(), dr["userQQ"].ToString(), dr["userTX"].ToString(), dr["userBrithday"].ToString(), dr.GetInt32(6), dr["userQM"].ToString(), dr["userOpenId"].ToString(), dr["userPassword"].ToString(), dr.GetInt32(10));
                }
            }
            return o;
        }
        #endregion
        #region 获取某个范围的数据或者总数
        /// <summary>
        /// Returns one page of users ordered by Id descending, with page counting from zero. It
        /// skips earlier pages by excluding the top page*pageSize Ids in the same order, then takes
        /// the top pageSize of what remains. For page 2 and pageSize 10, the subquery removes the
        /// 20 highest Ids and the outer query returns the next 10.
        /// </summary>
        public IList<userInfo> getAll(int page, int pageSize, string userName)
        {
            IList<userInfo> list = new List<userInfo>();
            StringBuilder strSql = new StringBuilder();
            string strWhere = "";
            // Replace turns the leading select of sql_select into select top N. pageSize is
            // written into the SQL text as a number, not bound as a parameter.
            strSql.Append(sql_select.Replace("select", "select top " + pageSize + " "));
            List<OleDbParameter> parameters = new List<OleDbParameter>();

            // A null, empty or whitespace-only userName means no name filter is applied.
            if (string.IsNullOrWhiteSpace(userName))
            {
                // Page 0 needs no exclusion subquery, so strWhere stays empty and the plain top
                // query returns the first page.
                if (page > 0)
                {
                    strWhere = "where Id not in(select top " + (page * pageSize) + " Id from userInfo order by Id desc) ";
                }
            }
            else
            {
                // The name is wrapped in % on both sides, which gives a substring match.
                string likeName = "%" + userName + "%";
                if (page > 0)
                {
                    // The subquery applies the same filter, so the excluded Ids are exactly the
                    // earlier pages of the filtered list. The outer query filters again, so the
                    // page itself holds only matching names.
                    strWhere = " where Id not in(select top " + (page * pageSize) + " Id from userInfo where userName like @userName order by Id desc) and userName like @userName2";
                    // Two parameters with the same value are needed because OLE DB binds by
                    // position and the pattern appears twice, first in the subquery and then in
                    // the outer where.
                    parameters.Add(new OleDbParameter("@userName", likeName));
                    parameters.Add(new OleDbParameter("@userName2", likeName));
                }
                else
                {
                    strWhere = " where userName like @userName ";
                    parameters.Add(new OleDbParameter("@userName", likeName));
                }
            }

            strSql.Append(strWhere);

            // This ordering must match the subquery's order by Id desc, or the excluded Ids would
            // not be the earlier pages.
            strSql.Append(" order by Id desc");

            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters.ToArray()))
            {
                while (dr.Read())
                {
                    list.Add(new userInfo(dr.GetInt32(0), dr["userName"].ToString(), dr["userMail"].ToString(), dr["userQQ"].ToString(), dr["userTX"].ToString(), dr["userBrithday"].ToString(), dr.GetInt32(6), dr["userQM"].ToString(), dr["userOpenId"].ToString(), dr["userPassword"].ToString(), dr.GetInt32(10)));
                }
            }
            return list;
        }

        /// <summary>
        /// Counts users, optionally only those whose userName contains the given text. It uses the
        /// same filter rule as getAll, so the total matches the rows getAll pages through.
        /// </summary>
        public int getCount(string userName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from userInfo");
            List<OleDbParameter> parameters = new List<OleDbParameter>();
            if (!string.IsNullOrWhiteSpace(userName))
            {
                strSql.Append(" where userName like @userName");
                parameters.Add(new OleDbParameter("@userName", "%" + userName + "%"));
            }

            object result = accessHelper.ExecuteScalar(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters.ToArray());
            // The unboxing cast requires the scalar to come back as a 32-bit int; any other
            // numeric type would throw here.
            return (int)result;
        }

        /// <summary>
        /// Counts rows whose userName (when ct is 0) or userMail (any other ct) equals str exactly.
        /// A result above zero means a row with that value already exists.
        /// </summary>
        public int checkFit(string str, int ct)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from userInfo");
            if (ct == 0)
            {
                strSql.Append(" where userName =@str");
            }
            else
            {
                strSql.Append(" where userMail =@str");
            }

            // One @str parameter serves either branch, since each statement has exactly one
            // placeholder.
            OleDbParameter[] parameters = { new OleDbParameter("@str", OleDbType.VarChar) };
            parameters[0].Value = str;
            object result = accessHelper.ExecuteScalar(accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            // The same unboxing rule as getCount applies: count(*) must arrive as a 32-bit int.
            return (int)result;
        }
        #endregion
    }
}
