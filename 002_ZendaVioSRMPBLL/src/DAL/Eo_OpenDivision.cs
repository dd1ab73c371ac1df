/*
 * Reads and writes rows of the Eo_OpenDivision table through the static DbHelperSQL helper, one
 * statement per method, with no state kept between calls. The single-row methods (Exists, Add,
 * Update, Delete, GetModel) bind VarChar(50) parameters keyed by Eo_OpenDivisionId. The list and
 * report methods append caller-supplied filter text after " where " and return a DataSet. The
 * reports link each course to its teacher through Eo_OpenDivisionTer = Os_User.Eo_UserId. CreateId
 * produces a date-prefixed key for Add.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Eo_OpenDivision
	/// </summary>
	public class Eo_OpenDivision
	{
		public Eo_OpenDivision()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_OpenDivisionId)
		{
			// The count from count(1) is handed to DbHelperSQL.Exists, which turns it into the
			// boolean result.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Eo_OpenDivision");
			strSql.Append(" where Eo_OpenDivisionId=@Eo_OpenDivisionId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_OpenDivisionId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_OpenDivisionId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_OpenDivision model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Eo_OpenDivision(");
			strSql.Append("Eo_OpenDivisionId,Eo_OpenDivisionName,Eo_OpenDivisionTer,Eo_OpenDivisionPlace,Eo_TermId,Eo_OpenDivisionType,Eo_ClassNum,Eo_OpenDivisionTime)");
			strSql.Append(" values (");
			strSql.Append("@Eo_OpenDivisionId,@Eo_OpenDivisionName,@Eo_OpenDivisionTer,@Eo_OpenDivisionPlace,@Eo_TermId,@Eo_OpenDivisionType,@Eo_ClassNum,@Eo_OpenDivisionTime)");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_OpenDivisionId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionName", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionTer", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionPlace", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TermId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionType", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_ClassNum", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionTime", SqlDbType.VarChar,50)};
			// The array indices must stay aligned with the parameter names above. Every value,
			// including Eo_ClassNum and Eo_OpenDivisionTime, is sent as VarChar with a
			// 50-character size.
			parameters[0].Value = model.Eo_OpenDivisionId;
			parameters[1].Value = model.Eo_OpenDivisionName;
			parameters[2].Value = model.Eo_OpenDivisionTer;
			parameters[3].Value = model.Eo_OpenDivisionPlace;
			parameters[4].Value = model.Eo_TermId;
			parameters[5].Value = model.Eo_OpenDivisionType;
			parameters[6].Value = model.Eo_ClassNum;
			parameters[7].Value = model.Eo_OpenDivisionTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_OpenDivision model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Eo_OpenDivision set ");
			strSql.Append("Eo_OpenDivisionName=@Eo_OpenDivisionName,");
			strSql.Append("Eo_OpenDivisionTer=@Eo_OpenDivisionTer,");
			strSql.Append("Eo_OpenDivisionPlace=@Eo_OpenDivisionPlace,");
			strSql.Append("Eo_TermId=@Eo_TermId,");
			strSql.Append("Eo_OpenDivisionType=@Eo_OpenDivisionType,");
			strSql.Append("Eo_ClassNum=@Eo_ClassNum,");
			strSql.Append("Eo_OpenDivisionTime=@Eo_OpenDivisionTime");
			// The id appears only in the where clause, so Update overwrites the other seven
			// columns of the matching row and never changes the key. Nothing here checks whether
			// any row matched.
			strSql.Append(" where Eo_OpenDivisionId=@Eo_OpenDivisionId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_OpenDivisionId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionName", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionTer", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionPlace", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_TermId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionType", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_ClassNum", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_OpenDivisionTime", SqlDbType.VarChar,50)};
			parameters[0].Value = model.Eo_OpenDivisionId;
			parameters[1].Value = model.Eo_OpenDivisionName;
			parameters[2].Value = model.Eo_OpenDivisionTer;
			parameters[3].Value = model.Eo_OpenDivisionPlace;
			parameters[4].Value = model.Eo_TermId;
			parameters[5].Value = model.Eo_OpenDivisionType;
			parameters[6].Value = model.Eo_ClassNum;
			parameters[7].Value = model.Eo_OpenDivisionTime;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_OpenDivisionId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Eo_OpenDivision ");
			strSql.Append(" where Eo_OpenDivisionId=@Eo_OpenDivisionId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_OpenDivisionId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_OpenDivisionId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_OpenDivision GetModel(string Eo_OpenDivisionId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 Eo_OpenDivisionId,Eo_OpenDivisionName,Eo_OpenDivisionTer,Eo_OpenDivisionPlace,Eo_TermId,Eo_OpenDivisionType,Eo_ClassNum,Eo_OpenDivisionTime from Eo_OpenDivision ");
			strSql.Append(" where Eo_OpenDivisionId=@Eo_OpenDivisionId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_OpenDivisionId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_OpenDivisionId;

			// The model is created before the query but returned only when a row comes back; an
			// unknown id returns null, so callers must check for it.
			ZendaVio.SRMP_BLL.Model.Eo_OpenDivision model=new ZendaVio.SRMP_BLL.Model.Eo_OpenDivision();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString turns a database NULL (DBNull) into an empty string, so every field of
				// a found row is a non-null string.
				model.Eo_OpenDivisionId= ds.Tables[0].Rows[0]["Eo_OpenDivisionId"].ToString();
				model.Eo_OpenDivisionName= ds.Tables[0].Rows[0]["Eo_OpenDivisionName"].ToString();
				model.Eo_OpenDivisionTer= ds.Tables[0].Rows[0]["Eo_OpenDivisionTer"].ToString();
				model.Eo_OpenDivisionPlace= ds.Tables[0].Rows[0]["Eo_OpenDivisionPlace"].ToString();
				model.Eo_TermId= ds.Tables[0].Rows[0]["Eo_TermId"].ToString();
				model.Eo_OpenDivisionType= ds.Tables[0].Rows[0]["Eo_OpenDivisionType"].ToString();
				model.Eo_ClassNum= ds.Tables[0].Rows[0]["Eo_ClassNum"].ToString();
				model.Eo_OpenDivisionTime= ds.Tables[0].Rows[0]["Eo_OpenDivisionTime"].ToString();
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
			strSql.Append("select Eo_OpenDivisionId,Eo_OpenDivisionName,Eo_OpenDivisionTer,Eo_OpenDivisionPlace,Eo_TermId,Eo_OpenDivisionType,Eo_ClassNum,Eo_OpenDivisionTime ");
			strSql.Append(" FROM Eo_OpenDivision ");
			// A null strWhere throws NullReferenceException at Trim, and a blank one returns every
			// row. Any other text is placed after " where " unchanged, so it must be a complete
			// SQL condition.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        //开课情况
		public DataSet GetOpenDivisionResult(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Current assignments (History='否') from Os_StructureTeacher joined to Os_Structure
			// are split by Os_OrganizationalStructure.Administrator. The '教研室' branch supplies
			// TeachingId/TeachingName and the '是' branch supplies DepartmentId/DepartmentName for
			// the same TeachersNo. The result is matched to Os_User on TeachersNo = Eo_UserLog,
			// then to the courses that user teaches, then to the term name. All joins are inner,
			// so a teacher missing either branch drops out, and a teacher in several sections
			// yields one row per combination.
			strSql.Append("select T11.*,T12.Eo_TermName from(select * from(select T7.StructureTeacherId,T7.TeachingId,T7.TeachingName,T7.TeachersNo,T7.DepartmentId,T7.DepartmentName,T8.Eo_UserId,T8.Eo_UserName,T8.Eo_UserState,T8.Eo_UserWeave from(select T5.StructureTeacherId,T5.TeachingId,T5.TeachingName,T5.TeachersNo,T6.DepartmentId,T6.DepartmentName from (");
			strSql.Append("select T3.StructureTeacherId,T3.StructureNo as TeachingId,T3.TeachersNo,T3.StructureName as TeachingName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo ");
			strSql.Append("where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='教研室') T5 inner join (select T3.TeachersNo,T3.StructureNo as DepartmentId,T3.StructureName as DepartmentName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,");
			strSql.Append("T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='是')T6 on T5.TeachersNo=T6.TeachersNo)T7 inner join  Os_User ");
            strSql.Append("T8 on T7.TeachersNo=T8.Eo_UserLog) T9 inner join Eo_OpenDivision T10 on T9.Eo_UserId=T10.Eo_OpenDivisionTer)T11 inner join Eo_Term T12 on T11.Eo_TermId=T12.Eo_TermId");


			// The filter applies to the outermost select, so it can refer to T11 columns and
			// T12.Eo_TermName.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        //审核反馈
        public DataSet GetUpPlanResult(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Each course gains its teacher's Eo_UserName and Eo_UserLog; a course whose
            // Eo_OpenDivisionTer matches no Os_User row is dropped by the inner join.
            strSql.Append("select T1.*,T2.Eo_UserName,T2.Eo_UserLog from Eo_OpenDivision T1 inner Join Os_User T2 on T1.Eo_OpenDivisionTer=T2.Eo_UserId ");


            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        //获取听课评分

        public DataSet GetRuselt(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The second inner join yields one row per Eo_SetStaff record on the course, with that
            // record's Eo_Rating and Eo_Reviews, so courses with no records do not appear.
            strSql.Append("select T2.Eo_UserId,T2.Eo_UserLog,T2.Eo_UserName,T1.Eo_OpenDivisionId,T1.Eo_OpenDivisionName,T1.Eo_OpenDivisionTime,T1.Eo_OpenDivisionType,T1.Eo_OpenDivisionTer,T1.Eo_OpenDivisionPlace,T1.Eo_TermId, T3.Eo_Rating,T3.Eo_Reviews From Eo_OpenDivision T1 INNER JOIN Os_User T2 on T2.Eo_UserId = T1.Eo_OpenDivisionTer INNER JOIN Eo_SetStaff T3 on T1.Eo_OpenDivisionId = T3.Eo_OpenDivisionId");

            
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
		/// <summary>
		/// Builds a key from today's date as yyyyMMdd plus a four-digit sequence one above the
		/// highest existing key with that prefix. When all such keys are twelve characters, MAX on
		/// the text column also picks the numerically largest. Example: with keys D0001 to D0007
		/// for prefix D, the suffix read is "0007", n becomes 8 and the result is D0008. With no
		/// keys, MAX yields NULL and the result is D0001.
		/// </summary>
		public string CreateId()
		{
			string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
			string sql = "SELECT MAX(Eo_OpenDivisionId) FROM Eo_OpenDivision WHERE Eo_OpenDivisionId LIKE '" + id + "%'";
			using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());
			string max = "0000";
			if (dr.Read())
			{
				// Substring(8, 4) reads the four characters after the date. A stored key shorter
				// than twelve characters throws ArgumentOutOfRangeException, and non-digits there
				// make int.Parse throw.
				max = (dr.IsDBNull(0)) ? "0000" : dr.GetString(0).Substring(8, 4);
			}
			int n = 1;
			n = int.Parse(max) + 1;
			// The 0000 format pads to four digits; past 9999 it prints five, giving a
			// thirteen-character key.
			id += string.Format("{0:0000}", n);

			return id;

		}

		#endregion  BasicMethod
	}
}
