/*
 * Reads and writes rows of the Es_Year table in SQL Server through the DbHelperSQL helper,
 * building one SQL statement per method. Exists, Add, Update, Delete and GetModel bind their
 * values as typed parameters. GetList and GetDescList instead append a where text supplied by the
 * caller. CreateId derives the next key from today's date and the largest key already stored with
 * that date prefix.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
namespace ZendaVio.SRMP.EnrolStudents.DAL
{
	/// <summary>
	/// 数据访问类:Es_Year
	/// </summary>
	public class Es_Year
	{
		public Es_Year()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_YearId)
		{
			// Counts rows with the id and lets DbHelperSQL.Exists turn that count into the answer.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_Year");
			strSql.Append(" where St_YearId=@St_YearId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_YearId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_YearId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Year model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_Year(");
			strSql.Append("St_YearId,St_YearName,St_YearTimeStart,St_YearTimeEnd,St_YearUserStates,St_YearStates,St_Choose,St_YearSort,St_Change,St_YearRemark,St_YearTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_YearId,@St_YearName,@St_YearTimeStart,@St_YearTimeEnd,@St_YearUserStates,@St_YearStates,@St_Choose,@St_YearSort,@St_Change,@St_YearRemark,@St_YearTemp)");
			// The eleven parameters follow the column order of the insert, and the indices below
			// must match that order. VarChar values longer than the 50-character size are cut to
			// 50 when sent.
			SqlParameter[] parameters = {
					new SqlParameter("@St_YearId", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearName", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearTimeStart", SqlDbType.DateTime),
					new SqlParameter("@St_YearTimeEnd", SqlDbType.DateTime),
					new SqlParameter("@St_YearUserStates", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearStates", SqlDbType.VarChar,50),
					new SqlParameter("@St_Choose", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearSort", SqlDbType.VarChar,50),
					new SqlParameter("@St_Change", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearTemp", SqlDbType.VarChar,50)};
			parameters[0].Value = model.St_YearId;
			parameters[1].Value = model.St_YearName;
			parameters[2].Value = model.St_YearTimeStart;
			parameters[3].Value = model.St_YearTimeEnd;
			parameters[4].Value = model.St_YearUserStates;
			parameters[5].Value = model.St_YearStates;
			parameters[6].Value = model.St_Choose;
			parameters[7].Value = model.St_YearSort;
			parameters[8].Value = model.St_Change;
			parameters[9].Value = model.St_YearRemark;
			parameters[10].Value = model.St_YearTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Year model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Es_Year set ");
			strSql.Append("St_YearName=@St_YearName,");
			strSql.Append("St_YearTimeStart=@St_YearTimeStart,");
			strSql.Append("St_YearTimeEnd=@St_YearTimeEnd,");
			strSql.Append("St_YearUserStates=@St_YearUserStates,");
			strSql.Append("St_YearStates=@St_YearStates,");
			strSql.Append("St_Choose=@St_Choose,");
			strSql.Append("St_YearSort=@St_YearSort,");
			strSql.Append("St_Change=@St_Change,");
			strSql.Append("St_YearRemark=@St_YearRemark,");
			strSql.Append("St_YearTemp=@St_YearTemp");
			strSql.Append(" where St_YearId=@St_YearId ");
			// The id comes last, at index 10, because it feeds the where clause after the ten set
			// columns. Every other column is overwritten, so fields left unset on the model are
			// written too.
			SqlParameter[] parameters = {
					new SqlParameter("@St_YearName", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearTimeStart", SqlDbType.DateTime),
					new SqlParameter("@St_YearTimeEnd", SqlDbType.DateTime),
					new SqlParameter("@St_YearUserStates", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearStates", SqlDbType.VarChar,50),
					new SqlParameter("@St_Choose", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearSort", SqlDbType.VarChar,50),
					new SqlParameter("@St_Change", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearTemp", SqlDbType.VarChar,50),
					new SqlParameter("@St_YearId", SqlDbType.VarChar,50)};
			parameters[0].Value = model.St_YearName;
			parameters[1].Value = model.St_YearTimeStart;
			parameters[2].Value = model.St_YearTimeEnd;
			parameters[3].Value = model.St_YearUserStates;
			parameters[4].Value = model.St_YearStates;
			parameters[5].Value = model.St_Choose;
			parameters[6].Value = model.St_YearSort;
			parameters[7].Value = model.St_Change;
			parameters[8].Value = model.St_YearRemark;
			parameters[9].Value = model.St_YearTemp;
			parameters[10].Value = model.St_YearId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_YearId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Delete without from is valid T-SQL and removes each row whose id matches; an unknown
			// id deletes nothing.
			strSql.Append("delete Es_Year ");
			strSql.Append(" where St_YearId=@St_YearId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_YearId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_YearId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Year GetModel(string St_YearId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Top 1 yields a single row even if the id were stored more than once.
			strSql.Append("select  top 1 St_YearId,St_YearName,St_YearTimeStart,St_YearTimeEnd,St_YearUserStates,St_YearStates,St_Choose,St_YearSort,St_Change,St_YearRemark,St_YearTemp from Es_Year ");
			strSql.Append(" where St_YearId=@St_YearId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_YearId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_YearId;

			ZendaVio.SRMP.EnrolStudents.Model.Es_Year model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Year();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// The model is filled only when a row comes back; otherwise it is dropped and null is
			// returned.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.St_YearId=ds.Tables[0].Rows[0]["St_YearId"].ToString();
				model.St_YearName=ds.Tables[0].Rows[0]["St_YearName"].ToString();
				// A database null reads as empty text, so the date is parsed only when present and
				// otherwise stays at the model's default.
				if(ds.Tables[0].Rows[0]["St_YearTimeStart"].ToString()!="")
				{
					model.St_YearTimeStart=DateTime.Parse(ds.Tables[0].Rows[0]["St_YearTimeStart"].ToString());
				}
				if(ds.Tables[0].Rows[0]["St_YearTimeEnd"].ToString()!="")
				{
					model.St_YearTimeEnd=DateTime.Parse(ds.Tables[0].Rows[0]["St_YearTimeEnd"].ToString());
				}
				model.St_YearUserStates=ds.Tables[0].Rows[0]["St_YearUserStates"].ToString();
				model.St_YearStates=ds.Tables[0].Rows[0]["St_YearStates"].ToString();
				model.St_Choose=ds.Tables[0].Rows[0]["St_Choose"].ToString();
				model.St_YearSort=ds.Tables[0].Rows[0]["St_YearSort"].ToString();
				model.St_Change=ds.Tables[0].Rows[0]["St_Change"].ToString();
				model.St_YearRemark=ds.Tables[0].Rows[0]["St_YearRemark"].ToString();
				model.St_YearTemp=ds.Tables[0].Rows[0]["St_YearTemp"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Style 23 turns both dates into yyyy-mm-dd text, so in this DataSet they are strings,
			// unlike GetModel, which parses them to DateTime.
			strSql.Append("select St_YearId,St_YearName,convert(VarChar(100),St_YearTimeStart,23) as St_YearTimeStart,convert(VarChar(100),St_YearTimeEnd,23) as St_YearTimeEnd,St_YearUserStates,St_YearStates,St_Choose,St_YearSort,St_Change,St_YearRemark,St_YearTemp ");
			strSql.Append(" FROM Es_Year ");
			// A blank or whitespace-only strWhere selects all rows, while a null strWhere throws
			// on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 产生Id
        /// </summary>
        public string CreateId()
        {
            // The first eight characters of each key are the creation date as yyyyMMdd.
            string strId = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // LIKE with the date prefix limits MAX to keys made today. Comparing them as text
            // gives the largest counter while counters keep four digits.
            string strSql = "SELECT MAX(St_YearId) FROM Es_Year WHERE St_YearId LIKE '" + strId + "%'";
            using SqlDataReader r = DbHelperSQL.ExecuteReader(strSql.ToString());
            // The using declaration above closes the reader when the method returns.
            string str = "0000";
            if (r.Read())
            {
                // MAX always yields one row. It is null when no key has today's prefix, which
                // gives 0000; otherwise characters 8 to 11, the four-digit counter after the date,
                // are taken.
                str = (r.IsDBNull(0)) ? "0000" : (r.GetString(0).Substring(8, 4));
            }
            int i = 1;
            // If today's largest key ends in 0041, i becomes 42 and the new key is the date
            // followed by 0042; with none yet, the first key ends in 0001. After 9999 the format
            // pads only to a minimum of four digits, so 10000 is appended whole.
            i = int.Parse(str) + 1;
            strId += string.Format("{0:0000}", i);
            return strId;
        }


        /// <summary>
        /// 获得前几行数据，根据年份排序
        /// </summary>
        public DataSet GetDescList(string strWhere)
        {
            // Selects the same columns and formats as GetList, with the same optional filter, but
            // sorted.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select St_YearId,St_YearName,convert(VarChar(100),St_YearTimeStart,23) as St_YearTimeStart,convert(VarChar(100),St_YearTimeEnd,23) as St_YearTimeEnd,St_YearUserStates,St_YearStates,St_Choose,St_YearSort,St_Change,St_YearRemark,St_YearTemp ");
            strSql.Append(" FROM Es_Year ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The sort follows the optional where clause, so the filter text must not carry its
            // own order by; descending St_YearSort puts the highest sort value first.
            strSql.Append(" order by St_YearSort desc ");
            return DbHelperSQL.Query(strSql.ToString());
        }

		
		#endregion  BasicMethod
	}
}
