/*
 * Reads and writes Eo_SetStaff rows through the static DbHelperSQL helper. Each row links a user
 * (Eo_UserId) to a course in Eo_OpenDivision (Eo_OpenDivisionId) with a rating, review text and
 * time. The single-row methods bind typed parameters keyed by Eo_SetStaffId, while the list
 * methods append caller filter text after " where " and return a DataSet. GetReport rebuilds the
 * teacher roster used by the course reports and counts, per teacher and term, the records on each
 * course type and the courses each teacher runs. CreateId supplies the date-prefixed key for Add.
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
	/// 数据访问类:Eo_SetStaff
	/// </summary>
	public class Eo_SetStaff
	{
		public Eo_SetStaff()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_SetStaffId)
		{
			// DbHelperSQL.Exists turns the count(1) result into the boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Eo_SetStaff");
			strSql.Append(" where Eo_SetStaffId=@Eo_SetStaffId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_SetStaffId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_SetStaffId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_SetStaff model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Eo_SetStaff(");
			strSql.Append("Eo_SetStaffId,Eo_UserId,Eo_Rating,Eo_Reviews,Eo_OpenDivisionId,Eo_Time)");
			strSql.Append(" values (");
			strSql.Append("@Eo_SetStaffId,@Eo_UserId,@Eo_Rating,@Eo_Reviews,@Eo_OpenDivisionId,@Eo_Time)");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_SetStaffId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_Rating", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_Reviews", SqlDbType.VarChar),
					new SqlParameter("@Eo_OpenDivisionId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_Time", SqlDbType.DateTime)};
			// Eo_Reviews is bound as VarChar with no fixed size, unlike the 50-character fields.
			// Eo_Time is bound as DateTime, so the model's value must be a date the database
			// column accepts.
			parameters[0].Value = model.Eo_SetStaffId;
			parameters[1].Value = model.Eo_UserId;
			parameters[2].Value = model.Eo_Rating;
			parameters[3].Value = model.Eo_Reviews;
			parameters[4].Value = model.Eo_OpenDivisionId;
			parameters[5].Value = model.Eo_Time;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_SetStaff model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Eo_SetStaff set ");
			strSql.Append("Eo_UserId=@Eo_UserId,");
			strSql.Append("Eo_Rating=@Eo_Rating,");
			strSql.Append("Eo_Reviews=@Eo_Reviews,");
			strSql.Append("Eo_OpenDivisionId=@Eo_OpenDivisionId,");
			strSql.Append("Eo_Time=@Eo_Time");
			// Only Eo_SetStaffId selects the row; the other five columns, including the course
			// link Eo_OpenDivisionId, are overwritten from the model.
			strSql.Append(" where Eo_SetStaffId=@Eo_SetStaffId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_SetStaffId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_Rating", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_Reviews", SqlDbType.VarChar),
					new SqlParameter("@Eo_OpenDivisionId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_Time", SqlDbType.DateTime)};
			parameters[0].Value = model.Eo_SetStaffId;
			parameters[1].Value = model.Eo_UserId;
			parameters[2].Value = model.Eo_Rating;
			parameters[3].Value = model.Eo_Reviews;
			parameters[4].Value = model.Eo_OpenDivisionId;
			parameters[5].Value = model.Eo_Time;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_SetStaffId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Eo_SetStaff ");
			strSql.Append(" where Eo_SetStaffId=@Eo_SetStaffId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_SetStaffId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_SetStaffId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_SetStaff GetModel(string Eo_SetStaffId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 Eo_SetStaffId,Eo_UserId,Eo_Rating,Eo_Reviews,Eo_OpenDivisionId,Eo_Time from Eo_SetStaff ");
			strSql.Append(" where Eo_SetStaffId=@Eo_SetStaffId ");
			SqlParameter[] parameters = {
					new SqlParameter("@Eo_SetStaffId", SqlDbType.VarChar,50)			};
			parameters[0].Value = Eo_SetStaffId;

			// Returns null when no row matches. Otherwise the string fields come from ToString, so
			// a NULL cell becomes an empty string.
			ZendaVio.SRMP_BLL.Model.Eo_SetStaff model=new ZendaVio.SRMP_BLL.Model.Eo_SetStaff();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.Eo_SetStaffId= ds.Tables[0].Rows[0]["Eo_SetStaffId"].ToString();
				model.Eo_UserId= ds.Tables[0].Rows[0]["Eo_UserId"].ToString();
				model.Eo_Rating= ds.Tables[0].Rows[0]["Eo_Rating"].ToString();
				model.Eo_Reviews= ds.Tables[0].Rows[0]["Eo_Reviews"].ToString();
				model.Eo_OpenDivisionId= ds.Tables[0].Rows[0]["Eo_OpenDivisionId"].ToString();
				// Eo_Time is parsed only when the cell text is non-empty, so a NULL time leaves
				// Eo_Time at the new model's starting value. DateTime.Parse reads back text that
				// ToString produced under the current culture.
				if(ds.Tables[0].Rows[0]["Eo_Time"].ToString()!="")
				{
					model.Eo_Time=DateTime.Parse(ds.Tables[0].Rows[0]["Eo_Time"].ToString());
				}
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
			strSql.Append("select Eo_SetStaffId,Eo_UserId,Eo_Rating,Eo_Reviews,Eo_OpenDivisionId,Eo_Time ");
			strSql.Append(" FROM Eo_SetStaff ");
			// A null strWhere throws at Trim and a blank one returns every row; other text is
			// appended as a raw SQL condition.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		//公开课 听非公开课情况
		public DataSet GetReport(string TermId,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
            // T9 is the same roster as in the course reports: teachers with a current '教研室'
            // section and a '是' department, matched to Os_User by TeachersNo = Eo_UserLog. Three
            // left outer joins then attach per-user counts. isnull turns a missing count into 0,
            // so a roster teacher with no activity still appears with zeros.
            strSql.Append("select T9.TeachersNo,T9.Eo_UserName,T9.DepartmentName,T9.DepartmentId,T9.TeachingName,T9.TeachingId,T9.Eo_UserId,isnull(听公开课次数,0) as 听公开课次数,isnull(听非公开课次数,0)as 听非公开课次数,isnull(开课次数,0)as 开课次数  from(select ");
            strSql.Append(" T7.StructureTeacherId,T7.TeachingId,T7.TeachingName,T7.TeachersNo,T7.DepartmentId,T7.DepartmentName,T8.Eo_UserId,T8.Eo_UserName,T8.Eo_UserState,T8.Eo_UserWeave from(select ");
            strSql.Append(" T5.StructureTeacherId,T5.TeachingId,T5.TeachingName,T5.TeachersNo,T6.DepartmentId,T6.DepartmentName from (select ");
            strSql.Append(" T3.StructureTeacherId,T3.StructureNo as TeachingId,T3.TeachersNo,T3.StructureName as TeachingName from (select ");
            strSql.Append(" T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner");
            strSql.Append(" join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on");
            strSql.Append(" T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='教研室') T5 inner join (select ");
            strSql.Append(" T3.TeachersNo,T3.StructureNo as DepartmentId,T3.StructureName as DepartmentName from (select T1.StructureTeacherId,T1.StructureNo");
            strSql.Append(" as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner ");
            strSql.Append(" join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on ");
            strSql.Append(" T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='是')T6 on T5.TeachersNo=T6.TeachersNo)T7 inner join ");
            // T5 counts the Eo_SetStaff rows per Eo_UserId whose course is in the given term and
            // typed '公开课'. TT5 does the same for '非公开课'. A record on a course of another type or
            // term is counted in neither.
            strSql.Append(" Os_User T8 on T7.TeachersNo=T8.Eo_UserLog)T9 left outer join (select Eo_UserId,count(Eo_SetStaffId)as 听公开课次数 from(select * ");
            strSql.Append(" from Eo_SetStaff T2 inner join (select Eo_OpenDivisionId as Eo_Oid,Eo_OpenDivisionType,Eo_TermId from Eo_OpenDivision where ");
            strSql.Append(" Eo_TermId=@TermId and Eo_OpenDivisionType='公开课')T3 on T2.Eo_OpenDivisionId=T3.Eo_Oid)T4  GROUP BY T4.Eo_UserId)T5  on ");
            strSql.Append(" T9.Eo_UserId=T5.Eo_UserId  left outer join(select Eo_UserId,count(Eo_SetStaffId)as 听非公开课次数 from(select ");
            strSql.Append(" Eo_SetStaffId,Eo_UserId from Eo_SetStaff TT2 inner join (select Eo_OpenDivisionId as Eo_Oid,Eo_OpenDivisionType,Eo_TermId from ");
            strSql.Append(" Eo_OpenDivision where Eo_TermId=@TermId and Eo_OpenDivisionType='非公开课')TT3 on TT2.Eo_OpenDivisionId=TT3.Eo_Oid)TT4  GROUP ");
            // T10 counts the term's '公开课' courses per teacher (Eo_OpenDivisionTer) as 开课次数; '非公开课'
            // courses run by the teacher are not counted here.
            strSql.Append(" BY TT4.Eo_UserId)TT5  on T9.Eo_UserId=TT5.Eo_UserId left outer join (Select Eo_OpenDivisionTer,count(Eo_OpenDivisionId) as 开课次数 ");
            strSql.Append(" from Eo_OpenDivision where Eo_TermId=@TermId and Eo_OpenDivisionType='公开课' group by Eo_OpenDivisionTer)T10 on ");
            strSql.Append(" T9.Eo_UserId=T10.Eo_OpenDivisionTer");
			
			// The filter follows the last join, so it can refer to T9 roster columns and to the
			// derived count columns of T5, TT5 and T10.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A single @TermId parameter serves all three subqueries, and a null TermId is sent as
			// an empty string rather than DBNull.
			SqlParameter[] parameters = {
					new SqlParameter("@TermId", SqlDbType.VarChar)			};
			parameters[0].Value = TermId ?? "";
			return DbHelperSQL.Query(strSql.ToString(),parameters);
		}

        //听课查看
       
        public DataSet GetSetStaffLook(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            // The roster is inner-joined to Eo_SetStaff on Eo_UserId, giving one row per record
            // whose Eo_UserId is that roster user, with its Eo_Rating and Eo_Reviews. Users
            // without records are left out.
            strSql.Append("select T9.*,T10.Eo_Rating,T10.Eo_Reviews from(select T7.StructureTeacherId,T7.TeachingId,T7.TeachingName,T7.TeachersNo,T7.DepartmentId,T7.DepartmentName,T8.Eo_UserId,");
            strSql.Append("T8.Eo_UserName,T8.Eo_UserState,T8.Eo_UserWeave from(select T5.StructureTeacherId,T5.TeachingId,T5.TeachingName,T5.TeachersNo,T6.DepartmentId,T6.DepartmentName from (select T3.StructureTeacherId,");
            strSql.Append("T3.StructureNo as TeachingId,T3.TeachersNo,T3.StructureName as TeachingName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo");
            strSql.Append(" where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='教研室') T5 inner join");
            strSql.Append(" (select T3.TeachersNo,T3.StructureNo as DepartmentId,T3.StructureName as DepartmentName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='是')T6 on T5.TeachersNo=T6.TeachersNo)T7 inner join ");
            strSql.Append(" Os_User T8 on T7.TeachersNo=T8.Eo_UserLog)T9 inner join Eo_SetStaff T10 on T9.Eo_UserId=T10.Eo_UserId ");

            if (strWhere.Trim() != "")    
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());  
        
        }
		/// <summary>
		/// Uses the same scheme as the course key: yyyyMMdd plus a four-digit sequence one above
		/// the highest key with today's prefix, or 0001 when none exists. For example, a highest
		/// suffix "0041" yields the suffix 0042.
		/// </summary>
		public string CreateId()
		{
			string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
			string sql = "SELECT MAX(Eo_SetStaffId) FROM Eo_SetStaff WHERE Eo_SetStaffId LIKE '" + id + "%'";
			using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());
			string max = "0000";
			if (dr.Read())
			{
				// A stored key shorter than twelve characters throws ArgumentOutOfRangeException
				// here, and a non-digit suffix makes int.Parse throw.
				max = (dr.IsDBNull(0)) ? "0000" : dr.GetString(0).Substring(8, 4);
			}
			int n = 1;
			n = int.Parse(max) + 1;
			// Past sequence 9999 the format yields five digits instead of four.
			id += string.Format("{0:0000}", n);

			return id;

		}

		#endregion  BasicMethod
	}
}
