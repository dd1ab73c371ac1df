/*
 * Reads and writes Es_Speciality rows through DbHelperSQL, which runs each query and returns a
 * DataSet, a reader or nothing. The single-record methods bind named SqlParameters, with the id as
 * a VarChar(50) key. The list and report methods instead append caller-supplied filter text
 * directly to the SQL, so those arguments must already be valid T-SQL predicates over the right
 * tables or aliases. CreateId derives the next id from today's date and the highest id already
 * stored. The two report methods compute per-specialty statistics from Es_Student.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP.EnrolStudents.DAL
{
	/// <summary>
	/// 数据访问类:Es_Speciality
	/// </summary>
	public class Es_Speciality
	{
		public Es_Speciality()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_SpecialityId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_Speciality");
			strSql.Append(" where St_SpecialityId=@St_SpecialityId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_SpecialityId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_Speciality(");
			strSql.Append("St_SpecialityId,St_SpecialityName,St_SpecialityRemarks,St_SpecialityClass,St_SpecialityYear,St_SpecialityTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_SpecialityId,@St_SpecialityName,@St_SpecialityRemarks,@St_SpecialityClass,@St_SpecialityYear,@St_SpecialityTemp)");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityId", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityName", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityRemarks", SqlDbType.VarChar,500),
					new SqlParameter("@St_SpecialityClass", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityTemp", SqlDbType.VarChar,50)};
			parameters[0].Value = model.St_SpecialityId;
			parameters[1].Value = model.St_SpecialityName;
			parameters[2].Value = model.St_SpecialityRemarks;
			parameters[3].Value = model.St_SpecialityClass;
			parameters[4].Value = model.St_SpecialityYear;
			parameters[5].Value = model.St_SpecialityTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Es_Speciality set ");
			strSql.Append("St_SpecialityName=@St_SpecialityName,");
			strSql.Append("St_SpecialityRemarks=@St_SpecialityRemarks,");
			strSql.Append("St_SpecialityClass=@St_SpecialityClass,");
			strSql.Append("St_SpecialityYear=@St_SpecialityYear,");
			strSql.Append("St_SpecialityTemp=@St_SpecialityTemp");
			strSql.Append(" where St_SpecialityId=@St_SpecialityId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityId", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityName", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityRemarks", SqlDbType.VarChar,500),
					new SqlParameter("@St_SpecialityClass", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityTemp", SqlDbType.VarChar,50)};
			// SqlClient binds parameters by name, so the id placed first in the array only feeds
			// the WHERE clause and is never itself updated.
			parameters[0].Value = model.St_SpecialityId;
			parameters[1].Value = model.St_SpecialityName;
			parameters[2].Value = model.St_SpecialityRemarks;
			parameters[3].Value = model.St_SpecialityClass;
			parameters[4].Value = model.St_SpecialityYear;
			parameters[5].Value = model.St_SpecialityTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_SpecialityId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Es_Speciality ");
			strSql.Append(" where St_SpecialityId=@St_SpecialityId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_SpecialityId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality GetModel(string St_SpecialityId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 St_SpecialityId,St_SpecialityName,St_SpecialityRemarks,St_SpecialityClass,St_SpecialityYear,St_SpecialityTemp from Es_Speciality ");
			strSql.Append(" where St_SpecialityId=@St_SpecialityId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SpecialityId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_SpecialityId;

			// The model is allocated up front but returned only when a row is found; with no
			// matching row the method returns null, not an empty model.
			ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString turns DBNull columns into empty strings, so a returned model has no
				// null fields.
				model.St_SpecialityId=ds.Tables[0].Rows[0]["St_SpecialityId"].ToString();
				model.St_SpecialityName=ds.Tables[0].Rows[0]["St_SpecialityName"].ToString();
				model.St_SpecialityRemarks=ds.Tables[0].Rows[0]["St_SpecialityRemarks"].ToString();
				model.St_SpecialityClass=ds.Tables[0].Rows[0]["St_SpecialityClass"].ToString();
				model.St_SpecialityYear=ds.Tables[0].Rows[0]["St_SpecialityYear"].ToString();
				model.St_SpecialityTemp=ds.Tables[0].Rows[0]["St_SpecialityTemp"].ToString();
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
			strSql.Append("select St_SpecialityId,St_SpecialityName,St_SpecialityRemarks,St_SpecialityClass,St_SpecialityYear,St_SpecialityTemp ");
			strSql.Append(" FROM Es_Speciality ");
			// strWhere must not be null because Trim is called on it; a blank or whitespace-only
			// value selects every row.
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
            // The id is today's eight-digit yyyyMMdd date followed by a four-digit counter that
            // restarts each day.
            string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // Finds the largest stored id that starts with today's prefix; when there is none, MAX
            // yields NULL, which is read as "0000".
            string sql = "SELECT MAX(St_SpecialityId) FROM Es_Speciality WHERE St_SpecialityId LIKE '"+id+"%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());
            string num="0000";
            if (dr.Read())
            {
                // Characters 8 to 11 hold the counter, so the stored maximum must be at least
                // twelve characters long with digits there for int.Parse to succeed. If the
                // largest matching id ends in 0041, num becomes "0041".
                num = dr.IsDBNull(0)?"0000":dr.GetString(0).Substring(8, 4);
            }
            int n = 1;
            // Continuing the example, 41 + 1 = 42 is padded to "0042" and appended to the prefix.
            // With no id yet for today, "0000" leads to a counter of 0001.
            n = int.Parse(num) + 1;
            id += string.Format("{0:0000}", n);
            return id;
        }
        #endregion
        #region 欲刷新中的新方法
        public DataSet GetSpYear(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner joins to Es_Year and Es_SpecialityClass drop any specialty whose year or
            // class id has no match. A filter in strWhere can refer to the aliases ta, tb and tc.
            strSql.Append("SELECT  ta.St_SpecialityId, ta.St_SpecialityName, ta.St_SpecialityRemarks, ta.St_SpecialityClass, ta.St_SpecialityYear, ta.St_SpecialityTemp, tb.St_YearId, tb.St_YearName, ");
            strSql.Append(" tc.St_SpecialityClassId, tc.St_SpecialityClassName");
            strSql.Append(" FROM Es_Speciality AS ta INNER JOIN Es_Year AS tb ON ta.St_SpecialityYear = tb.St_YearId INNER JOIN ");
            strSql.Append("Es_SpecialityClass AS tc ON ta.St_SpecialityClass = tc.St_SpecialityClassId ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion
        #region ComplexMethod
        /// <summary>
        /// 连接专业类别表实现，获得专业统计表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strthere"></param>
        /// <returns></returns>
        public DataSet GetspeList(string strWhere, string strthere)
        {
            StringBuilder strSql = new StringBuilder();
            // For each specialty, computes the average of St_GradeAll cast to int, which is 0 when
            // no student matched because avg gives NULL. It also counts the non-null St_Exam
            // values.
            strSql.Append("select spee.St_SpecialityClassName,St_SpecialityName,isnull(avg(cast(St_GradeAll as int)),0) as 平均成绩,isnull(count(St_Exam),0) as 报名人数,");
            // The percentage divides this group's count by the count over all students passing the
            // same filter. That total must be non-zero, or SQL Server raises a divide-by-zero
            // error.
            strSql.Append("left(cast(cast(isnull(count(St_Exam),0)as float)/(select cast(count(St_Exam) as float)from Es_Student");
            if (strWhere.Trim() != "")
            {
                // strWhere is inserted twice, here and in the stu subquery, and is ANDed with the
                // St_State test each time, so it must name Es_Student columns.
                strSql.Append(" where " + strWhere + " and ");
            }
            else
            {
                strSql.Append(" where ");
            }
            // The ratio times 100 is cast to float and cut to its first four characters by left
            // before '%' is appended. For example, 3 of 8 gives 37.5 and "37.5%", while 1 of 3
            // gives "33.3%".
            strSql.Append("St_State='是')*100 as float ),4)+'%' as 百分比 from (select * from Es_Student");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere + " and ");
            }
            else
            {
                strSql.Append(" where ");
            }
            // The right outer join keeps every specialty from the spee subquery, even one with no
            // matching students. The inner left join keeps specialties without a class row, whose
            // class name is then NULL.
            strSql.Append("St_State='是') as stu right outer join (select St_SpecialityName,St_SpecialityClassName,St_SpecialityId,St_SpecialityClassId from Es_Speciality as spe left outer join Es_SpecialityClass as speclass on spe.St_SpecialityClass=speclass.St_SpecialityClassId");
            // strthere filters specialties, not students, and may use the aliases spe and
            // speclass.
            if (strthere.Trim() != "")
            {
                strSql.Append(" where " + strthere);
            }
            // Students are matched on St_SpecialityLog, and rows are grouped by the name pair, so
            // two specialties sharing both a name and a class name merge into one row.
            strSql.Append(") as spee on stu.St_SpecialityLog=spee.St_SpecialityId  group by St_SpecialityName,St_SpecialityClassName ");
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion
        #region 试验处理百分比
        public DataSet speling(string strWhere){
            StringBuilder strSql = new StringBuilder();
            // Returns a one-row DataSet holding, as a float, the same filtered student count that
            // GetspeList uses as its denominator.
            strSql.Append("select cast(count(St_Exam) as float)from Es_Student");
            if (strWhere.Trim() !="")
            {
                strSql.Append(" where " + strWhere + " and ");
            }
            else
            {
                strSql.Append(" where ");
            }
            strSql.Append("St_State='是'");
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion
    }
}
