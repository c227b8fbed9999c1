/*
 * Reads and writes rows of the article table through OleDb, using Access SQL such as DateDiff('d',
 * …, Now()), and implements Iarticle for the rest of the program. Each method builds a SQL string
 * in a StringBuilder, optionally fills an OleDbParameter array, and passes both to accessHelper
 * together with the shared accessHelper.conn. Reader rows are mapped into Model.article through
 * its 13-argument constructor. List methods page with "top N … where Id not in (select top page*N
 * …)", so page is zero-based and the inner and outer filters must agree. Lighter list queries fill
 * only some constructor slots, put the joined categoryEname where articleFrom would go, and leave
 * zeros or empty strings elsewhere.
 */
using IService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DBUtility;
using Model;
using System.Data.OleDb;

namespace accessService
{
	/// <summary>
	/// 数据访问类:article
	/// </summary>
	public class articleDAL:Iarticle
    {
         /// <summary>
        ///  查询字符串
        /// </summary>
        private const string sql_select = "Id,articleTitle,articleCategoryId,articleThumbnails,articleAuthorId,createTime,articleFrom,articleSummary,articleText,isShow,isTop,states,Hits from article ";
        /// <summary>
        ///  查询字符串2
        /// </summary>
        private const string sql_selectText = "article.Id,article.articleTitle,article.articleCategoryId,articleCategory.categoryEname from article ";
        /// <summary>
        /// 查询图片格式
        /// </summary>
        private const string sql_selectPic = "article.Id,article.articleTitle,article.articleCategoryId,article.articleThumbnails,article.articleText,article.Hits,articleCategory.categoryEname from article ";
        /// <summary>
        /// 查询图片格字符串2
        /// </summary>
        private const string sql_selectRelated = "article.Id,article.articleTitle,article.articleCategoryId,article.articleThumbnails,articleCategory.categoryEname from article ";

