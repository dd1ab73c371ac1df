/*
 * Data-access class for the Es_Class table, which runs one SQL statement per method through static
 * DbHelperSQL calls. Single-record methods are keyed on St_ClassId and send their values as named
 * VarChar(50) parameters. GetList appends a where clause the caller has already built as text.
 * GetModel maps the first matching row into a model, or returns null. CreateId derives the next
 * date-based id from the largest id already stored for the current day. The class holds no state,
 * so each call builds its own command.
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
	/// 数据访问类:Es_Class
	/// </summary>
	public class Es_Class
	{
		public Es_Class()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_ClassId)
		{
			// Counts the rows with the given id, and DbHelperSQL turns that count into the result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_Class");
			strSql.Append(" where St_ClassId=@St_ClassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_ClassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_ClassId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Class model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_Class(");
			strSql.Append("St_ClassId,St_ClassName,St_ClassYear,St_ClassState,St_ClassRemark,St_ClassTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_ClassId,@St_ClassName,@St_ClassYear,@St_ClassState,@St_ClassRemark,@St_ClassTemp)");
			// The size on each parameter caps what is sent: ADO.NET cuts longer strings to 50
			// characters instead of failing.
			SqlParameter[] parameters = {
					new SqlParameter("@St_ClassId", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassName", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassState", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassTemp", SqlDbType.VarChar,50)};
			// These indexes must follow the array order above; the names, not the positions, bind
			// the values into the SQL.
			parameters[0].Value = model.St_ClassId;
			parameters[1].Value = model.St_ClassName;
			parameters[2].Value = model.St_ClassYear;
			parameters[3].Value = model.St_ClassState;
			parameters[4].Value = model.St_ClassRemark;
			parameters[5].Value = model.St_ClassTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Class model)
		{
			StringBuilder strSql=new StringBuilder();
			// St_ClassId appears only in the where clause, so Update can never change a record's
			// id; every other column is overwritten from the model.
			strSql.Append("update Es_Class set ");
			strSql.Append("St_ClassName=@St_ClassName,");
			strSql.Append("St_ClassYear=@St_ClassYear,");
			strSql.Append("St_ClassState=@St_ClassState,");
			strSql.Append("St_ClassRemark=@St_ClassRemark,");
			strSql.Append("St_ClassTemp=@St_ClassTemp");
			strSql.Append(" where St_ClassId=@St_ClassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_ClassId", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassName", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassState", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_ClassTemp", SqlDbType.VarChar,50)};
			// The id is first in the array although it is last in the SQL; binding is by name, so
			// only the indexes here have to agree with the array.
			parameters[0].Value = model.St_ClassId;
			parameters[1].Value = model.St_ClassName;
			parameters[2].Value = model.St_ClassYear;
			parameters[3].Value = model.St_ClassState;
			parameters[4].Value = model.St_ClassRemark;
			parameters[5].Value = model.St_ClassTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_ClassId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes every row with this id; if there is no such row nothing is deleted, and the
			// result of ExecuteSql is not checked.
			strSql.Append("delete Es_Class ");
			strSql.Append(" where St_ClassId=@St_ClassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_ClassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_ClassId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Class GetModel(string St_ClassId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 means that only one row is mapped even if the id appears more than once.
			strSql.Append("select  top 1 St_ClassId,St_ClassName,St_ClassYear,St_ClassState,St_ClassRemark,St_ClassTemp from Es_Class ");
			strSql.Append(" where St_ClassId=@St_ClassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_ClassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_ClassId;

			// The model is built before the query but is returned only when a row exists.
			ZendaVio.SRMP.EnrolStudents.Model.Es_Class model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Class();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.St_ClassId=ds.Tables[0].Rows[0]["St_ClassId"].ToString();
				model.St_ClassName=ds.Tables[0].Rows[0]["St_ClassName"].ToString();
				model.St_ClassYear=ds.Tables[0].Rows[0]["St_ClassYear"].ToString();
				model.St_ClassState=ds.Tables[0].Rows[0]["St_ClassState"].ToString();
				model.St_ClassRemark=ds.Tables[0].Rows[0]["St_ClassRemark"].ToString();
				model.St_ClassTemp=ds.Tables[0].Rows[0]["St_ClassTemp"].ToString();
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
			strSql.Append("select St_ClassId,St_ClassName,St_ClassYear,St_ClassState,St_ClassRemark,St_ClassTemp ");
			strSql.Append(" FROM Es_Class ");
			// An empty or whitespace-only filter adds nothing and returns the whole table, while a
			// null strWhere throws at Trim. Any other text follows where word for word, for
			// example St_ClassState='1'.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// No parameters are passed, so any values inside the filter must already be written as
			// SQL literals.
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 创建一条记录ID
		/// </summary>
		public string CreateId()
		{
			// An id is the current local date as eight digits followed by a four-digit counter,
			// twelve characters in all.
			string day = string.Format("{0:yyyyMMdd}", DateTime.Now);

			// Among ids that share this date prefix, the string MAX ranks them by counter as long
			// as each counter has four digits; ids with other prefixes are left out.
			string sql = "SELECT MAX(St_ClassId) FROM Es_Class WHERE St_ClassId LIKE '"+
				day+"%'";
			using SqlDataReader reader = DbHelperSQL.ExecuteReader(sql.ToString());

			// Starting value for a day with no ids yet, so the day's first id ends in 0001. The
			// reader is disposed when the method returns.
			string max = "0000";
			if(reader.Read())
			{
				// An aggregate returns one row, which is null when no id matches. Otherwise
				// characters 8 to 11 are the counter: a stored maximum ending in 0041 gives 0041.
				// A matching id shorter than twelve characters makes Substring throw, and a
				// counter that is not all digits makes int.Parse throw.
				max=(reader.IsDBNull(0))?"0000":reader.GetString(0).Substring(8,4);
			}

			int i = 1;
			// Continuing the example, 0041 parses to 41, and the next counter is 42.
			i = int.Parse(max)+1;

			// 42 is padded to 0042 and added after the date; at 9999 the next value, 10000, has
			// five digits and makes the id longer.
			day += string.Format("{0:0000}", i);

			return day;
		}

		#endregion  ExtensionMethod
	}
}
