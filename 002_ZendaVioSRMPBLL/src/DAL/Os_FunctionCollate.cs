/*
 * Data access for Os_FunctionCollate rows, each pairing a RoleId with a FunctionNum under its own
 * ConstrastId key. Single-row operations bind the key as a parameter and run through DbHelperSQL.
 * GetModel turns the first matched row into a model or returns null, and GetList returns a DataSet
 * filtered by a raw condition. CreateId builds day-scoped sequential keys in the same
 * yyyyMMdd-plus-four-digits form as the other data classes shown.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Os_FunctionCollate
	/// </summary>
	public class Os_FunctionCollate
	{
		public Os_FunctionCollate()
		{}
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ConstrastId)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) always yields one row, zero when the key is absent.
			strSql.Append("select count(1) from Os_FunctionCollate");
			strSql.Append(" where ConstrastId=@ConstrastId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ConstrastId", SqlDbType.VarChar,50)			};
			parameters[0].Value = ConstrastId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_FunctionCollate model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Os_FunctionCollate(");
			strSql.Append("ConstrastId,RoleId,FunctionNum)");
			strSql.Append(" values (");
			strSql.Append("@ConstrastId,@RoleId,@FunctionNum)");
			SqlParameter[] parameters = {
					new SqlParameter("@ConstrastId", SqlDbType.VarChar,50),
					new SqlParameter("@RoleId", SqlDbType.VarChar,50),
					new SqlParameter("@FunctionNum", SqlDbType.VarChar,50)};
			// Values are matched to parameters by name, not by position in the array.
			parameters[0].Value = model.ConstrastId;
			parameters[1].Value = model.RoleId;
			parameters[2].Value = model.FunctionNum;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_FunctionCollate model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Os_FunctionCollate set ");
			strSql.Append("RoleId=@RoleId,");
			strSql.Append("FunctionNum=@FunctionNum");
			// Only RoleId and FunctionNum are rewritten; ConstrastId is used only to find the row.
			strSql.Append(" where ConstrastId=@ConstrastId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ConstrastId", SqlDbType.VarChar,50),
					new SqlParameter("@RoleId", SqlDbType.VarChar,50),
					new SqlParameter("@FunctionNum", SqlDbType.VarChar,50)};
			parameters[0].Value = model.ConstrastId;
			parameters[1].Value = model.RoleId;
			parameters[2].Value = model.FunctionNum;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string ConstrastId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Os_FunctionCollate ");
			strSql.Append(" where ConstrastId=@ConstrastId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ConstrastId", SqlDbType.VarChar,50)			};
			parameters[0].Value = ConstrastId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_FunctionCollate GetModel(string ConstrastId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 ensures at most one row reaches the mapping below.
			strSql.Append("select  top 1 ConstrastId,RoleId,FunctionNum from Os_FunctionCollate ");
			strSql.Append(" where ConstrastId=@ConstrastId ");
			SqlParameter[] parameters = {
					new SqlParameter("@ConstrastId", SqlDbType.VarChar,50)			};
			parameters[0].Value = ConstrastId;

			ZendaVio.SRMP_BLL.Model.Os_FunctionCollate model=new ZendaVio.SRMP_BLL.Model.Os_FunctionCollate();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no row matches, the method returns null rather than the empty model built
			// above.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.ConstrastId=ds.Tables[0].Rows[0]["ConstrastId"].ToString();
				model.RoleId=ds.Tables[0].Rows[0]["RoleId"].ToString();
				// Both columns are copied as strings, so DBNull turns into an empty string.
				model.FunctionNum=ds.Tables[0].Rows[0]["FunctionNum"].ToString();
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
			strSql.Append("select ConstrastId,RoleId,FunctionNum ");
			strSql.Append(" FROM Os_FunctionCollate ");
			// strWhere is inserted as SQL text after where; blank means no filter, and null throws
			// at Trim.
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
			string id=string.Format("{0:yyyyMMdd}",DateTime.Now);
			// Restricting to keys that begin with today's date keeps each day's sequence separate.
			string strSql="SELECT MAX(ConstrastId) FROM Os_FunctionCollate WHERE ConstrastId LIKE '"+id+"%'";
			using SqlDataReader rd=DbHelperSQL.ExecuteReader(strSql.ToString());
			string sno="0000";
			if (rd.Read())
			{
				if (!rd.IsDBNull(0))
				{
					// If today's largest key ends in 0009, sno becomes "0009".
					sno = rd.GetString(0).Substring(8,4); 
				}
			}
			int no=1;
			// 9 + 1 gives 10, which the format below pads to "0010".
			no=int.Parse(sno) + 1;
			id=id+string.Format("{0:0000}",no);
			return id;
		}
		#endregion  ExtensionMethod
	}
}
