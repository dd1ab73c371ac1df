/*
 * Builds and runs SQL for the area table through the DbHelperSQL helper. Single-record insert,
 * update, delete, existence check and fetch by id use typed parameters. The list and report
 * queries instead append caller-supplied where text verbatim. CreateId derives a new id from
 * today's date and the highest existing id with that date prefix. GetSYAList joins schools to
 * their year and area. Arealist and Arealing count enrolled students, with Arealist also giving
 * each area's student count, average total grade and percentage of the total.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP.EnrolStudents.DAL
{
	/// <summary>
	/// 数据访问类:Es_Area
	/// </summary>
	public class Es_Area
	{
		public Es_Area()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_AreaId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_Area");
			strSql.Append(" where St_AreaId=@St_AreaId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_AreaId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_AreaId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Area model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_Area(");
			strSql.Append("St_AreaId,St_AreaName,St_AreaRemark,St_AreaYear,St_AreaTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_AreaId,@St_AreaName,@St_AreaRemark,@St_AreaYear,@St_AreaTemp)");
			// Parameters are filled by index below (0 id, 1 name, 2 remark, 3 year, 4 temp), so
			// adding a column means keeping this array and the assignments in the same order.
			SqlParameter[] parameters = {
					new SqlParameter("@St_AreaId", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaTemp", SqlDbType.VarChar,50)};
			parameters[0].Value = model.St_AreaId;
			parameters[1].Value = model.St_AreaName;
			parameters[2].Value = model.St_AreaRemark;
			parameters[3].Value = model.St_AreaYear;
			parameters[4].Value = model.St_AreaTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Area model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Es_Area set ");
			strSql.Append("St_AreaName=@St_AreaName,");
			strSql.Append("St_AreaRemark=@St_AreaRemark,");
			strSql.Append("St_AreaYear=@St_AreaYear,");
			strSql.Append("St_AreaTemp=@St_AreaTemp");
			strSql.Append(" where St_AreaId=@St_AreaId ");
			// The id sits at index 0 here although it comes last in the SQL; SQL Server binds by
			// parameter name, not position.
			SqlParameter[] parameters = {
					new SqlParameter("@St_AreaId", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaRemark", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_AreaTemp", SqlDbType.VarChar,50)};
			parameters[0].Value = model.St_AreaId;
			parameters[1].Value = model.St_AreaName;
			parameters[2].Value = model.St_AreaRemark;
			parameters[3].Value = model.St_AreaYear;
			parameters[4].Value = model.St_AreaTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_AreaId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Es_Area ");
			strSql.Append(" where St_AreaId=@St_AreaId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_AreaId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_AreaId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Area GetModel(string St_AreaId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// The key filter means at most one row matches; top 1 caps the result at one row.
			strSql.Append("select  top 1 St_AreaId,St_AreaName,St_AreaRemark,St_AreaYear,St_AreaTemp from Es_Area ");
			strSql.Append(" where St_AreaId=@St_AreaId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_AreaId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_AreaId;

			// The model is built up front but only returned when a row is found; otherwise the
			// method returns null.
			ZendaVio.SRMP.EnrolStudents.Model.Es_Area model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Area();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.St_AreaId=ds.Tables[0].Rows[0]["St_AreaId"].ToString();
				model.St_AreaName=ds.Tables[0].Rows[0]["St_AreaName"].ToString();
				model.St_AreaRemark=ds.Tables[0].Rows[0]["St_AreaRemark"].ToString();
				model.St_AreaYear=ds.Tables[0].Rows[0]["St_AreaYear"].ToString();
				model.St_AreaTemp=ds.Tables[0].Rows[0]["St_AreaTemp"].ToString();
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
			strSql.Append("select St_AreaId,St_AreaName,St_AreaRemark,St_AreaYear,St_AreaTemp ");
			strSql.Append(" FROM Es_Area ");
			// strWhere is appended verbatim after " where ". Blank text returns the whole table,
			// and a null argument throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        #endregion  BasicMethod
        /// <summary>
        ///创建id
        /// </summary>
        public string CreateId()
        {
            //系统年月日      
            string today = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // LIKE with the date prefix restricts the search to today's ids. MAX compares them as
            // strings, which picks the highest serial while every serial has four digits.
            string sql = "SELECT MAX(St_AreaId) FROM Es_Area WHERE St_AreaId LIKE '" + today + "%'";
            using SqlDataReader sqlR = DbHelperSQL.ExecuteReader(sql.ToString());
            // If no id exists for today, MAX returns a single NULL row, the IsDBNull branch keeps
            // "0000", and the first id of the day ends in 0001.
            string no = "0000"; //四位的流水号
            if (sqlR.Read())
            {
                // Characters 9 to 12 of the largest id are taken as the serial; a matching id
                // shorter than 12 characters makes Substring throw.
                no = sqlR.IsDBNull(0) ? "0000" : sqlR.GetString(0).Substring(8, 4);
            }
            int s = 1;
            // Example: if today's highest id ends in 0041, no is "0041", s becomes 42 and the
            // returned id is the date followed by "0042". Past 9999 the serial formats as "10000",
            // making a 13-character id.
            s = int.Parse(no) + 1;
            today += string.Format("{0:0000}", s);
            return today;
        } 

        /// <summary>
        /// 得到学校表
        /// </summary>
        public DataSet GetSYAList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Inner joins list a school only when St_SchoolYear matches a year id and
            // St_SchoolPopedom matches an area id.
            strSql.Append("SELECT ta.St_SchoolId,ta.St_SchoolName, ta.St_SchoolPopedom, ta.St_SpecialityRemarks, ta.St_SchoolYear, ta.St_SchoolTemp, tb.St_YearId, tb.St_YearName, tc.St_AreaId, tc.St_AreaName ");
            strSql.Append(" FROM Es_Shool AS ta INNER JOIN Es_Year AS tb ON ta.St_SchoolYear = tb.St_YearId INNER JOIN ");
            strSql.Append(" Es_Area AS tc ON ta.St_SchoolPopedom = tc.St_AreaId ");
            // The filter text is inserted raw and may refer to the aliases ta, tb and tc.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 报名人数相关统计
        /// </summary>
        /// <param name="strAre"></param>
        /// <param name="strare"></param> 
        /// <returns></returns>
        public DataSet  Arealist(string strAre, string strare)
        {
            StringBuilder strSql = new StringBuilder();
            // Per area, count(St_Exam) skips students whose exam number is null, so an area with
            // no matching students reports 0. The average casts St_GradeAll to int, so it is an
            // integer average, and any text that cannot convert makes the query fail.
            strSql.Append("select St_AreaName,isnull(count(St_Exam),0) as 报名人数,isnull(avg(cast(St_GradeAll as int)),0) as 平均成绩,");
            // The percentage is the area count divided by the total enrolled count, times 100. It
            // is converted to text, cut to its first four characters and given a '%' suffix.
            // Example: 25 of 200 gives "12.5%", and 1 of 3 gives "33.3%". A total of zero makes
            // the division fail.
            strSql.Append("left(cast(cast(isnull(count(St_Exam),0)as float)/(select cast(count(St_Exam) as float)from Es_Student ");
            if (strAre.Trim() != "")
            {
                strSql.Append(" where " + strAre);
            }
            // St_State='是' is joined with "and" after a caller filter, or becomes the whole where
            // clause. The same strAre filters both the total and the per-area rows, so percentages
            // are shares of the filtered total.
            strSql.Append((strAre.Trim() != "" ? " and " : " where ") + "St_State='是')*100 as float ),4)+'%' as 百分比 from (select * from Es_Student ");
           if (strAre.Trim() != "")
            {
                strSql.Append(" where " + strAre);
            }
            // The right outer joins keep every area even with no schools or no enrolled students,
            // which is why count and avg are wrapped in isnull.
            strSql.Append((strAre.Trim() != "" ? " and " : " where ") + "St_State='是')as stu right outer join (select * from Es_Shool right outer join  Es_Area as Ar on St_AreaId=St_SchoolPopedom ");
            // strare filters only the school-and-area side, using its column names.
            if (strare.Trim() != "")
            {
                strSql.Append(" where " + strare);
            }
            // Students are matched to schools by St_School equal to St_SchoolId. Grouping is by
            // area name, so two areas sharing a name are merged into one row.
            strSql.Append(") as arer  on St_School=St_SchoolId group by St_AreaName");
            return DbHelperSQL.Query(strSql.ToString());
        }
        public DataSet Arealing(string strAre)
        {
            StringBuilder strSql = new StringBuilder();
            // Computes the same enrolled-student total that Arealist divides by, returned as a
            // one-row, one-column float.
            strSql.Append("select cast(count(St_Exam) as float)from Es_Student");
            if (strAre.Trim() != "")
            {
                strSql.Append(" where " + strAre);
            }
            strSql.Append((strAre.Trim() != "" ? " and " : " where ") + "St_State='是'");
            return DbHelperSQL.Query(strSql.ToString());
        }
	}
}
