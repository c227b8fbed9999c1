/*
 * Maps the flink table (Id, linkTitle, linkUrl) to Model.flink objects over the shared
 * DBUtility.accessHelper connection. Insert, update and del build parameterized statements whose
 * parameters bind by position. getById and getAll read rows back into new objects, and getAll
 * returns every link in descending Id order with no paging.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
namespace accessService
{
    /// <summary>
    /// 数据访问类:flink
    /// </summary>
    public class flinkDAL:IService.Iflink
    {
        /// <summary>
        /// Id is read by ordinal 0 below, so it must stay first; the other two columns are read by
        /// name.
        /// </summary>
        private const string sql_select="select Id,linkTitle,linkUrl from flink ";
        #region  BasicMethod

        /// <summary>
        /// Id is not inserted, which leaves it to the database. Both text values are sent as
        /// LongVarChar.
        /// </summary>
        public int insert(Model.flink o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into flink(");
            strSql.Append("linkTitle,linkUrl)");
            strSql.Append("values(");
            strSql.Append("@linkTitle,");
            strSql.Append("@linkUrl");
            strSql.Append(")");
            System.Data.OleDb.OleDbParameter[] parameters = {
				new System.Data.OleDb.OleDbParameter("@linkTitle", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@linkUrl", OleDbType.LongVarChar)};
            parameters[0].Value = o.linkTitle;
            parameters[1].Value = o.linkUrl;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int del(int Id)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from flink where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)			};
            parameters[0].Value = Id;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }
        /// <summary>
        /// Rewrites both text columns of the row matching o.Id.
        /// </summary>
        public int update(Model.flink o)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("update flink set ");
            strSql.Append("linkTitle=@linkTitle,");
            strSql.Append("linkUrl=@linkUrl");
            strSql.Append(" where Id=@Id");
            System.Data.OleDb.OleDbParameter[] parameters = {
				new System.Data.OleDb.OleDbParameter("@linkTitle", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@linkUrl", OleDbType.LongVarChar),
				new System.Data.OleDb.OleDbParameter("@Id", OleDbType.Integer)};
            // Id is the third parameter because its placeholder comes last in the SQL. OleDb
            // matches values by position, so what matters is the array order, not the assignment
            // order.
            parameters[2].Value = o.Id;
            parameters[0].Value = o.linkTitle;
            parameters[1].Value = o.linkUrl;
            int execRows = DBUtility.accessHelper.ExecuteNonQuery(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString(), parameters);
            return execRows;
        }  
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.flink getById(int Id)
        {
            // Stays a default object when no row has the Id, so a miss returns an empty flink
            // rather than null.
            Model.flink o = new Model.flink();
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
                    // ToString turns a NULL title or URL into an empty string instead of throwing.
                    o = new Model.flink(dataReader.GetInt32(0),dataReader["linkTitle"].ToString(),dataReader["linkUrl"].ToString()); 
                }
            }
            return o;
        }
        /// <summary>
        /// 得到一个对象实体集合
        /// </summary>
        public IList<Model.flink> getAll()
        {
            IList<Model.flink> flinkList = new List<Model.flink>();
            StringBuilder strSql=new StringBuilder();
            strSql.Append(sql_select);
            // There is no top clause or filter, so every link row is loaded, highest Id first.
            strSql.Append(" order by Id desc");

            using (System.Data.OleDb.OleDbDataReader dataReader = DBUtility.accessHelper.ExecuteReader(DBUtility.accessHelper.conn, CommandType.Text, strSql.ToString()))
            {
                while (dataReader.Read())
                {
                    flinkList.Add(new Model.flink(dataReader.GetInt32(0),dataReader["linkTitle"].ToString(),dataReader["linkUrl"].ToString()));
                }
                // The list is empty, not null, when the table has no rows.
                return flinkList;
            }
        }
        #endregion  ExtensionMethod
    }
}
