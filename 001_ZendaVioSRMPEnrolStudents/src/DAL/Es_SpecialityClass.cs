/*
 * Stores and reads Es_SpecialityClass rows through DbHelperSQL, keyed by St_SpecialityClassId.
 * Exists, Add, Update, Delete and GetModel bind their values as typed parameters, and GetList
 * appends caller-supplied condition text. CreateId derives the next key from today's date and the
 * highest key already issued that day.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.DAL
{
	/// <summary>
	/// 数据访问类:Es_SpecialityClass
	/// </summary>
	public class Es_SpecialityClass
	{
		public Es_SpecialityClass()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_SpecialityClassId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_SpecialityClass");
			strSql.Append(" where St_SpecialityClassId=@St_SpecialityClassId ");
			// The key is bound as VarChar(50), matching the key size used in every method here.
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityClassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_SpecialityClassId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_SpecialityClass(");
			strSql.Append("St_SpecialityClassId,St_SpecialityClassName,St_SpecialityClassNameRemarks,St_SpecialityClassYear,St_SpecialityClassTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_SpecialityClassId,@St_SpecialityClassName,@St_SpecialityClassNameRemarks,@St_SpecialityClassYear,@St_SpecialityClassTemp)");
			// The remarks column takes up to 500 characters; the other columns take 50.
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityClassId", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityClassName", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityClassNameRemarks", SqlDbType.VarChar,500),
					new SqlParameter("@St_SpecialityClassYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityClassTemp", SqlDbType.VarChar,50)};
			// Values fill the parameters by array index, so this order must follow the array
			// above; SQL then matches the parameters by name.
			parameters[0].Value = model.St_SpecialityClassId;
			parameters[1].Value = model.St_SpecialityClassName;
			parameters[2].Value = model.St_SpecialityClassNameRemarks;
			parameters[3].Value = model.St_SpecialityClassYear;
			parameters[4].Value = model.St_SpecialityClassTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Es_SpecialityClass set ");
			strSql.Append("St_SpecialityClassName=@St_SpecialityClassName,");
			strSql.Append("St_SpecialityClassNameRemarks=@St_SpecialityClassNameRemarks,");
			strSql.Append("St_SpecialityClassYear=@St_SpecialityClassYear,");
			strSql.Append("St_SpecialityClassTemp=@St_SpecialityClassTemp");
			// Only the row whose key equals the model's St_SpecialityClassId changes, and the key
			// itself is never updated; an unknown id updates no rows.
			strSql.Append(" where St_SpecialityClassId=@St_SpecialityClassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityClassId", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityClassName", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityClassNameRemarks", SqlDbType.VarChar,500),
					new SqlParameter("@St_SpecialityClassYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityClassTemp", SqlDbType.VarChar,50)};
			parameters[0].Value = model.St_SpecialityClassId;
			parameters[1].Value = model.St_SpecialityClassName;
			parameters[2].Value = model.St_SpecialityClassNameRemarks;
			parameters[3].Value = model.St_SpecialityClassYear;
			parameters[4].Value = model.St_SpecialityClassTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_SpecialityClassId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Es_SpecialityClass ");
			strSql.Append(" where St_SpecialityClassId=@St_SpecialityClassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityClassId", SqlDbType.VarChar,50)			};
			// A delete whose id matches no row removes nothing.
			parameters[0].Value = St_SpecialityClassId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass GetModel(string St_SpecialityClassId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 St_SpecialityClassId,St_SpecialityClassName,St_SpecialityClassNameRemarks,St_SpecialityClassYear,St_SpecialityClassTemp from Es_SpecialityClass ");
			strSql.Append(" where St_SpecialityClassId=@St_SpecialityClassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityClassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_SpecialityClassId;

			ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass model=new ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// With no matching row the method returns null; every column is copied as text, with
			// DBNull turning into an empty string.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.St_SpecialityClassId=ds.Tables[0].Rows[0]["St_SpecialityClassId"].ToString();
				model.St_SpecialityClassName=ds.Tables[0].Rows[0]["St_SpecialityClassName"].ToString();
				model.St_SpecialityClassNameRemarks=ds.Tables[0].Rows[0]["St_SpecialityClassNameRemarks"].ToString();
				model.St_SpecialityClassYear=ds.Tables[0].Rows[0]["St_SpecialityClassYear"].ToString();
				model.St_SpecialityClassTemp=ds.Tables[0].Rows[0]["St_SpecialityClassTemp"].ToString();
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
			strSql.Append("select St_SpecialityClassId,St_SpecialityClassName,St_SpecialityClassNameRemarks,St_SpecialityClassYear,St_SpecialityClassTemp ");
			strSql.Append(" FROM Es_SpecialityClass ");
			// The condition text goes in after where as given; a blank string returns every class.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		
		/// <summary>
		/// 创建ID
		/// </summary>
		public string CreateId()
		{
			
			// Ids made here are the eight-digit yyyyMMdd date of now plus a four-digit counter
			// that restarts each day.
			string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
				
			string sql = "SELECT MAX(St_SpecialityClassId) FROM Es_SpecialityClass WHERE St_SpecialityClassId LIKE '" + id + "%'";
            using SqlDataReader reader = DbHelperSQL.ExecuteReader(sql);
            // No id with today's prefix makes MAX return DBNull, which becomes 0000; otherwise
            // Substring(8, 4) takes the counter after the date prefix.
            string max="0000";
			if (reader.Read())
			{
                   
					 max = reader.IsDBNull(0) ? "0000" : reader.GetString(0).Substring(8, 4);
					
			}
				
			int num = 1;
                
			// Example: if today's highest id ends in 0007, num is 8 and 0008 is appended; the
			// first id of a day gets 0001. int.Parse throws if those four characters are not
			// digits.
			num = int.Parse(max) + 1;
				
			id = id + string.Format("{0:0000}", num);
			return id;
			
			
		}

		#endregion  BasicMethod
	}
}
