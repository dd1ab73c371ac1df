/*
 * Data access for job records in Os_DepartmentJob, keyed by JobId, with every column held as text.
 * Each method builds a single SQL statement and passes it to DbHelperSQL. Key-based calls bind the
 * id as a parameter, and GetList appends the caller's condition as raw text. CreateId builds the
 * next date-prefixed key by reading the largest key already issued today.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Os_DepartmentJob
	/// </summary>
	public class Os_DepartmentJob
	{
		public Os_DepartmentJob()
		{}
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string JobId)
		{
			StringBuilder strSql=new StringBuilder();
			// The count query returns one row even when nothing matches, so its single value
			// decides the result.
			strSql.Append("select count(1) from Os_DepartmentJob");
			strSql.Append(" where JobId=@JobId ");
			SqlParameter[] parameters = {
					new SqlParameter("@JobId", SqlDbType.VarChar,50)			};
			parameters[0].Value = JobId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_DepartmentJob model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Os_DepartmentJob(");
			strSql.Append("JobId,JobName,JobState,JobDepartment,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@JobId,@JobName,@JobState,@JobDepartment,@Remarks)");
			// Remarks is declared without a size, so ADO.NET infers the size from the value. This
			// lets it carry longer text than the fields capped at 50 characters.
			SqlParameter[] parameters = {
					new SqlParameter("@JobId", SqlDbType.VarChar,50),
					new SqlParameter("@JobName", SqlDbType.VarChar,50),
					new SqlParameter("@JobState", SqlDbType.VarChar,50),
					new SqlParameter("@JobDepartment", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.JobId;
			parameters[1].Value = model.JobName;
			parameters[2].Value = model.JobState;
			parameters[3].Value = model.JobDepartment;
			parameters[4].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_DepartmentJob model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Os_DepartmentJob set ");
			strSql.Append("JobName=@JobName,");
			strSql.Append("JobState=@JobState,");
			strSql.Append("JobDepartment=@JobDepartment,");
			strSql.Append("Remarks=@Remarks");
			// JobId is only the filter and is never assigned, so the key of an existing job cannot
			// be changed through Update.
			strSql.Append(" where JobId=@JobId ");
			SqlParameter[] parameters = {
					new SqlParameter("@JobId", SqlDbType.VarChar,50),
					new SqlParameter("@JobName", SqlDbType.VarChar,50),
					new SqlParameter("@JobState", SqlDbType.VarChar,50),
					new SqlParameter("@JobDepartment", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.JobId;
			parameters[1].Value = model.JobName;
			parameters[2].Value = model.JobState;
			parameters[3].Value = model.JobDepartment;
			parameters[4].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string JobId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes only rows whose JobId equals the argument; nothing else is touched here.
			strSql.Append("delete Os_DepartmentJob ");
			strSql.Append(" where JobId=@JobId ");
			SqlParameter[] parameters = {
					new SqlParameter("@JobId", SqlDbType.VarChar,50)			};
			parameters[0].Value = JobId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_DepartmentJob GetModel(string JobId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 JobId,JobName,JobState,JobDepartment,Remarks from Os_DepartmentJob ");
			strSql.Append(" where JobId=@JobId ");
			SqlParameter[] parameters = {
					new SqlParameter("@JobId", SqlDbType.VarChar,50)			};
			parameters[0].Value = JobId;

			ZendaVio.SRMP_BLL.Model.Os_DepartmentJob model=new ZendaVio.SRMP_BLL.Model.Os_DepartmentJob();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no row matches, the method returns null instead of the empty model built above,
			// so callers must check for null.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.JobId=ds.Tables[0].Rows[0]["JobId"].ToString();
				model.JobName=ds.Tables[0].Rows[0]["JobName"].ToString();
				model.JobState=ds.Tables[0].Rows[0]["JobState"].ToString();
				model.JobDepartment=ds.Tables[0].Rows[0]["JobDepartment"].ToString();
				// Every column is copied as text, so a DBNull value arrives as an empty string
				// rather than null.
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
			strSql.Append("select JobId,JobName,JobState,JobDepartment,Remarks ");
			strSql.Append(" FROM Os_DepartmentJob ");
			// The condition is appended verbatim after where and must be valid SQL for this table.
			// A blank value lists every job, and null throws at Trim.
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
			// The LIKE prefix confines MAX to keys created today, so the sequence starts again at
			// 0001 each day.
			string strSql="SELECT MAX(JobId) FROM Os_DepartmentJob WHERE JobId LIKE '"+id+"%'";
			using SqlDataReader rd=DbHelperSQL.ExecuteReader(strSql.ToString());
			string sno="0000";
			if (rd.Read())
			{
				if (!rd.IsDBNull(0))
				{
					// Substring(8,4) relies on keys in this method's format: eight date characters
					// followed by four digits.
					sno = rd.GetString(0).Substring(8,4); 
				}
			}
			int no=1;
			// The four digits are parsed and incremented; with no key yet today, "0000" becomes 1.
			no=int.Parse(sno) + 1;
			id=id+string.Format("{0:0000}",no);
			return id;
		}
		#endregion  ExtensionMethod
	}
}
