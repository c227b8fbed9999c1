/*
 * Stores and loads infoPage rows (Id, PageName, PageUrl, PageContent) as Model.infoPage objects
 * through the shared DBUtility.accessHelper connection. Writes use OleDb parameters bound in array
 * order. Reads rebuild objects with Id taken by ordinal and the three text columns taken by name.
 * getAll returns the whole table ordered by descending Id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
namespace accessService
{
    /// <summary>
    /// 数据访问类:infoPage
    /// </summary>
    public class infoPageDAL:IService.IinfoPage
    {
        /// <summary>
        /// Id must remain the first column since the readers fetch it with GetInt32(0).
        /// </summary>
        private const string sql_select="select Id,PageName,PageUrl,PageContent from infoPage ";
        #region  BasicMethod

        /// <summary>
        /// The database supplies Id; only the three text columns are written, each as LongVarChar.
        /// </summary>
        public int insert(Model.infoPage o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into infoPage(");
            strSql.Append("PageName,PageUrl,PageContent)");
            strSql.Append("values(");
            strSql.Append("@PageName,");
            strSql.Append("@PageUrl,");
            strSql.Append("@PageContent");
            strSql.Append(")");
            // Binding is by position, so these entries must stay in the order of the placeholders
            // in the values list.
            System.Data.OleDb.OleDbParameter[] parameters = {
				new System.Data.OleDb.OleDbParameter("@PageName", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@PageUrl", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@PageContent", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)};
            parameters[0].Value = o.PageName;
            parameters[1].Value = o.PageUrl;
            parameters[2].Value = o.PageContent;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int del(int Id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from infoPage where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)			};
            parameters[0].Value = Id;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }
        /// <summary>
        /// Rewrites all three text columns of the row whose Id equals o.Id; there is no partial
        /// update.
        /// </summary>
        public int update(Model.infoPage o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update infoPage set ");
            strSql.Append("PageName=@PageName,");
            strSql.Append("PageUrl=@PageUrl,");
            strSql.Append("PageContent=@PageContent");
            strSql.Append(" where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
				new System.Data.OleDb.OleDbParameter("@PageName", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@PageUrl", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@PageContent", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)};
            parameters[0].Value = o.PageName;
            parameters[1].Value = o.PageUrl;
            parameters[2].Value = o.PageContent;
            // Id is bound last to match the final placeholder in " where Id=@Id".
            parameters[3].Value = o.Id;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }  
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.infoPage getById(int Id)
        {
            // An unknown Id leaves this default object as the result instead of null.
            Model.infoPage o = new Model.infoPage();
            StringBuilder strSql=new StringBuilder();
            strSql.Append(sql_select);
            strSql.Append("where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)			};
            parameters[0].Value = Id;

            using (System.Data.OleDb.OleDbDataReader dataReader = DBUtility.accessHelper.ExecuteReader(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters))
            {
                if (dataReader.Read())
                {
                    // GetInt32 throws if Id is NULL, while ToString converts NULL text columns to
                    // empty strings.
                    o = new Model.infoPage(dataReader.GetInt32(0),dataReader["PageName"].ToString(),dataReader["PageUrl"].ToString(),dataReader["PageContent"].ToString()); 
                }
            }
            return o;
        }
        /// <summary>
        /// 得到一个对象实体集合
        /// </summary>
        public IList<Model.infoPage> getAll()
        {
            IList<Model.infoPage> infoPageList = new List<Model.infoPage>();
            StringBuilder strSql=new StringBuilder();
            strSql.Append(sql_select);
            // No filter or top clause is applied, so every page row is loaded, highest Id first.
            strSql.Append(" order by Id desc");

            using (System.Data.OleDb.OleDbDataReader dataReader = DBUtility.accessHelper.ExecuteReader(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString()))
            {
                while (dataReader.Read())
                {
                    infoPageList.Add(new Model.infoPage(dataReader.GetInt32(0),dataReader["PageName"].ToString(),dataReader["PageUrl"].ToString(),dataReader["PageContent"].ToString()));
                }
                // The list is returned inside the using block, and the reader is still disposed as
                // the method exits.
                return infoPageList;
            }
        }
        #endregion  ExtensionMethod
    }
}
