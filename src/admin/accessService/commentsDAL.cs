/*
 * Reads and writes rows of the Access comments table through OleDb, handing every command to the
 * shared DBUtility.accessHelper connection instead of opening one here. Insert and update bind
 * each column of a Model.comments object to a positional parameter. getById and getAll rebuild
 * objects using the column order fixed in sql_select, and getAll builds a paged, optionally
 * filtered query by joining strings. commentSH sets one comment's commentShow flag to 1, and
 * getCount counts all rows with no filter. No state is kept between calls apart from the constant
 * column list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
namespace accessService
{
    /// <summary>
    /// 数据访问类:comments
    /// </summary>
    public class commentsDAL:IService.Icomments
    {
        /// <summary>
        /// The column order here matters: the readers below fetch Id, commentType, commentAId and
        /// commentShow by ordinal (0, 1, 2, 7), so any reordering must be matched there. The
        /// trailing space lets callers append "where ..." directly, and getAll rewrites the leading
        /// "select" to add a top clause.
        /// </summary>
        private const string sql_select="select Id,commentType,commentAId,commentIP,commentFrom,commentText,commentTime,commentShow from comments ";
        #region  BasicMethod

        /// <summary>
        /// Adds one comment row. Id is not in the column list, so the database assigns it and any
        /// Id set on o is ignored. Returns the count reported by accessHelper.ExecuteNonQuery.
        /// </summary>
        public int insert(Model.comments o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into comments(");
            strSql.Append("commentType,commentAId,commentIP,commentFrom,commentText,commentTime,commentShow)");
            strSql.Append("values(");
            strSql.Append("@commentType,");
            strSql.Append("@commentAId,");
            strSql.Append("@commentIP,");
            strSql.Append("@commentFrom,");
            strSql.Append("@commentText,");
            strSql.Append("@commentTime,");
            strSql.Append("@commentShow");
            strSql.Append(")");
            // OleDb binds parameters by position, not by name, so this array must stay in the same
            // order as the placeholders in the values list above.
            System.Data.OleDb.OleDbParameter[] parameters = {
                new System.Data.OleDb.OleDbParameter("@commentType", System.Data.OleDb.OleDbType.Integer),
                new System.Data.OleDb.OleDbParameter("@commentAId", System.Data.OleDb.OleDbType.Integer),
                new System.Data.OleDb.OleDbParameter("@commentIP", System.Data.OleDb.OleDbType.VarChar),
                new System.Data.OleDb.OleDbParameter("@commentFrom", System.Data.OleDb.OleDbType.VarChar),
                new System.Data.OleDb.OleDbParameter("@commentText", System.Data.OleDb.OleDbType.LongVarChar),
                new System.Data.OleDb.OleDbParameter("@commentTime", System.Data.OleDb.OleDbType.VarChar),
                new System.Data.OleDb.OleDbParameter("@commentShow", System.Data.OleDb.OleDbType.Integer)};

            parameters[0].Value = o.commentType;
            parameters[1].Value = o.commentAId;
            parameters[2].Value = o.commentIP;
            parameters[3].Value = o.commentFrom;
            parameters[4].Value = o.commentText;
            parameters[5].Value = o.commentTime;
            parameters[6].Value = o.commentShow;

            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int del(int Id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from comments where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer)			};
            parameters[0].Value = Id;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }
        /// <summary>
        /// Overwrites all seven data columns of the single row whose Id equals o.Id.
        /// </summary>
        public int update(Model.comments o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update comments set ");
            strSql.Append("commentType=@commentType,");
            strSql.Append("commentAId=@commentAId,");
            strSql.Append("commentIP=@commentIP,");
            strSql.Append("commentFrom=@commentFrom,");
            strSql.Append("commentText=@commentText,");
            strSql.Append("commentTime=@commentTime,");
            strSql.Append("commentShow=@commentShow");
            strSql.Append(" where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
                new System.Data.OleDb.OleDbParameter("@commentType", System.Data.OleDb.OleDbType.Integer),
                new System.Data.OleDb.OleDbParameter("@commentAId", System.Data.OleDb.OleDbType.Integer),
                new System.Data.OleDb.OleDbParameter("@commentIP", System.Data.OleDb.OleDbType.VarChar),
                new System.Data.OleDb.OleDbParameter("@commentFrom", System.Data.OleDb.OleDbType.VarChar),
                new System.Data.OleDb.OleDbParameter("@commentText", System.Data.OleDb.OleDbType.LongVarChar),
                new System.Data.OleDb.OleDbParameter("@commentTime", System.Data.OleDb.OleDbType.VarChar),
                new System.Data.OleDb.OleDbParameter("@commentShow", System.Data.OleDb.OleDbType.Integer),
                new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer)};
            // The values may be assigned in any order, but Id must stay last in the array because
            // its placeholder is the last one in the SQL text. With positional binding, moving it
            // would shift every value into the wrong column.
            parameters[7].Value = o.Id;
            parameters[0].Value = o.commentType;
            parameters[1].Value = o.commentAId;
            parameters[2].Value = o.commentIP;
            parameters[3].Value = o.commentFrom;
            parameters[4].Value = o.commentText;
            parameters[5].Value = o.commentTime;
            parameters[6].Value = o.commentShow;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }  
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.comments getById(int Id)
        {
            // Starts as a default object, so an unmatched Id returns a default-filled comments
            // instance rather than null, and callers must inspect its fields to detect a miss.
            Model.comments o = new Model.comments();
            StringBuilder strSql=new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", System.Data.OleDb.OleDbType.Integer)			};
            parameters[0].Value = Id;

            using (System.Data.OleDb.OleDbDataReader dataReader = DBUtility.accessHelper.ExecuteReader(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                if (dataReader.Read())
                {
                    // Integer columns are read by ordinal with GetInt32, which throws on a NULL.
                    // Text columns are read by name through ToString, which turns a NULL (DBNull)
                    // into an empty string.
                    o = new Model.comments(dataReader.GetInt32(0),dataReader.GetInt32(1),dataReader.GetInt32(2),dataReader["commentIP"].ToString(),dataReader["commentFrom"].ToString(),dataReader["commentText"].ToString(),dataReader["commentTime"].ToString(),dataReader.GetInt32(7)); 
                }
            }
            return o;
        }
        /// <summary>
        /// 得到一个对象实体集合
        /// </summary>
        public IList<Model.comments> getAll(int page,int pageSize,int AId,int sh)
        {
            // Pages are zero-based: page 0 holds the pageSize comments with the highest Ids, and
            // page n skips the first n*pageSize of them. AId above 0 restricts results to that
            // commentAId, sh equal to 1 keeps only commentShow=1 rows, and any other values apply
            // no filter.
            IList<Model.comments> commentsList = new List<Model.comments>();
            StringBuilder strSql = new StringBuilder();
            string tempSql = "";
            // Turns "select Id,..." into "select top <pageSize>  Id,...", so the outer query
            // returns at most pageSize rows.
            strSql.Append(sql_select.Replace("select", "select top " + pageSize + " "));
            if (page > 0)
            {
                // Paging works by exclusion. The subquery picks the Ids of the first page*pageSize
                // rows in the same descending order, and the outer query takes the next pageSize
                // rows outside that set. For page 2 and pageSize 10, the subquery holds the top 20
                // Ids and the result is rows 21 to 30.
                tempSql = "where Id not in(select top " + (page * pageSize) + " Id from comments ";

                if (AId > 0)
                {
                    tempSql = tempSql + "where commentAId=" + AId + " ";
                    if (sh == 1)
                    {
                        tempSql = tempSql + " and  commentShow=1 ";
                    }
                    // The filters are repeated outside the subquery so both halves page over the
                    // same rows. With AId 5 and sh 1 the text reads "... where commentAId=5 and
                    // commentShow=1 order by Id desc) and commentAId=5 and commentShow=1 ".
                    tempSql = tempSql + "order by Id desc) and commentAId=" + AId + " ";
                    if (sh == 1) tempSql = tempSql + " and commentShow=1 ";
                }
                else
                {
                    if (sh == 1)
                    {
                        tempSql = tempSql + " where  commentShow=1 ";
                    }
                    tempSql = tempSql + "order by Id desc)";
                    if (sh == 1) tempSql = tempSql + " and commentShow=1 ";
                }
 
            }
            else
            {
                // On page 0 nothing is excluded, so the filters form the only where clause.
                if (AId > 0)
                {
                    tempSql = tempSql + " where commentAId=" + AId + " ";
                    if (sh == 1)
                    {
                        tempSql = tempSql + " and  commentShow=1 ";
                    }
                }
                else
                {
                    if (sh == 1)
                    {
                        tempSql = tempSql + " where commentShow=1 ";
                    }
                }
            }
            strSql.Append(tempSql);
            // This ordering must match the subquery's order by Id desc; otherwise the excluded Ids
            // would not be the ones on earlier pages.
            strSql.Append(" order by Id desc");

            using (System.Data.OleDb.OleDbDataReader dataReader = DBUtility.accessHelper.ExecuteReader(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString()))
            {
                while (dataReader.Read())
                {
                    commentsList.Add(new Model.comments(dataReader.GetInt32(0),dataReader.GetInt32(1),dataReader.GetInt32(2),dataReader["commentIP"].ToString(),dataReader["commentFrom"].ToString(),dataReader["commentText"].ToString(),dataReader["commentTime"].ToString(),dataReader.GetInt32(7)));
                }
                // An empty list, not null, comes back when no row matches or the page is past the
                // end.
                return commentsList;
            }
        }
        /// <summary>
        /// 返回记录总数
        /// </summary>
        public int getCount()
        {
            // Counts every comment regardless of article or commentShow, so it does not match the
            // filtered sets getAll pages over.
            string sqlStr = "select count(*) from comments";
            Object result = DBUtility.accessHelper.ExecuteScalar(DBUtility.accessHelper.conn, CommandType.Text, sqlStr);
            // The unboxing cast requires the scalar to be a boxed int; any other numeric type
            // throws InvalidCastException.
            return (int)result;
        }
        public int commentSH(int Id)
        {
            // Only sets the flag to 1. Elsewhere in this class, only update with a full object can
            // change it again.
            string sqlUpdate = "update comments set commentShow=1 where Id=" + Id;
            int result = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, sqlUpdate);
            return result;
        }
        #endregion  ExtensionMethod
    }
}
