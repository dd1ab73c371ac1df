/*
 * Reads and writes rows of Os_UserRole, keyed by PdmId, through the shared DbHelperSQL helper,
 * with one SQL statement per method. Exists, Add, Update, Delete and GetModel bind their values as
 * parameters. GetList appends a condition supplied by the caller. CreateId derives the next
 * date-prefixed key that Add can store.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Os_UserRole
	/// </summary>
	public class Os_UserRole
	{
		public Os_UserRole()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PdmId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Os_UserRole");
			strSql.Append(" where PdmId=@PdmId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PdmId", SqlDbType.VarChar,50)			};
			// PdmId is bound as VarChar(50) rather than spliced into the SQL text.
			parameters[0].Value = PdmId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_UserRole model)
		{
			StringBuilder strSql=new StringBuilder();
			// PdmId is inserted exactly as supplied, so the caller must supply a new key before
			// calling.
			strSql.Append("insert into Os_UserRole(");
			strSql.Append("PdmId,PdmName,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@PdmId,@PdmName,@Remarks)");
			SqlParameter[] parameters = {
					new SqlParameter("@PdmId", SqlDbType.VarChar,50),
					new SqlParameter("@PdmName", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.PdmId;
			parameters[1].Value = model.PdmName;
			parameters[2].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_UserRole model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Os_UserRole set ");
			strSql.Append("PdmName=@PdmName,");
			strSql.Append("Remarks=@Remarks");
			// PdmId only selects the row. Only PdmName and Remarks change, and an id with no
			// matching row updates nothing.
			strSql.Append(" where PdmId=@PdmId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PdmId", SqlDbType.VarChar,50),
					new SqlParameter("@PdmName", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.PdmId;
			parameters[1].Value = model.PdmName;
			parameters[2].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string PdmId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Os_UserRole ");
			strSql.Append(" where PdmId=@PdmId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PdmId", SqlDbType.VarChar,50)			};
			parameters[0].Value = PdmId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_UserRole GetModel(string PdmId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 PdmId,PdmName,Remarks from Os_UserRole ");
			strSql.Append(" where PdmId=@PdmId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PdmId", SqlDbType.VarChar,50)			};
			parameters[0].Value = PdmId;

			// The model is built in advance but returned only when a row came back. Otherwise the
			// result is null.
			ZendaVio.SRMP_BLL.Model.Os_UserRole model=new ZendaVio.SRMP_BLL.Model.Os_UserRole();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.PdmId=ds.Tables[0].Rows[0]["PdmId"].ToString();
				model.PdmName=ds.Tables[0].Rows[0]["PdmName"].ToString();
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
			strSql.Append("select PdmId,PdmName,Remarks ");
			strSql.Append(" FROM Os_UserRole ");
			// An empty or whitespace-only condition returns every row. Any other text follows "
			// where " word for word, so it must be a complete SQL condition on these columns.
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
			// An id is the eight-digit yyyyMMdd date of the current day followed by a four-digit
			// counter for that day.
			string strID = string.Format("{0:yyyyMMdd}", System.DateTime.Now); 
			string strSqlID = "SELECT MAX(PdmId) FROM Os_UserRole WHERE PdmId LIKE '" + strID + "%'";
			using SqlDataReader dr = DbHelperSQL.ExecuteReader(strSqlID.ToString());
				
            string maxid = "0000";
            // MAX over no matching rows still yields one row, holding NULL. That NULL maps to
            // "0000".
            if(dr.Read())
            {
                // Characters 8 to 11 hold the counter. If today's highest id is the date followed
                // by "0007", the slice is "0007". It parses to 7, plus one gives 8, and the new id
                // ends "0008". With no rows for today, the first id ends "0001".
                maxid = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8,4);
                    
            }
            int j = 1; 
            j = int.Parse(maxid) + 1;
            strID = strID + string.Format("{0:0000}", j);                 
            return strID;
		}

		#endregion  BasicMethod
	}
}
