/*
 * Reads and writes Eo_File rows on SQL Server through DbHelperSQL, mapping two binary columns and
 * four text columns to the Eo_File model. Single-row methods bind the id and values as typed
 * SqlParameters, while GetList appends a caller-written condition as raw SQL text. CreateId
 * derives the next id from today's date and the highest existing id with that prefix. Ids
 * therefore share one fixed 12-character layout, which its substring arithmetic depends on.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Eo_File
	/// </summary>
	public class Eo_File
	{
		public Eo_File()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_FileId)
		{
			// The query counts the rows that share the key; DbHelperSQL.Exists turns that count
			// into the boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Eo_File");
			strSql.Append(" where Eo_FileId=@Eo_FileId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_FileId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_FileId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_File model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Eo_File(");
			strSql.Append("Eo_FileId,Eo_TeachingPlan,Eo_ClassFile,Eo_OpenDivision,Eo_TeaPlanType,Eo_ClassType)");
			strSql.Append(" values (");
			strSql.Append("@Eo_FileId,@Eo_TeachingPlan,@Eo_ClassFile,@Eo_OpenDivision,@Eo_TeaPlanType,@Eo_ClassType)");
			// Parameter order must match the index assignments below. Both file columns are bound
			// as Image, so byte arrays of any length pass without a size.
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_FileId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TeachingPlan", SqlDbType.Image),
					new SqlParameter("@Eo_ClassFile", SqlDbType.Image),
					new SqlParameter("@Eo_OpenDivision", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TeaPlanType", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_ClassType", SqlDbType.VarChar,50)};
			parameters[0].Value = model.Eo_FileId;
			parameters[1].Value = model.Eo_TeachingPlan;
			parameters[2].Value = model.Eo_ClassFile;
			parameters[3].Value = model.Eo_OpenDivision;
			parameters[4].Value = model.Eo_TeaPlanType;
			parameters[5].Value = model.Eo_ClassType;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_File model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every non-key column is rewritten from the model; the id only selects the row and is
			// never changed.
			strSql.Append("update Eo_File set ");
			strSql.Append("Eo_TeachingPlan=@Eo_TeachingPlan,");
			strSql.Append("Eo_ClassFile=@Eo_ClassFile,");
			strSql.Append("Eo_OpenDivision=@Eo_OpenDivision,");
			strSql.Append("Eo_TeaPlanType=@Eo_TeaPlanType,");
			strSql.Append("Eo_ClassType=@Eo_ClassType");
			strSql.Append(" where Eo_FileId=@Eo_FileId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_FileId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TeachingPlan", SqlDbType.Image),
					new SqlParameter("@Eo_ClassFile", SqlDbType.Image),
					new SqlParameter("@Eo_OpenDivision", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TeaPlanType", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_ClassType", SqlDbType.VarChar,50)};
			parameters[0].Value = model.Eo_FileId;
			parameters[1].Value = model.Eo_TeachingPlan;
			parameters[2].Value = model.Eo_ClassFile;
			parameters[3].Value = model.Eo_OpenDivision;
			parameters[4].Value = model.Eo_TeaPlanType;
			parameters[5].Value = model.Eo_ClassType;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_FileId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Eo_File ");
			strSql.Append(" where Eo_FileId=@Eo_FileId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_FileId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_FileId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_File GetModel(string Eo_FileId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 Eo_FileId,Eo_TeachingPlan,Eo_ClassFile,Eo_OpenDivision,Eo_TeaPlanType,Eo_ClassType from Eo_File ");
			strSql.Append(" where Eo_FileId=@Eo_FileId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_FileId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_FileId;

			// The model is built before the query but is returned only if a row was found;
			// otherwise the caller gets null.
			ZendaVio.SRMP_BLL.Model.Eo_File model=new ZendaVio.SRMP_BLL.Model.Eo_File();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.Eo_FileId=ds.Tables[0].Rows[0]["Eo_FileId"].ToString();
				// A DBNull cell becomes an empty string while a byte array does not, so this test
				// skips null file columns and leaves the property unset.
				if(ds.Tables[0].Rows[0]["Eo_TeachingPlan"].ToString()!="")
				{
					model.Eo_TeachingPlan=(byte[])ds.Tables[0].Rows[0]["Eo_TeachingPlan"];
				}
				if(ds.Tables[0].Rows[0]["Eo_ClassFile"].ToString()!="")
				{
					model.Eo_ClassFile=(byte[])ds.Tables[0].Rows[0]["Eo_ClassFile"];
				}
				model.Eo_OpenDivision=ds.Tables[0].Rows[0]["Eo_OpenDivision"].ToString();
				model.Eo_TeaPlanType=ds.Tables[0].Rows[0]["Eo_TeaPlanType"].ToString();
				model.Eo_ClassType=ds.Tables[0].Rows[0]["Eo_ClassType"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Eo_FileId,Eo_TeachingPlan,Eo_ClassFile,Eo_OpenDivision,Eo_TeaPlanType,Eo_ClassType ");
			strSql.Append(" FROM Eo_File ");
			// The filter is raw SQL placed after where and must not be null, because Trim is
			// called on it; an empty or blank string returns every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        #region 自定义


        public string CreateId()
        {
            // The prefix is the current date as eight digits: year, then month, then day.
            string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // The prefix match finds only today's ids; because they all have the same length, the
            // textual MAX is also the numerically largest.
            string sSql = "SELECT MAX(Eo_FileId) FROM Eo_File WHERE Eo_FileId LIKE '" + id + "%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sSql.ToString());
            string num = "0000";
            if (dr.Read())
            {
                // Characters 8 to 11 hold the counter after the date. When no id exists yet today,
                // MAX yields NULL and the counter starts from 0000.
                num = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8, 4);
            }
            int n = 1;
            n = int.Parse(num) + 1;
            // Example: if today's highest id ends in 0041, n is 42 and the result is the prefix
            // followed by 0042; the first id of a day ends in 0001.
            id = id + string.Format("{0:0000}", n);
            return id;
        }
        #endregion
		#endregion  BasicMethod


		#region  ExtensionMethod
		#endregion
	}
}
