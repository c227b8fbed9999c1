/*
 * Reads and writes rows of the articleCategory table through OLE DB and turns them into
 * Model.articleCategory objects. Each method builds its SQL text in a StringBuilder and fills an
 * OleDbParameter array. It then passes both to accessHelper together with the shared
 * accessHelper.conn. The three read methods start from the same sql_select text and map columns in
 * the same order. The class keeps no state of its own besides that constant, so its methods can be
 * called in any order.
 */
using System.Data;
using System.Text;
using IService;
using DBUtility;
using System.Data.OleDb;
namespace accessService
{
	/// <summary>
	/// Interface implementation of article category
	/// </summary>
	public class articleCategoryDAL:IarticleCategory
	{
		#region  SQL basic
		/// <summary>
		/// Column list shared by every read; Id must stay first because the readers fetch it by
		/// ordinal 0, and the trailing space lets a where or order by clause be appended directly.
		/// </summary>
		private const string sql_select = "select Id,categoryTitle,categoryName,categoryEname,BZ,categoryKeyowrds,categoryDesption from articleCategory ";
		#endregion

		#region IarticleCategory member

		/// <summary>
		/// Adds one row from the model's six text fields; Id is not inserted, so the database must
		/// supply it.
		/// </summary>
		public int Insert(Model.articleCategory o)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into articleCategory(");
			strSql.Append("categoryTitle,categoryName,categoryEname,BZ,categoryKeyowrds,categoryDesption");
			strSql.Append(")values(");
			strSql.Append("@categoryTitle,");
			strSql.Append("@categoryName,");
			strSql.Append("@categoryEname,");
			strSql.Append("@BZ,");
			strSql.Append("@categoryKeyowrds,");
			strSql.Append("@categoryDesption");
			strSql.Append(")");
			// OleDb binds parameters by position, not by name, so this array must list the values
			// in the same order as the placeholders in the values clause.
			OleDbParameter[] para={					
							new OleDbParameter("@categoryTitle",OleDbType.VarChar),                                                                                                                         
							new OleDbParameter("@categoryName",OleDbType.VarChar),                                                                                                                         
							new OleDbParameter("@categoryEname",OleDbType.VarChar),                                                                                                                         
							new OleDbParameter("@BZ",OleDbType.VarChar),                                                                                                                         
							new OleDbParameter("@categoryKeyowrds",OleDbType.VarChar),                                                                                                                         
							new OleDbParameter("@categoryDesption",OleDbType.VarChar)                                                                                                                         
   
   
   			};
			// Indices follow the array above: 0 is categoryTitle through 5 is categoryDesption.
			para[0].Value=o.categoryTitle;                        
			para[1].Value=o.categoryName;                        
			para[2].Value=o.categoryEname;                        
			para[3].Value=o.BZ;                        
			para[4].Value=o.categoryKeyowrds;                        
			para[5].Value=o.categoryDesption;                        

			// Returns whatever accessHelper.ExecuteNonQuery reports for the statement.
			return accessHelper.ExecuteNonQuery(accessHelper.conn,CommandType.Text,strSql.ToString(), para);
		}

		/// <summary>
		/// Deletes by primary key; an Id that matches no row simply affects nothing.
		/// </summary>
		public int del(int Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from articleCategory where Id=@Id");
			OleDbParameter[] para={
									 new OleDbParameter("@Id",OleDbType.Integer)			};
			para[0].Value=Id;

			return accessHelper.ExecuteNonQuery(accessHelper.conn,CommandType.Text,strSql.ToString(),para);
		}


		/// <summary>
		/// Overwrites all six text columns of the row whose Id equals o.Id.
		/// </summary>
		public int update(Model.articleCategory o)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update articleCategory set ");
			strSql.Append("categoryTitle=@categoryTitle,");
			strSql.Append("categoryName=@categoryName,");
			strSql.Append("categoryEname=@categoryEname,");
			strSql.Append("BZ=@BZ,");
			strSql.Append("categoryKeyowrds=@categoryKeyowrds,");
			strSql.Append("categoryDesption=@categoryDesption");
			strSql.Append(" where Id=@Id");
			// @Id comes last here because it is the last placeholder in the SQL text; with
			// positional binding, moving it would pair values with the wrong columns.
			OleDbParameter[] para={
									 new OleDbParameter("@categoryTitle",OleDbType.VarChar),                                                                                                                         
									 new OleDbParameter("@categoryName",OleDbType.VarChar),                                                                                                                         
									 new OleDbParameter("@categoryEname",OleDbType.VarChar),                                                                                                                         
									 new OleDbParameter("@BZ",OleDbType.VarChar),                                                                                                                         
									 new OleDbParameter("@categoryKeyowrds",OleDbType.VarChar),                                                                                                                         
									 new OleDbParameter("@categoryDesption",OleDbType.VarChar),                                                                                                                         
									 new OleDbParameter("@Id",OleDbType.Integer)			};
			// Index 6 is @Id, the final entry, even though it is assigned first.
			para[6].Value=o.Id;                        
			para[0].Value=o.categoryTitle;                        
			para[1].Value=o.categoryName;                        
			para[2].Value=o.categoryEname;                        
			para[3].Value=o.BZ;                        
			para[4].Value=o.categoryKeyowrds;                        
			para[5].Value=o.categoryDesption;
			return accessHelper.ExecuteNonQuery(accessHelper.conn,CommandType.Text,strSql.ToString(),para);
		}

