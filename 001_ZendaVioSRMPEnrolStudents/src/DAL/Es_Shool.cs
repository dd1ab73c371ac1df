/*
 * Reads and writes rows of the Es_Shool table through the static DbHelperSQL helper, and builds
 * per-school statistics by joining it with Es_Student and Es_Area. Exists, Add, Update, Delete and
 * GetModel bind the key, or the model's six string properties, to VarChar(50) parameters and send
 * one statement each. GetList, GetshoolList and shoolling instead append the caller's filter text
 * directly after a WHERE. CreateId derives a new key from today's date and the largest key already
 * stored with that date prefix. The class keeps no state between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Maticsoft.DBUtility;

namespace ZendaVio.SRMP.EnrolStudents.DAL
{
	/// <summary>
	/// 数据访问类Es_Shool 。
	/// </summary>
	public class Es_Shool
	{
        #region
        public Es_Shool()
		{}

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string St_SchoolId)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select count(1) from Es_Shool");
            strSql.Append(" where St_SchoolId=@St_SchoolId ");
            SqlParameter[] parameters = {
                    new SqlParameter("@St_SchoolId", SqlDbType.VarChar,50)			};
            parameters[0].Value = St_SchoolId;

            // The count(1) result is judged by DbHelperSQL.Exists, and this method returns that
            // verdict unchanged.
            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Shool model)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("insert into Es_Shool(");
			strSql.Append("St_SchoolId,St_SchoolName,St_SchoolPopedom,St_SpecialityRemarks,St_SchoolYear,St_SchoolTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_SchoolId,@St_SchoolName,@St_SchoolPopedom,@St_SpecialityRemarks,@St_SchoolYear,@St_SchoolTemp)");
			SqlParameter[] parameters = 
            {
					new SqlParameter("@St_SchoolId", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolName", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolPopedom", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityRemarks", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolTemp", SqlDbType.VarChar,50)
            };
			// Values are assigned by array index, so this order must match the order of the
			// parameter array above.
			parameters[0].Value = model.St_SchoolId;
			parameters[1].Value = model.St_SchoolName;
			parameters[2].Value = model.St_SchoolPopedom;
			parameters[3].Value = model.St_SpecialityRemarks;
			parameters[4].Value = model.St_SchoolYear;
			parameters[5].Value = model.St_SchoolTemp;
			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Shool model)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update Es_Shool set ");
			strSql.Append("St_SchoolName=@St_SchoolName,");
			strSql.Append("St_SchoolPopedom=@St_SchoolPopedom,");
			strSql.Append("St_SpecialityRemarks=@St_SpecialityRemarks,");
			strSql.Append("St_SchoolYear=@St_SchoolYear,");
            strSql.Append("St_SchoolTemp=@St_SchoolTemp");
			// St_SchoolId appears only in the WHERE clause, so this method cannot change a
			// school's id.
			strSql.Append(" where St_SchoolId=@St_SchoolId ");
			SqlParameter[] parameters = 
            {
					new SqlParameter("@St_SchoolId", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolName", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolPopedom", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityRemarks", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolTemp", SqlDbType.VarChar,50)
            };
			// Index 0 is the key used by the WHERE clause, even though it comes last in the SQL
			// text.
			parameters[0].Value = model.St_SchoolId;
			parameters[1].Value = model.St_SchoolName;
			parameters[2].Value = model.St_SchoolPopedom;
			parameters[3].Value = model.St_SpecialityRemarks;
			parameters[4].Value = model.St_SchoolYear;
			parameters[5].Value = model.St_SchoolTemp;
			DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_SchoolId)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("delete Es_Shool ");
			strSql.Append(" where St_SchoolId=@St_SchoolId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_SchoolId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_SchoolId;

			// Nothing returned by ExecuteSql is passed back, so the caller cannot tell whether a
			// row was actually removed.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZendaVio.SRMP.EnrolStudents.Model.Es_Shool GetModel(string St_SchoolId)
        {

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // top 1 means at most one row is read, even if several rows share the id.
            strSql.Append("select  top 1 St_SchoolId,St_SchoolName,St_SchoolPopedom,St_SpecialityRemarks,St_SchoolYear,St_SchoolTemp from Es_Shool ");
            strSql.Append(" where St_SchoolId=@St_SchoolId ");
            SqlParameter[] parameters = 
            {
                    new SqlParameter("@St_SchoolId", SqlDbType.VarChar,50)			};
            parameters[0].Value = St_SchoolId;

            ZendaVio.SRMP.EnrolStudents.Model.Es_Shool model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Shool();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // An unknown id yields null rather than an empty model, so callers must check for
            // null.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // ToString turns a DBNull column into an empty string, so NULL database values
                // come back as "".
                model.St_SchoolId = ds.Tables[0].Rows[0]["St_SchoolId"].ToString();
                model.St_SchoolName = ds.Tables[0].Rows[0]["St_SchoolName"].ToString();
                model.St_SchoolPopedom = ds.Tables[0].Rows[0]["St_SchoolPopedom"].ToString();
                model.St_SpecialityRemarks = ds.Tables[0].Rows[0]["St_SpecialityRemarks"].ToString();
                model.St_SchoolYear = ds.Tables[0].Rows[0]["St_SchoolYear"].ToString();
                model.St_SchoolTemp = ds.Tables[0].Rows[0]["St_SchoolTemp"].ToString();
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
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select St_SchoolId,St_SchoolName,St_SchoolPopedom,St_SpecialityRemarks,St_SchoolYear,St_SchoolTemp ");
			strSql.Append(" FROM Es_Shool ");
			// An empty or all-whitespace strWhere returns every row, and a null strWhere throws on
			// Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        #endregion

        /// <summary>
        /// 生成新的学校编号
        /// </summary>
        public string CreateId()
        {
            // The id is the date as yyyyMMdd followed by a four-digit sequence. If the largest id
            // with today's prefix ends in 0007, the result is the prefix plus 0008; if there is
            // none, it is the prefix plus 0001.
            string idNext = string.Format("{0:yyyyMMdd}", System.DateTime.Now);
            string sql = "SELECT MAX(St_SchoolId) FROM Es_Shool WHERE St_SchoolId LIKE '" + idNext + "%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());

            string numberOld = "0000";
            if (dr.Read())
            {
                // Characters 8 to 11 are the sequence after the eight-digit date. A NULL MAX,
                // meaning no id for today, falls back to 0000.
                numberOld = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8, 4);
            }

            int numberNew = 1;
            // int.Parse throws if those four characters are not digits. After 9999 the 0000 format
            // produces five digits.
            numberNew = int.Parse(numberOld) + 1;

            idNext += string.Format("{0:0000}", numberNew);
            return idNext;
        }
        /// <summary>
        /// 获取学校人数以及平均成绩
        /// </summary>
        public DataSet GetshoolList(string strWhere, string strthere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Returns one row per school name with the average St_GradeAll, the number of its
            // students whose St_State is '是', and that number as a percentage of all such
            // students. strWhere filters both student subqueries, and strthere filters the school
            // and area side.
            strSql.Append("select sh.St_Schoolname,isnull(avg(cast(St_GradeAll as int)),0) as 平均成绩,isnull(count(St_Exam),0) as 学校人数,");
            // The denominator is a scalar subquery over the same filtered student set. For
            // example, 40 of 120 gives 33.3333; left(...,4) keeps "33.3" and '%' is appended,
            // giving "33.3%".
            strSql.Append("left(cast(cast(isnull(count(St_Exam),0)as float)/(select cast(count(St_Exam) as float)from (select * from Es_Student LEFT OUTER JOIN Es_Shool ON St_School = St_SchoolId ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The state condition is joined with "and" when a caller filter was appended;
            // otherwise it opens the WHERE clause itself.
            strSql.Append((strWhere.Trim() != "" ? " and " : " where ") + "St_State='是')as stu)*100 as float ),4)+'%' as 百分比 from (select * from Es_Student LEFT OUTER JOIN Es_Shool ON St_School = St_SchoolId ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // Right outer joining onto the school set keeps schools that have no matching
            // students. Their count is 0, and their NULL average becomes 0 through isnull.
            strSql.Append((strWhere.Trim() != "" ? " and " : " where ") + "St_State='是') stu1 right outer join  (select * from Es_Area RIGHT outer join Es_Shool on St_AreaId=St_SchoolPopedom ");
            if (strthere.Trim() != "")
            {
                strSql.Append(" where " + strthere);
            }
            // Grouping is by name, so schools that share a name are merged into one row.
            strSql.Append(") as sh on sh.St_SchoolId=stu1.St_School group by sh.St_Schoolname");
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取选中的学生人数
        /// </summary>
        public DataSet shoolling(string strWhere)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // Returns a one-cell DataSet holding, as a float, the number of students matching
            // strWhere whose St_State is '是'. This is the same figure GetshoolList uses as its
            // percentage denominator.
            strSql.Append("select cast(count(St_Exam) as float)from ");
            strSql.Append("(select * from Es_Student LEFT OUTER JOIN Es_Shool ON St_School = St_SchoolId)as stu");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where "+ strWhere);
            }
            strSql.Append((strWhere.Trim() != "" ? " and " : " where ") + "St_State='是'");
            return DbHelperSQL.Query(strSql.ToString());
        }
	}
}
