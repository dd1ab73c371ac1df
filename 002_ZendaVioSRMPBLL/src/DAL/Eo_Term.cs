/*
 * Data access for term records in the Eo_Term table. Each method builds one SQL statement and runs
 * it through the static DbHelperSQL helper. Lookups, writes and deletes by Eo_TermId bind the id
 * as a named parameter, while GetList appends a caller-supplied condition as text. GetModel copies
 * the single matched row into a typed model, and CreateId derives the next key from today's date
 * and the largest key already carrying that date.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Eo_Term
	/// </summary>
	public class Eo_Term
	{
		public Eo_Term()
		{}
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_TermId)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) returns exactly one row, holding zero when the id is absent, so this query
			// never comes back empty.
			strSql.Append("select count(1) from Eo_Term");
			strSql.Append(" where Eo_TermId=@Eo_TermId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_TermId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_TermId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_Term model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Eo_Term(");
			strSql.Append("Eo_TermId,Eo_TermName,Eo_TermStart,Eo_TermEnd,Eo_TermState)");
			strSql.Append(" values (");
			strSql.Append("@Eo_TermId,@Eo_TermName,@Eo_TermStart,@Eo_TermEnd,@Eo_TermState)");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_TermId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TermName", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TermStart", SqlDbType.DateTime),
					new SqlParameter("@Eo_TermEnd", SqlDbType.DateTime),
					new SqlParameter("@Eo_TermState", SqlDbType.VarChar,50)};
			// Parameters bind by name, so the array order does not have to follow the column list
			// in the SQL text.
			parameters[0].Value = model.Eo_TermId;
			parameters[1].Value = model.Eo_TermName;
			parameters[2].Value = model.Eo_TermStart;
			parameters[3].Value = model.Eo_TermEnd;
			parameters[4].Value = model.Eo_TermState;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_Term model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Eo_Term set ");
			strSql.Append("Eo_TermName=@Eo_TermName,");
			strSql.Append("Eo_TermStart=@Eo_TermStart,");
			strSql.Append("Eo_TermEnd=@Eo_TermEnd,");
			strSql.Append("Eo_TermState=@Eo_TermState");
			// The key appears only in the where clause, so Update never changes Eo_TermId. An id
			// with no row updates nothing, and the affected-row count is not looked at.
			strSql.Append(" where Eo_TermId=@Eo_TermId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_TermId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TermName", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TermStart", SqlDbType.DateTime),
					new SqlParameter("@Eo_TermEnd", SqlDbType.DateTime),
					new SqlParameter("@Eo_TermState", SqlDbType.VarChar,50)};
			parameters[0].Value = model.Eo_TermId;
			parameters[1].Value = model.Eo_TermName;
			parameters[2].Value = model.Eo_TermStart;
			parameters[3].Value = model.Eo_TermEnd;
			parameters[4].Value = model.Eo_TermState;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_TermId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// T-SQL accepts delete without the FROM keyword, so this removes the rows whose key
			// matches.
			strSql.Append("delete Eo_Term ");
			strSql.Append(" where Eo_TermId=@Eo_TermId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_TermId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_TermId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_Term GetModel(string Eo_TermId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the result to one row even if several rows shared the key.
			strSql.Append("select  top 1 Eo_TermId,Eo_TermName,Eo_TermStart,Eo_TermEnd,Eo_TermState from Eo_Term ");
			strSql.Append(" where Eo_TermId=@Eo_TermId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_TermId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_TermId;

			ZendaVio.SRMP_BLL.Model.Eo_Term model=new ZendaVio.SRMP_BLL.Model.Eo_Term();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.Eo_TermId=ds.Tables[0].Rows[0]["Eo_TermId"].ToString();
				model.Eo_TermName=ds.Tables[0].Rows[0]["Eo_TermName"].ToString();
				// Empty text means the column was DBNull; the date then stays at the model's
				// default instead of passing an empty string to DateTime.Parse, which would throw.
				if(ds.Tables[0].Rows[0]["Eo_TermStart"].ToString()!="")
				{
					model.Eo_TermStart=DateTime.Parse(ds.Tables[0].Rows[0]["Eo_TermStart"].ToString());
				}
				if(ds.Tables[0].Rows[0]["Eo_TermEnd"].ToString()!="")
				{
					model.Eo_TermEnd=DateTime.Parse(ds.Tables[0].Rows[0]["Eo_TermEnd"].ToString());
				}
				model.Eo_TermState=ds.Tables[0].Rows[0]["Eo_TermState"].ToString();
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
			// Style 23 turns both dates into yyyy-mm-dd text, so list rows hold strings, while
			// GetModel parses the same columns with DateTime.Parse.
			strSql.Append("select Eo_TermId,Eo_TermName,convert(VarChar(100),Eo_TermStart,23) as Eo_TermStart,convert(VarChar(100),Eo_TermEnd,23) as Eo_TermEnd,Eo_TermState ");
			strSql.Append(" FROM Eo_Term ");
			// strWhere must be a complete SQL condition without the where keyword. A blank or
			// whitespace value returns the whole table, and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		

		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 生成的编ID
		/// </summary>
		public string CreateId()
		{
			// Keys are the eight-digit date yyyyMMdd followed by a four-digit daily sequence.
			string id=string.Format("{0:yyyyMMdd}",DateTime.Now);
			string strSql="SELECT MAX(Eo_TermId) FROM Eo_Term WHERE Eo_TermId LIKE '"+id+"%'";
			using SqlDataReader rd=DbHelperSQL.ExecuteReader(strSql.ToString());
			string sno="0000";
			// MAX over no matching rows still returns one row holding NULL, so sno stays "0000"
			// and the first key of a day ends in 0001.
			if (rd.Read())
			{
				if (!rd.IsDBNull(0))
				{
					// Characters 8 to 11 are the sequence after the date: if today's largest key
					// ends in 0041, sno is "0041" and the new key ends in 0042.
					sno = rd.GetString(0).Substring(8,4); 
				}
			}
			int no=1;
			no=int.Parse(sno) + 1;
			// The 0000 format pads back to four digits, so 42 becomes "0042".
			id=id+string.Format("{0:0000}",no);
			return id;
		}
		#endregion  ExtensionMethod
	}
}
