/*
 * Maintains Pe_CardType rows keyed by TypeNo through DbHelperSQL. Single-row operations use
 * parameters typed VarChar(50), except Remarks, which has no length set. GetList filters with
 * free-form SQL text. CreateId issues keys as the date plus a counter that restarts each day,
 * which Add can then insert.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Pe_CardType
	/// </summary>
	public class Pe_CardType
	{
		public Pe_CardType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string TypeNo)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Pe_CardType");
			strSql.Append(" where TypeNo=@TypeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = TypeNo;

			// Returns true when count(1) for this TypeNo is non-zero, as judged by the helper.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_CardType model)
		{
			StringBuilder strSql=new StringBuilder();
			// All three columns are written. TypeNo is taken from the model, not generated here.
			strSql.Append("insert into Pe_CardType(");
			strSql.Append("TypeNo,TypeName,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@TypeNo,@TypeName,@Remarks)");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeNo", SqlDbType.VarChar,50),
					new SqlParameter("@TypeName", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.TypeNo;
			parameters[1].Value = model.TypeName;
			parameters[2].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_CardType model)
		{
			StringBuilder strSql=new StringBuilder();
			// TypeNo is only the match key. TypeName and Remarks are overwritten, including with
			// null values from the model.
			strSql.Append("update Pe_CardType set ");
			strSql.Append("TypeName=@TypeName,");
			strSql.Append("Remarks=@Remarks");
			strSql.Append(" where TypeNo=@TypeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeNo", SqlDbType.VarChar,50),
					new SqlParameter("@TypeName", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.TypeNo;
			parameters[1].Value = model.TypeName;
			parameters[2].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string TypeNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes the row with this TypeNo. An unknown TypeNo deletes nothing and raises no
			// error here.
			strSql.Append("delete Pe_CardType ");
			strSql.Append(" where TypeNo=@TypeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = TypeNo;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_CardType GetModel(string TypeNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the read to a single row. When no row matches, null is returned, not an
			// empty model.
			strSql.Append("select  top 1 TypeNo,TypeName,Remarks from Pe_CardType ");
			strSql.Append(" where TypeNo=@TypeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@TypeNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = TypeNo;

			ZendaVio.SRMP_BLL.Model.Pe_CardType model=new ZendaVio.SRMP_BLL.Model.Pe_CardType();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.TypeNo=ds.Tables[0].Rows[0]["TypeNo"].ToString();
				model.TypeName=ds.Tables[0].Rows[0]["TypeName"].ToString();
				model.Remarks=ds.Tables[0].Rows[0]["Remarks"].ToString();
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
			strSql.Append("select TypeNo,TypeName,Remarks ");
			strSql.Append(" FROM Pe_CardType ");
			// A blank filter lists every card type. Otherwise the text is placed after " where "
			// unchanged.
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
			// Ids take the form yyyyMMdd followed by a four-digit sequence for that day.
			string strID = string.Format("{0:yyyyMMdd}", System.DateTime.Now); 
			string strSqlID = "SELECT MAX(TypeNo) FROM Pe_CardType WHERE TypeNo LIKE '" + strID + "%'";
			using SqlDataReader dr = DbHelperSQL.ExecuteReader(strSqlID.ToString());
				
            string maxid = "0000";
            if(dr.Read())
            {
                // Substring(8,4) takes the four characters after the date, so stored TypeNo values
                // need at least twelve characters. An id ending "0041" gives 42, and the next id
                // ends "0042". A NULL MAX starts the day at "0001".
                maxid = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8,4);
                    
            }
            int j = 1; 
            j = int.Parse(maxid) + 1;
            // {0:0000} pads the counter to four digits, so 5 becomes "0005".
            strID = strID + string.Format("{0:0000}", j);                 
            return strID;
		}

		#endregion  BasicMethod
	}
}
