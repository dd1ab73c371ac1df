/*
 * Data-access class for the Es_Original table, where each method runs one SQL statement through
 * static DbHelperSQL calls. Besides text columns, a record carries a DateTime and a binary file
 * sent as an Image parameter. Single-record methods are keyed on St_OriginalId. GetList appends
 * the caller's where text as it is. GetModel returns the first matching row as a model, or null.
 * CreateId builds the next id from the current date and the largest counter stored under it. The
 * class keeps no state between calls.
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
	/// 数据访问类:Es_Original
	/// </summary>
	public class Es_Original
	{
		public Es_Original()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_OriginalId)
		{
			// Counts the rows with this id, and DbHelperSQL turns the count into the result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_Original");
			strSql.Append(" where St_OriginalId=@St_OriginalId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_OriginalId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_OriginalId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Original model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_Original(");
			strSql.Append("St_OriginalId,St_OriginalName,St_OriginalDate,St_OriginalRemark,St_OriginalFile,St_OriginalTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_OriginalId,@St_OriginalName,@St_OriginalDate,@St_OriginalRemark,@St_OriginalFile,@St_OriginalTemp)");
			// The date goes as SqlDbType.DateTime and the file bytes as SqlDbType.Image with no
			// size set here, while each text parameter is cut to 50 characters.
			SqlParameter[] parameters = {
					new SqlParameter("@St_OriginalId", SqlDbType.VarChar,50),
					new SqlParameter("@St_OriginalName", SqlDbType.VarChar,50),
					new SqlParameter("@St_OriginalDate", SqlDbType.DateTime),
					new SqlParameter("@St_OriginalRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_OriginalFile", SqlDbType.Image),
					new SqlParameter("@St_OriginalTemp", SqlDbType.VarChar,50)};
			// Each index must match its position in the array above; the values are bound into the
			// SQL by name.
			parameters[0].Value = model.St_OriginalId;
			parameters[1].Value = model.St_OriginalName;
			parameters[2].Value = model.St_OriginalDate;
			parameters[3].Value = model.St_OriginalRemark;
			parameters[4].Value = model.St_OriginalFile;
			parameters[5].Value = model.St_OriginalTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Original model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every call rewrites every column except the id, including the file, so the model
			// must carry the current bytes or the stored file is replaced with whatever it holds.
			strSql.Append("update Es_Original set ");
			strSql.Append("St_OriginalName=@St_OriginalName,");
			strSql.Append("St_OriginalDate=@St_OriginalDate,");
			strSql.Append("St_OriginalRemark=@St_OriginalRemark,");
			strSql.Append("St_OriginalFile=@St_OriginalFile,");
			strSql.Append("St_OriginalTemp=@St_OriginalTemp");
			strSql.Append(" where St_OriginalId=@St_OriginalId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_OriginalId", SqlDbType.VarChar,50),
					new SqlParameter("@St_OriginalName", SqlDbType.VarChar,50),
					new SqlParameter("@St_OriginalDate", SqlDbType.DateTime),
					new SqlParameter("@St_OriginalRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_OriginalFile", SqlDbType.Image),
					new SqlParameter("@St_OriginalTemp", SqlDbType.VarChar,50)};
			// The id is first in the array but last in the SQL, which works because parameters
			// bind by name.
			parameters[0].Value = model.St_OriginalId;
			parameters[1].Value = model.St_OriginalName;
			parameters[2].Value = model.St_OriginalDate;
			parameters[3].Value = model.St_OriginalRemark;
			parameters[4].Value = model.St_OriginalFile;
			parameters[5].Value = model.St_OriginalTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_OriginalId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Removes every row with this id; a missing id deletes nothing, and the result is not
			// checked.
			strSql.Append("delete Es_Original ");
			strSql.Append(" where St_OriginalId=@St_OriginalId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_OriginalId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_OriginalId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Original GetModel(string St_OriginalId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the result to one row even if ids repeat, and that row includes the
			// whole file column.
			strSql.Append("select  top 1 St_OriginalId,St_OriginalName,St_OriginalDate,St_OriginalRemark,St_OriginalFile,St_OriginalTemp from Es_Original ");
			strSql.Append(" where St_OriginalId=@St_OriginalId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_OriginalId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_OriginalId;

			// Created before the query but returned only when a row is found; otherwise the method
			// returns null.
			ZendaVio.SRMP.EnrolStudents.Model.Es_Original model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Original();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.St_OriginalId=ds.Tables[0].Rows[0]["St_OriginalId"].ToString();
				model.St_OriginalName=ds.Tables[0].Rows[0]["St_OriginalName"].ToString();
				// A database null prints as empty and leaves the date at the model's default;
				// other text must parse as a date, or DateTime.Parse throws.
				if(ds.Tables[0].Rows[0]["St_OriginalDate"].ToString()!="")
				{
					model.St_OriginalDate=DateTime.Parse(ds.Tables[0].Rows[0]["St_OriginalDate"].ToString());
				}
				model.St_OriginalRemark=ds.Tables[0].Rows[0]["St_OriginalRemark"].ToString();
				// Only a null file has empty text, so any stored byte array, even one of zero
				// length, is cast and copied into the model.
				if(ds.Tables[0].Rows[0]["St_OriginalFile"].ToString()!="")
				{
					model.St_OriginalFile=(byte[])ds.Tables[0].Rows[0]["St_OriginalFile"];
				}
				model.St_OriginalTemp=ds.Tables[0].Rows[0]["St_OriginalTemp"].ToString();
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
			strSql.Append("select St_OriginalId,St_OriginalName,St_OriginalDate,St_OriginalRemark,St_OriginalFile,St_OriginalTemp ");
			strSql.Append(" FROM Es_Original ");
			// An empty or whitespace-only filter returns every row, file column included, while a
			// null strWhere throws at Trim; any other text is placed after where word for word.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// Runs without parameters, so values in the filter must already be written as SQL
			// literals.
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
		#region  ExtensionMethod

		/// <summary>
		/// 创建一条记录ID
		/// </summary>
		public string CreateId()
		{
			// Ids are eight date digits followed by a four-digit counter that starts again each
			// day.
			string day = string.Format("{0:yyyyMMdd}", DateTime.Now);

			// The string MAX over ids with today's prefix picks the highest counter while every
			// counter keeps four digits.
			string sql = "SELECT MAX(St_OriginalId) FROM Es_Original WHERE St_OriginalId LIKE '"+
				day+"%'";
			using SqlDataReader reader = DbHelperSQL.ExecuteReader(sql.ToString());

			// Used when no id exists for today yet, so the first id of the day ends in 0001; the
			// reader is disposed when the method returns.
			string max = "0000";
			if(reader.Read())
			{
				// The aggregate row is null when nothing matches; otherwise characters 8 to 11
				// hold the counter, so a maximum ending in 0107 yields 0107. A matching id shorter
				// than twelve characters makes Substring throw.
				max=(reader.IsDBNull(0))?"0000":reader.GetString(0).Substring(8,4);
			}

			int i = 1;
			// From the example, 0107 parses to 107, and the next counter is 108.
			i = int.Parse(max)+1;

			// 108 is padded to 0108 after the date; past 9999 the counter gains a fifth digit and
			// the id grows longer.
			day += string.Format("{0:0000}", i);

			return day;
		}

		#endregion  ExtensionMethod
	}
}