        /// <summary>
        /// 文章保存
        /// </summary>
        /// <param name="o">Model实体类</param>
        public int insert(Model.article o)
        {
            //插入操作的sql语句
            StringBuilder strSql = new StringBuilder();
            // The placeholders below must stay in the same order as the param array, because OleDb
            // binds parameters by position rather than by name; the names only help the reader.
            strSql.Append("insert into article(");
            // Id is not in the column list, so this statement never supplies it and the table is
            // left to fill it.
            strSql.Append("articleTitle,articleCategoryId,articleThumbnails,articleAuthorId,createTime,articleFrom,articleSummary,articleText,isShow,isTop,states,Hits");
            strSql.Append(")values(");
            strSql.Append("@articleTitle,");
            strSql.Append("@articleCategoryId,");
            strSql.Append("@articleThumbnails,");
            strSql.Append("@articleAuthorId,");
            strSql.Append("@createTime,");
            strSql.Append("@articleFrom,");
            strSql.Append("@articleSummary,");
            strSql.Append("@articleText,");
            strSql.Append("@isShow,");
            strSql.Append("@isTop,");
            strSql.Append("@states,");
            strSql.Append("@Hits");
            strSql.Append(")");
            //定义OleDbParameter数组param，每个元素相当于sql语句中的参数
            OleDbParameter[] param ={
				new OleDbParameter("@articleTitle", OleDbType.LongVarChar),
				new OleDbParameter("@articleCategoryId", OleDbType.Integer,4),
				new OleDbParameter("@articleThumbnails", OleDbType.LongVarChar),
				new OleDbParameter("@articleAuthorId", OleDbType.Integer,4),
				new OleDbParameter("@createTime", OleDbType.LongVarChar),
				new OleDbParameter("@articleFrom", OleDbType.LongVarChar),
				new OleDbParameter("@articleSummary", OleDbType.LongVarChar),
				new OleDbParameter("@articleText", OleDbType.LongVarChar),
				new OleDbParameter("@isShow", OleDbType.Integer),
				new OleDbParameter("@isTop", OleDbType.Integer),
				new OleDbParameter("@states", OleDbType.Integer,4),
				new OleDbParameter("@Hits", OleDbType.Integer,4)};
            //对每个数组元素赋值，为参数赋值，和sql语句一一对应，注意顺序，对要插入到数据库里面的数据赋值
            param[0].Value = o.articleTitle;
            // Each index here lines up with the placeholder at the same position in the values
            // list; a swap would store a value in the wrong column without any error.
            param[1].Value = o.articleCategoryId;
            param[2].Value = o.articleThumbnails;
            param[3].Value = o.articleAuthorId;
            param[4].Value = o.createTime;
            param[5].Value = o.articleFrom;
            param[6].Value = o.articleSummary;
            param[7].Value = o.articleText;
            param[8].Value = o.isShow;
            param[9].Value = o.isTop;
            param[10].Value = o.states;
            param[11].Value = o.Hits;
            //调用函数ExecuteNonQuery(从DBUtility里面调用)，有参数param,执行sql语句
            int count = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), param);
            // The affected-row count from ExecuteNonQuery is handed straight back to the caller.
            return count;
        }
        /// <summary>
        /// 删除文章
        /// </summary>
        /// <param name="Id">Id值</param>
        public int del(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            // The count returned is the number of rows removed, so 0 means no article had this Id.
            strSql.Append("delete from article where Id=@Id");
            OleDbParameter[] param ={
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
            param[0].Value = Id;
            //调用函数ExecuteNonQuery(从DBUtility里面调用)，有参数param,执行sql语句
            int count = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), param);
            return count;
        }
        /// <summary>
        /// 文章更新
        /// </summary>
        /// <param name="o">Model实体类</param>
        public int update(Model.article o)
        {
            //更新操作的sql语句
            StringBuilder strSql = new StringBuilder();
            // Every column is overwritten, so any field left at its default in o replaces the
            // stored value. For example, an article taken from getTextList carries empty text and
            // zero Hits.
            strSql.Append("update article set ");
            strSql.Append("articleTitle=@articleTitle,");
            strSql.Append("articleCategoryId=@articleCategoryId,");
            strSql.Append("articleThumbnails=@articleThumbnails,");
            strSql.Append("articleAuthorId=@articleAuthorId,");
            strSql.Append("createTime=@createTime,");
            strSql.Append("articleFrom=@articleFrom,");
            strSql.Append("articleSummary=@articleSummary,");
            strSql.Append("articleText=@articleText,");
            strSql.Append("isShow=@isShow,");
            strSql.Append("isTop=@isTop,");
            strSql.Append("states=@states,");
            strSql.Append("Hits=@Hits");
            // Id comes last in the SQL text, so its parameter must be the last array entry, index
            // 12.
            strSql.Append(" where Id=@Id");
            //定义OleDbParameter数组param，每个元素相当于sql语句中的参数
            OleDbParameter[] param ={
				new OleDbParameter("@articleTitle", OleDbType.LongVarChar),
				new OleDbParameter("@articleCategoryId", OleDbType.Integer,4),
				new OleDbParameter("@articleThumbnails", OleDbType.LongVarChar),
				new OleDbParameter("@articleAuthorId", OleDbType.Integer,4),
				new OleDbParameter("@createTime", OleDbType.LongVarChar),
				new OleDbParameter("@articleFrom", OleDbType.LongVarChar),
				new OleDbParameter("@articleSummary", OleDbType.LongVarChar),
				new OleDbParameter("@articleText", OleDbType.LongVarChar),
				new OleDbParameter("@isShow", OleDbType.Integer),
				new OleDbParameter("@isTop", OleDbType.Integer),
				new OleDbParameter("@states", OleDbType.Integer,4),
				new OleDbParameter("@Hits", OleDbType.Integer,4),
				new OleDbParameter("@Id", OleDbType.Integer,4)};
            // Only the array index matters for binding; setting Id before the other fields has no
            // effect on order.
            param[12].Value = o.Id;
            //对每个数组元素赋值，为参数赋值，和sql语句一一对应，注意顺序，对要插入到数据库里面的数据赋值
            param[0].Value = o.articleTitle;
            param[1].Value = o.articleCategoryId;
            param[2].Value = o.articleThumbnails;
            param[3].Value = o.articleAuthorId;
            param[4].Value = o.createTime;
            param[5].Value = o.articleFrom;
            param[6].Value = o.articleSummary;
            param[7].Value = o.articleText;
            param[8].Value = o.isShow;
            param[9].Value = o.isTop;
            param[10].Value = o.states;
            param[11].Value = o.Hits;
            //调用函数ExecuteNonQuery(从DBUtility里面调用)，有参数param,执行sql语句
            int count = accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), param);
            return count;
        }
        /// <summary>
        /// 获得文章
        /// </summary>
        /// <param name="Id">Id值</param>
        public Model.article getById(int Id)
        {
            // Starts from an empty article, so an unknown Id returns a default object rather than
            // null, and callers must inspect its fields to notice the miss.
            Model.article o = new Model.article();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            strSql.Append(sql_select);
            strSql.Append("where Id=@Id");

            OleDbParameter[] param ={
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
            param[0].Value = Id;
            // The using block disposes the reader even if mapping the row throws.
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), param))
            {
                if (dr.Read())
                {
                    // The ordinals 0, 2, 4 and 9 through 12 follow the column order in sql_select
                    // (Id, articleCategoryId, articleAuthorId, isShow, isTop, states, Hits).
                    // Reordering that constant breaks these reads, and GetInt32 needs each of
                    // those columns to hold a non-null integer.
                    o = new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2), dr["articleThumbnails"].ToString(), dr.GetInt32(4), dr["createTime"].ToString(), dr["articleFrom"].ToString(), dr["articleSummary"].ToString(), dr["articleText"].ToString(), dr.GetInt32(9), dr.GetInt32(10), dr.GetInt32(11), dr.GetInt32(12));
                }
            }
            return o;
        }
        /// <summary>
        /// 获得文章列表
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="title">标题查询条件，可为空</param>
        public IList<Model.article> getAll(int page, int pageSize, string title)
        {
            IList<Model.article> li = new List<Model.article>();
            StringBuilder strSql = new StringBuilder();
            List<OleDbParameter> pr = new List<OleDbParameter>();
            // TOP pageSize limits the outer query to a single page of rows.
            strSql.Append("select top " + pageSize + " ");
            strSql.Append(sql_select);
            if (page > 0)
            {
                if (string.IsNullOrWhiteSpace(title))
                {
                    // Worked example: page=2, pageSize=10. The inner query picks the 20 newest
                    // Ids, and the outer query returns the next 10 newest, which are rows 21 to
                    // 30. Page 0 skips nothing and takes the else branch instead.
                    strSql.Append(" where Id not in(select top " + page * pageSize + " Id from article order by Id desc)");
                }
                else
                {
                    // The title filter appears in both the inner and outer query, so the skipped
                    // rows are counted among matching titles only. The same value is added twice
                    // because each placeholder takes its own positional slot.
                    strSql.Append(" where Id not in(select top " + page * pageSize + " Id from article where articleTitle like '%'+@title+'%' order by Id desc) and articleTitle like '%'+@title2+'%'");
                    pr.Add(new OleDbParameter("@title", OleDbType.LongVarChar) { Value = title });
                    pr.Add(new OleDbParameter("@title2", OleDbType.LongVarChar) { Value = title });
                }
            }
            else
            {
                // The first page needs no exclusion subquery. A null or whitespace title leaves
                // the query unfiltered.
                if (!string.IsNullOrWhiteSpace(title))
                {
                    strSql.Append(" where articleTitle like '%'+@title+'%'");
                    pr.Add(new OleDbParameter("@title", OleDbType.LongVarChar) { Value = title });
                }
            }
            // The outer order must match the inner "order by Id desc", so that the excluded set is
            // exactly the earlier pages.
            strSql.Append(" order by Id desc");
            // pr may be empty when no title filter was added, and the query then runs with no
            // parameters.
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), pr.ToArray()))
            {
                while (dr.Read())
                {
                    li.Add(new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2),dr["articleThumbnails"].ToString(), dr.GetInt32(4), dr["createTime"].ToString(), dr["articleFrom"].ToString(), dr["articleSummary"].ToString(), dr["articleText"].ToString(),dr.GetInt32(9), dr.GetInt32(10), dr.GetInt32(11), dr.GetInt32(12)));
                }
                return li;
            }

        }
        /// <summary>
        /// 获得总数
        /// </summary>
        /// <param name="title">标题关键词</param>
        public int getCount(string title)
        {
            StringBuilder strSql = new StringBuilder();
            List<OleDbParameter> pr = new List<OleDbParameter>();
            strSql.Append("select count(*) from article");
            // Uses the same blank-title rule as getAll, so the total matches the rows getAll pages
            // through.
            if (!string.IsNullOrWhiteSpace(title))
            {
                strSql.Append(" where articleTitle like '%'+@title+'%'");
                pr.Add(new OleDbParameter("@title", OleDbType.LongVarChar) { Value = title });
            }
            // The scalar result is converted to text and then parsed back into an int.
            return int.Parse(accessHelper.ExecuteScalar(accessHelper.conn, CommandType.Text, strSql.ToString(), pr.ToArray()).ToString());
        }
        /// <summary>
        /// 新闻列表
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="categoryId">分类id</param>
        /// <param name="sh">1为已审核</param>
        /// <param name="Author">作者id</param>
        /// <param name="by">id时以ID排序，否则以Hits排序</param>
        public IList<Model.article> getTextList(int page, int pageSize, int categoryId, int sh, int Author, string by)
        {
            IList<Model.article> li = new List<Model.article>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top " + pageSize + " ");
            strSql.Append(sql_selectText);
            // The inner join supplies categoryEname and drops any article whose articleCategoryId
            // has no matching articleCategory row.
            strSql.Append("  inner join articleCategory on article.articleCategoryId=articleCategory.Id ");
            // Both parameters are always created, and their values are assigned only after the SQL
            // text is finished.
            OleDbParameter[] pr = { new OleDbParameter("@articleCategoryId",OleDbType.Integer),
                              new OleDbParameter("@articleAuthorId",OleDbType.Integer)
                              };
            if (page > 0)
            {
                // The subquery repeats the outer category, isShow, author and sort conditions, so
                // it selects the rows of earlier pages. For example, page=1 with pageSize=8
                // excludes the first 8 matching rows.
                strSql.Append(" where article.Id not in(select top " + (pageSize * page) + " Id from article ");
                if (categoryId != 0)
                {
                    strSql.Append(" where  article.articleCategoryId=@articleCategoryId ");
                }
                else
                {
                    // With categoryId 0 the test becomes articleCategoryId<>0, so every article
                    // with a nonzero category is included.
                    strSql.Append(" where  article.articleCategoryId<>@articleCategoryId ");
                }

                if (sh == 1) strSql.Append("and article.isShow=1 ");
                if (Author != 0) strSql.Append(" and article.articleAuthorId=@articleAuthorId ");
                // Only the exact, case-sensitive string "id" sorts by Id alone; any other value
                // sorts by Hits and then by Id.
                if (by == "id")
                {
                    strSql.Append("order by article.Id desc) ");
                }
                else
                {
                    strSql.Append("order by article.Hits desc,article.Id desc) ");
                }
                // " and " joins the exclusion condition to the outer filters appended below; on
                // page 0 the where clause starts with those filters directly.
                strSql.Append(" and ");
            }
            else
            {
                strSql.Append("where");
            }

            if (categoryId != 0)
            {
                strSql.Append("  article.articleCategoryId=@articleCategoryId ");
            }
            else
            {
                strSql.Append("  article.articleCategoryId<>@articleCategoryId ");
            }

            // isShow is filtered only when sh is exactly 1, and author is filtered only when
            // Author is nonzero.
            if (sh == 1) strSql.Append("and article.isShow=1 ");
            if (Author != 0) strSql.Append(" and article.articleAuthorId=@articleAuthorId ");
            if (by == "id")
            {
                strSql.Append("order by article.Id desc");
            }
            else
            {
                strSql.Append("order by article.Hits desc,article.Id desc ");
            }
            pr[0].Value = categoryId;
            pr[1].Value = Author;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), pr))
            {
                while (dr.Read())
                {
                    // Only Id, title and category id come from real columns; categoryEname goes
                    // into the articleFrom slot, and every other field is empty or zero.
                    li.Add(new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2),"", 0,"",dr["categoryEname"].ToString(), "", "", 0, 0, 0,0));
                }
            }
            return li;
        }
        /// <summary>
        /// 图片新闻列表
        /// </summary>
        /// <param name="page">第几页</param>
        /// <param name="pageSize">每页数量</param>
        /// <param name="categoryId">为0时代表全部</param>
        /// <param name="sh">1为已审核</param>
        /// <param name="Author">为0时代表全部</param>
        /// <param name="by">id时以ID排序，否则以Hits排序</param>
        public IList<Model.article> getPicList(int page, int pageSize, int categoryId, int sh, int Author, string by)
        {
            IList<Model.article> li = new List<Model.article>();
            StringBuilder strSql = new StringBuilder();
            //查询前top条数据
            strSql.Append("select top " + pageSize + " ");
            //添加查询字符串
            strSql.Append(sql_selectPic);
            // As in getTextList, the join adds categoryEname and leaves out articles whose
            // category row is missing.
            strSql.Append("  inner join articleCategory on article.articleCategoryId=articleCategory.Id ");
            OleDbParameter[] pr = { new OleDbParameter("@articleCategoryId", OleDbType.Integer),
                              new OleDbParameter("@articleAuthorId", OleDbType.Integer)
                              };
            // Paging works exactly as in getTextList: the subquery excludes the first
            // pageSize*page rows under the same filters and order.
            if (page > 0)
            {
                strSql.Append(" where article.Id not in(select top " + (pageSize * page) + " Id from article ");
                if (categoryId != 0)
                {
                    strSql.Append(" where  article.articleCategoryId=@articleCategoryId ");
                }
                else
                {
                    strSql.Append(" where  article.articleCategoryId<>@articleCategoryId ");
                }

                if (sh == 1) strSql.Append("and article.isShow=1 ");
                if (Author != 0) strSql.Append(" and article.articleAuthorId=@articleAuthorId ");
                if (by == "id")
                {
                    strSql.Append("order by article.Id desc) ");
                }
                else
                {
                    strSql.Append("order by article.Hits desc,article.Id desc) ");
                }
                // The exclusion condition and the outer filters must stay in step, or pages would
                // overlap or skip rows.
                strSql.Append(" and ");
            }
            else
            {
                strSql.Append("where");
            }

            if (categoryId != 0)
            {
                strSql.Append(" article.articleCategoryId=@articleCategoryId ");
            }
            else
            {
                strSql.Append(" article.articleCategoryId<>@articleCategoryId ");
            }

            if (sh == 1) strSql.Append("and article.isShow=1 ");
            if (Author != 0) strSql.Append(" and article.articleAuthorId=@articleAuthorId ");
            if (by == "id")
            {
                strSql.Append("order by article.Id desc ");
            }
            else
            {
                strSql.Append("order by article.Hits desc,article.Id desc ");
            }
            pr[0].Value = categoryId;
            pr[1].Value = Author;
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), pr))
            {
                while (dr.Read())
                {
                    // Thumbnails, text and Hits are filled in here, unlike getTextList. The (int)
                    // cast on Hits needs a non-null integer column.
                    li.Add(new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2), dr["articleThumbnails"].ToString(), 0,"", dr["categoryEname"].ToString(), "", dr["articleText"].ToString(), 0, 0, 0,(int)dr["Hits"]));
                }
            }
            return li;
        }
        public IList<Model.article> getHotListByDate(int len, string pubDate, int categoryId)
        {
            IList<Model.article> li = new List<Model.article>();
            StringBuilder strSql = new StringBuilder();
            // len caps how many rows come back, taking the most-clicked first.
            strSql.Append("select top " + len + " ");
            strSql.Append(sql_selectPic);
            strSql.Append("  inner join articleCategory on article.articleCategoryId=articleCategory.Id ");
            // Matches createTime containing pubDate either as given or with '-' replaced. The
            // escape character '/' makes "//" in the pattern stand for one literal '/'.
            strSql.Append(" where (createTime like'%'+@createTime+'%'escape'/' " + "or createTime like'%'+@createTime2+'%'escape'/') ");
            OleDbParameter[] pr = {
                  new OleDbParameter("@createTime", OleDbType.LongVarChar),
                  new OleDbParameter("@createTime2", OleDbType.LongVarChar),
                  new OleDbParameter("@articleCategoryId", OleDbType.Integer)  };
            pr[0].Value = pubDate;
            // For example, "a-b" becomes "a//b", which under escape '/' matches text containing
            // "a/b".
            pr[1].Value = pubDate.Replace("-", "//");
            pr[2].Value = categoryId;
            // The category clause comes after both date placeholders, so its parameter sits third
            // in the array.
            if (categoryId != 0)
                strSql.Append(" and article.articleCategoryId=@articleCategoryId ");
            // The most-clicked articles come first, and ties go to the newest Id.
            strSql.Append("order by article.Hits desc,article.Id desc ");
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), pr))
            {
                while (dr.Read())
                {
                    li.Add(new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2), dr["articleThumbnails"].ToString(), 0, "", dr["categoryEname"].ToString(), "", dr["articleText"].ToString(), 0, 0, 0, (int)dr["Hits"]));
                }
            }
                return li;
        }
        /// <summary> 
        /// 获取间隔天数内点击量最高的新闻
        /// </summary> 
        /// <param name="len">条数</param> 
        /// <param name="df">间隔天数前</param>
        /// <param name="ds">间隔天数后</param>
        /// <param name="categoryId">0时代表全部</param> 
        public IList<Model.article> getHotListOnDays(int len, int df, int ds, int categoryId)
        {
            IList<Model.article> li = new List<Model.article>();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top " + len + " ");
            strSql.Append(sql_selectPic);
            strSql.Append("  inner join articleCategory on article.articleCategoryId=articleCategory.Id ");
            // DateDiff('d', createTime, Now()) counts the days from creation to now, and both
            // bounds are strict. For example, df=8 and ds=0 keep articles from 1 to 7 days old,
            // which leaves out today's.
            strSql.Append(" where DateDiff('d',createTime,Now())<" + df + " and DateDiff('d',createTime,Now())>" + ds + "  ");
            if (categoryId != 0)
                strSql.Append(" and article.articleCategoryId=" + categoryId + " ");
            strSql.Append("order by article.Hits desc,article.Id desc ");
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString()))
            {
                while (dr.Read())
                {
                    // The mapping matches getPicList, including the (int) cast on Hits.
                    li.Add(new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2), dr["articleThumbnails"].ToString(), 0, "", dr["categoryEname"].ToString(), "", dr["articleText"].ToString(), 0, 0, 0, (int)dr["Hits"]));
                }
            }
            return li;
        }
        /// <summary> 
        /// 获取ID列表里的新闻
        /// </summary> 
        /// <param name="ids">新闻id拼接字符串</param> 
        public IList<Model.article> getqList(string ids)
        {
            IList<Model.article> li = new List<Model.article>();
            List<string> idList = new List<string>();
            // A null ids is treated as empty. Each comma-separated piece is trimmed and kept only
            // if it parses as an int, then written back from the parsed number; for example, "3,
            // x,05" yields "3,5".
            foreach (string s in (ids ?? "").Split(','))
            {
                int n;
                if (int.TryParse(s.Trim(), out n)) idList.Add(n.ToString());
            }
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            strSql.Append(sql_selectPic);
            strSql.Append("  inner join articleCategory on article.articleCategoryId=articleCategory.Id ");
            // Rows come back ordered by Id descending, not in the order given. A repeated id still
            // yields one row, and if nothing parses the IN list is left empty.
            strSql.Append(" where article.Id in(" + string.Join(",", idList) + ") order by article.Id desc ");
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString()))
            {
                while (dr.Read())
                {
                    // Hits is set to 0 here, even though the query selects it.
                    li.Add(new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2), dr["articleThumbnails"].ToString(), 0, "", dr["categoryEname"].ToString(), "", dr["articleText"].ToString(), 0, 0, 0, 0));
                }
            }
            return li;
        }
        /// <summary>
        /// 获得文章
        /// </summary>
        /// <param name="Id">Id值</param>
        /// <param name="categoryId">类别ID</param>
        /// <param name="vType">1前面一篇，2后面一篇</param>
        /// <returns></returns>
        public Model.article getMaxMin(int Id, int categoryId, int vType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            strSql.Append(sql_selectPic);
            strSql.Append("  inner join articleCategory on article.articleCategoryId=articleCategory.Id ");
            // Only neighbours in the same category are considered.
            strSql.Append(" where article.articleCategoryId=" + categoryId + " ");
            if (vType == 1)
            {
                // vType 1 finds the largest Id below the given one, which is the previous article.
                // There is no TOP, so only the first row the reader returns is used.
                strSql.Append(" and article.Id<" + Id + " order by article.Id desc");
            }
            else
            {
                // Any vType other than 1 finds the smallest Id above the given one.
                strSql.Append(" and article.Id>" + Id + " order by article.Id asc");
            }
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString()))
            {
                if (dr.Read())
                {
                    return new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2), dr["articleThumbnails"].ToString(), 0, "", dr["categoryEname"].ToString(), "", dr["articleText"].ToString(), 0, 0, 0, 0);
                }
            }
            // When there is no neighbour, a default article is returned rather than null.
            return new Model.article();
        }
        /// <summary>
        /// 相关新闻
        /// </summary>
        /// <param name="kw1">关键词1</param>
        /// <param name="kw2">关键词2</param>
        /// <param name="kw3">关键词3</param>
        /// <param name="len">要输出前几条</param>
        /// <param name="categoryId">必须类别一致</param>
        /// <param name="Id">不截取当前这一条</param>
        public IList<Model.article> getxList(string kw1, string kw2, string kw3, int len, int categoryId, int Id)
        {
            IList<Model.article> li = new List<Model.article>();
            StringBuilder strSql = new StringBuilder();
            // len limits the related list to its newest matches.
            strSql.Append("select top " + len + " ");
            strSql.Append(sql_selectRelated);
            strSql.Append("  inner join articleCategory on article.articleCategoryId=articleCategory.Id ");
            strSql.Append("where ");

            OleDbParameter[] pr = {
                new OleDbParameter("@kw1", OleDbType.LongVarChar),
                new OleDbParameter("@kw2", OleDbType.LongVarChar),
                new OleDbParameter("@kw3", OleDbType.LongVarChar),
                new OleDbParameter("@articleCategoryId", OleDbType.Integer),
                new OleDbParameter("@Id", OleDbType.Integer)    
                    };           
            // A blank keyword is sent as DBNull. In Access, '%'+Null+'%' yields Null, so that LIKE
            // test never matches and the remaining keywords decide the result.
            pr[0].Value = string.IsNullOrWhiteSpace(kw1) ? (object)DBNull.Value : kw1;
            pr[1].Value = string.IsNullOrWhiteSpace(kw2) ? (object)DBNull.Value : kw2;
            pr[2].Value = string.IsNullOrWhiteSpace(kw3) ? (object)DBNull.Value : kw3;
            pr[3].Value = categoryId;
            pr[4].Value = Id;
            // When all three keywords are blank, only the category filter is used, and the array
            // shrinks to the category and Id parameters so their positions line up with the two
            // remaining placeholders.
            if (string.IsNullOrWhiteSpace(kw1) && string.IsNullOrWhiteSpace(kw2) && string.IsNullOrWhiteSpace(kw3))
            {
                strSql.Append(" article.articleCategoryId=@articleCategoryId ");
                pr = new OleDbParameter[] { pr[3], pr[4] };
            }
            else
            {
                strSql.Append(" (article.articleTitle like '%'+@kw1+'%' ");
                strSql.Append(" or article.articleTitle like '%'+@kw2+'%' ");
                strSql.Append(" or article.articleTitle like  '%'+@kw3+'%') ");
                strSql.Append(" and article.articleCategoryId=@articleCategoryId ");
            }
            // Id<@Id leaves out the current article and everything newer; for example, Id 50
            // considers only 49 and below.
            strSql.Append("  and article.Id<@Id ");
            strSql.Append(" order by article.Id desc ");
            using (OleDbDataReader dr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), pr))
            {
                while (dr.Read())
                {
                    // Only Id, title, category id, thumbnails and categoryEname (in the
                    // articleFrom slot) are filled in.
                    li.Add(new Model.article(dr.GetInt32(0), dr["articleTitle"].ToString(), dr.GetInt32(2), dr["articleThumbnails"].ToString(),0,"", dr["categoryEname"].ToString(), "", "", 0, 0, 0,0));
                }
            }
            return li;
        }
        /// <summary>
        /// 更新点击量
        /// </summary>
        /// <param name="Id">文章id</param>
        public void updateHits(int Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update article set ");
            // The database does the increment in one statement, so no value is read into code
            // first. An Id with no row simply updates nothing.
            strSql.Append("Hits=(Hits+1)");
            strSql.Append(" where Id=@Id");
            OleDbParameter[] param ={
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
            param[0].Value = Id;
            accessHelper.ExecuteNonQuery(accessHelper.conn, CommandType.Text, strSql.ToString(), param);
        }
        /// <summary>
        /// 总条数
        /// </summary>
        /// <param name="categoryId">categoryId</param>
        /// <param name="sh">1为已审核</param>
        /// <param name="Author">作者id</param>
        public int getqCount(int categoryId, int sh, int Author)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from article");
            // These filters mirror getTextList and getPicList, so the count matches the rows they
            // page through, including the <>0 case when categoryId is 0.
            if (categoryId != 0)
            {
                strSql.Append(" where articleCategoryId=" + categoryId);
            }
            else
            {
                // The where clause is always present, so the " and " clauses added after it stay
                // well formed.
                strSql.Append(" where articleCategoryId<>0");

            }
            if (sh == 1) strSql.Append(" and isShow=1 ");
            if (Author != 0) strSql.Append(" and articleAuthorId=" + Author + " ");
            return int.Parse(accessHelper.ExecuteScalar(accessHelper.conn, CommandType.Text, strSql.ToString()).ToString());
        }
        /// <summary>
        /// 获取作者文章总点击量
        /// </summary>
        /// <param name="userId">通讯员ID</param>
        public int getHitCount(int userId)
        {
            // Sums every article by this author, whether or not isShow is set.
            string sql = "select sum(Hits) from article where articleAuthorId=" + userId;
            string h = accessHelper.ExecuteScalar(accessHelper.conn, CommandType.Text, sql).ToString();
            // A sum over no rows is Null, which comes back as DBNull whose text is empty, so it is
            // mapped to 0 before parsing.
            if (string.IsNullOrWhiteSpace(h)) h = "0";
            return int.Parse(h);
        }
	}
}
