/*
 * Data access for the Os_OrganizationalStructure table, keyed by OrganizationalStructureNo.
 * Exists, Add, Update, Delete and GetModel each build a parameterized statement and hand it to
 * DbHelperSQL, while GetList appends the caller's filter text after a where keyword. CreateId
 * works out the next key from the highest key already stored for the current date, and its result
 * can be set on the model before Add.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Os_OrganizationalStructure
	/// </summary>
	public class Os_OrganizationalStructure
	{
		public Os_OrganizationalStructure()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string OrganizationalStructureNo)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Os_OrganizationalStructure");
			strSql.Append(" where OrganizationalStructureNo=@OrganizationalStructureNo ");
			// The key is declared as VarChar of length 50, the same as in Delete and GetModel.
			SqlParameter[] parameters = {
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = OrganizationalStructureNo;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Os_OrganizationalStructure(");
			strSql.Append("OrganizationalStructureNo,OrganizationalStructureName,Administrator,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@OrganizationalStructureNo,@OrganizationalStructureName,@Administrator,@Remarks)");
			// Parameters are matched to the statement by name, so the array order only has to
			// agree with the index assignments below; Remarks has no declared size.
			SqlParameter[] parameters = {
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@OrganizationalStructureName", SqlDbType.VarChar,50),
					new SqlParameter("@Administrator", SqlDbType.NVarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.OrganizationalStructureNo;
			parameters[1].Value = model.OrganizationalStructureName;
			parameters[2].Value = model.Administrator;
			parameters[3].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Os_OrganizationalStructure set ");
			strSql.Append("OrganizationalStructureName=@OrganizationalStructureName,");
			strSql.Append("Administrator=@Administrator,");
			strSql.Append("Remarks=@Remarks");
			// The key appears only in the where clause, so Update never changes a row's number,
			// and a number with no row updates nothing.
			strSql.Append(" where OrganizationalStructureNo=@OrganizationalStructureNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@OrganizationalStructureName", SqlDbType.VarChar,50),
					new SqlParameter("@Administrator", SqlDbType.NVarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.OrganizationalStructureNo;
			parameters[1].Value = model.OrganizationalStructureName;
			parameters[2].Value = model.Administrator;
			parameters[3].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string OrganizationalStructureNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Os_OrganizationalStructure ");
			strSql.Append(" where OrganizationalStructureNo=@OrganizationalStructureNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = OrganizationalStructureNo;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure GetModel(string OrganizationalStructureNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 OrganizationalStructureNo,OrganizationalStructureName,Administrator,Remarks from Os_OrganizationalStructure ");
			strSql.Append(" where OrganizationalStructureNo=@OrganizationalStructureNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = OrganizationalStructureNo;

			// Returns null when no row matches; otherwise ToString turns null columns into empty
			// strings on the model.
			ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure model=new ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.OrganizationalStructureNo=ds.Tables[0].Rows[0]["OrganizationalStructureNo"].ToString();
				model.OrganizationalStructureName=ds.Tables[0].Rows[0]["OrganizationalStructureName"].ToString();
				model.Administrator=ds.Tables[0].Rows[0]["Administrator"].ToString();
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
			strSql.Append("select OrganizationalStructureNo,OrganizationalStructureName,Administrator,Remarks ");
			strSql.Append(" FROM Os_OrganizationalStructure ");
			// An empty or whitespace filter returns every row. Any other text is appended as-is
			// after where, so it must be valid SQL over this table's columns. A null filter throws
			// at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		#endregion  BasicMethod
		#region  ExtensionMethod

		public string CreateId()
        {
            // The prefix is the local date as eight digits (yyyyMMdd). LIKE prefix% finds every
            // key issued for that date, and because they all share the prefix and a four-digit
            // suffix, the textual MAX is also the numerically highest.
            string OrganizationalStructureNo = string.Format("{0:yyyyMMdd}", DateTime.Now);
            string sql = "SELECT MAX(OrganizationalStructureNo) FROM Os_OrganizationalStructure WHERE OrganizationalStructureNo LIKE '" + OrganizationalStructureNo + "%'";
            using SqlDataReader reader = DbHelperSQL.ExecuteReader(sql.ToString());
            string num = "0000";
            if (reader.Read())
            {
                // Characters 8 to 11 hold the sequence suffix, so stored keys must be at least 12
                // characters long. With no key for the date, MAX gives DBNull and counting starts
                // from 0000.
                num = reader.IsDBNull(0) ? "0000" : reader.GetString(0).Substring(8, 4);
            }
            int n = 1;
            // Example: if the highest key for the date ends in 0041, n becomes 42 and the result
            // is the prefix plus 0042; the first key of a date ends in 0001.
            n = int.Parse(num) + 1;
            OrganizationalStructureNo = OrganizationalStructureNo + string.Format("{0:0000}", n);
            return OrganizationalStructureNo;
        }
		#endregion  ExtensionMethod
	}
}