		/// <summary>
		/// Looks up one category by Id and returns a default-constructed object instead of null
		/// when no row matches.
		/// </summary>
		public Model.articleCategory getById(int Id)
		{
			Model.articleCategory o=new Model.articleCategory();
			StringBuilder strSql=new StringBuilder();
			strSql.Append(sql_select);
			// No leading space is needed because sql_select already ends with one.
			strSql.Append("where Id=@Id");
			OleDbParameter[] para={
									 new OleDbParameter("@Id",OleDbType.Integer)			};
			para[0].Value=Id;
			using(OleDbDataReader odr=accessHelper.ExecuteReader(accessHelper.conn,CommandType.Text,strSql.ToString(),para))
			{
				// Only the first row is used; Id is unique, so at most one is expected.
				if(odr.Read())
				{
					// ToString on a DBNull column yields an empty string, so NULL text columns
					// become "" rather than null.
					o=new Model.articleCategory(                                           
					  odr.GetInt32(0)       ,//Id
					  odr["categoryTitle"].ToString()       ,//categoryTitle
					  odr["categoryName"].ToString()       ,//categoryName
					  odr["categoryEname"].ToString()       ,//categoryEname
					  odr["BZ"].ToString()       ,//BZ
					  odr["categoryKeyowrds"].ToString()       ,//categoryKeyowrds
					  odr["categoryDesption"].ToString()         //categoryDesption
					   );                                                                   
                 

				}
			}
			// Callers cannot tell "not found" from a real row except by inspecting the returned
			// object's fields.
			return o;
		}

		/// <summary>
		/// Finds a category by its categoryEname value, not by categoryName or categoryTitle.
		/// </summary>
		public Model.articleCategory getByName(string sName)
		{
			Model.articleCategory o = new Model.articleCategory();
			StringBuilder strSql = new StringBuilder();
			strSql.Append(sql_select);
			strSql.Append(" where categoryEname=@categoryEname ");
			OleDbParameter[] para={
									 new OleDbParameter("@categoryEname",OleDbType.VarChar)			};
			// A null argument is sent as an empty string, so the query matches rows whose
			// categoryEname is empty rather than failing on a null parameter value.
			para[0].Value = sName ?? string.Empty;

			using (OleDbDataReader odr = accessHelper.ExecuteReader(accessHelper.conn, CommandType.Text, strSql.ToString(), para))
			{
				// If several rows share the same categoryEname, only the first one the reader
				// returns is used.
				if (odr.Read())
				{
					o = new Model.articleCategory(
					  odr.GetInt32(0),//Id
					  odr["categoryTitle"].ToString(),//categoryTitle
					  odr["categoryName"].ToString(),//categoryName
					  odr["categoryEname"].ToString(),//categoryEname
					  odr["BZ"].ToString(),//BZ
					  odr["categoryKeyowrds"].ToString(),//categoryKeyowrds
					  odr["categoryDesption"].ToString()//categoryDesption
					   );



				}
			}
			// As with getById, an unmatched name yields a default-constructed object, not null.
			return o;
		}




		/// <summary>
		/// Loads every category into a new list, one object per row.
		/// </summary>
		public System.Collections.Generic.IList<Model.articleCategory> getAll()
		{
			System.Collections.Generic.IList<Model.articleCategory> objects=new System.Collections.Generic.List<Model.articleCategory>();
			StringBuilder strSql=new StringBuilder();
			strSql.Append(sql_select);
			// Sorts by Id descending, so rows with higher Ids come first; for example, Ids 3, 7, 5
			// come back as 7, 5, 3.
			strSql.Append(" order by Id desc");
			// No parameters are passed because this query has no placeholders.
			using(OleDbDataReader odr=accessHelper.ExecuteReader(accessHelper.conn,CommandType.Text,strSql.ToString()))
			{
				// Each row is mapped the same way as in getById, with NULL text columns becoming
				// empty strings.
				while(odr.Read())
				{
					objects.Add(new Model.articleCategory(                                           
					  odr.GetInt32(0)       ,//Id
					  odr["categoryTitle"].ToString()       ,//categoryTitle
					  odr["categoryName"].ToString()       ,//categoryName
					  odr["categoryEname"].ToString()       ,//categoryEname
					  odr["BZ"].ToString()       ,//BZ
					  odr["categoryKeyowrds"].ToString()       ,//categoryKeyowrds
					  odr["categoryDesption"].ToString()         //categoryDesption
					   ) );      
				}
			}
			// When the table is empty, the result is an empty list rather than null.
			return objects;
		}
        #endregion
    }
}
