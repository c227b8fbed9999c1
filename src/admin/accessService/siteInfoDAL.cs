using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
namespace accessService
{
    /// <summary>
    /// 数据访问类:siteInfo
    /// </summary>
    public class siteInfoDAL:IService.IsiteInfo
    {
        /// <summary>
        /// Id must stay first because it is read with GetInt32(0). The same column names, spelled
        /// as here, appear in insert, update and both readers, so renaming one means changing every
        /// one of those places.
        /// </summary>
        private const string sql_select="select Id,siteName,siteTitle,siteUrl,siteKeywords,siteDesption,siteCopyRight from siteInfo ";
        #region  BasicMethod

        /// <summary>
        /// Writes one row with all six text fields; Id is left to the database.
        /// </summary>
        public int insert(Model.siteInfo o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into siteInfo(");
            strSql.Append("siteName,siteTitle,siteUrl,siteKeywords,siteDesption,siteCopyRight)");
            strSql.Append("values(");
            strSql.Append("@siteName,");
            strSql.Append("@siteTitle,");
            strSql.Append("@siteUrl,");
            strSql.Append("@siteKeywords,");
            strSql.Append("@siteDesption,");
            strSql.Append("@siteCopyRight");
            strSql.Append(")");
            // Positional binding means this array must keep the exact order of the six
            // placeholders in the values clause.
            System.Data.OleDb.OleDbParameter[] parameters = {
				new System.Data.OleDb.OleDbParameter("@siteName", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteTitle", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteUrl", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteKeywords", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteDesption", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteCopyRight", OleDbType.LongVarChar)};
            parameters[0].Value = o.siteName;
            parameters[1].Value = o.siteTitle;
            parameters[2].Value = o.siteUrl;
            parameters[3].Value = o.siteKeywords;
            parameters[4].Value = o.siteDesption;
            parameters[5].Value = o.siteCopyRight;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int del(int Id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from siteInfo where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)			};
            parameters[0].Value = Id;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }
        /// <summary>
        /// Replaces all six text columns of the row whose Id equals o.Id. Every field of o is
        /// written, so any field left unset on o overwrites the stored value.
        /// </summary>
        public int update(Model.siteInfo o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update siteInfo set ");
            strSql.Append("siteName=@siteName,");
            strSql.Append("siteTitle=@siteTitle,");
            strSql.Append("siteUrl=@siteUrl,");
            strSql.Append("siteKeywords=@siteKeywords,");
            strSql.Append("siteDesption=@siteDesption,");
            strSql.Append("siteCopyRight=@siteCopyRight");
            strSql.Append(" where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
				new System.Data.OleDb.OleDbParameter("@siteName", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteTitle", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteUrl", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteKeywords", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteDesption", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@siteCopyRight", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)};
            parameters[0].Value = o.siteName;
            parameters[1].Value = o.siteTitle;
            parameters[2].Value = o.siteUrl;
            parameters[3].Value = o.siteKeywords;
            parameters[4].Value = o.siteDesption;
            parameters[5].Value = o.siteCopyRight;
            // Id is the seventh parameter to match the where clause placed after the six set
            // placeholders.
            parameters[6].Value = o.Id;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }  
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.siteInfo getById(int Id)
        {
            // If no row has the requested Id, this default object is returned unchanged.
            Model.siteInfo o = new Model.siteInfo();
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
                    // Text columns go through ToString, so a NULL column arrives as an empty
                    // string; a NULL Id would make GetInt32 throw.
                    o = new Model.siteInfo(dataReader.GetInt32(0),dataReader["siteName"].ToString(),dataReader["siteTitle"].ToString(),dataReader["siteUrl"].ToString(),dataReader["siteKeywords"].ToString(),dataReader["siteDesption"].ToString(),dataReader["siteCopyRight"].ToString()); 
                }
            }
            return o;
        }
        /// <summary>
        /// 得到一个对象实体集合
        /// </summary>
        public IList<Model.siteInfo> getAll()
        {
            IList<Model.siteInfo> siteInfoList = new List<Model.siteInfo>();
            StringBuilder strSql=new StringBuilder();
            strSql.Append(sql_select);
            // The highest Id comes first, so a caller taking only the first element gets that row.
            strSql.Append(" order by Id desc");

            using (System.Data.OleDb.OleDbDataReader dataReader = DBUtility.accessHelper.ExecuteReader(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString()))
            {
                while (dataReader.Read())
                {
                    siteInfoList.Add(new Model.siteInfo(dataReader.GetInt32(0),dataReader["siteName"].ToString(),dataReader["siteTitle"].ToString(),dataReader["siteUrl"].ToString(),dataReader["siteKeywords"].ToString(),dataReader["siteDesption"].ToString(),dataReader["siteCopyRight"].ToString()));
                }
                // The list is empty, not null, when the table has no rows.
                return siteInfoList;
            }
        }
        #endregion  ExtensionMethod
    }
}
