/*
 * Data access for Os_StructureTeacher rows, which link a teacher number to a structure number
 * along with a position, add and leave times and a History flag. The basic methods follow the same
 * pattern as the other tables: parameterized statements keyed by StructureTeacherId, and a GetList
 * that appends caller filter text. The query methods join these rows to Os_Structure,
 * Os_OrganizationalStructure and Os_User. Several keep only rows whose History is '否', and the
 * selection query uses the same test to decide which users are already assigned. CreateId issues
 * date-prefixed keys with a four-digit daily sequence.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Os_StructureTeacher
	/// </summary>
	public class Os_StructureTeacher
	{
		public Os_StructureTeacher()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string StructureTeacherId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Os_StructureTeacher");
			strSql.Append(" where StructureTeacherId=@StructureTeacherId ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureTeacherId", SqlDbType.VarChar,50)			};
			parameters[0].Value = StructureTeacherId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_StructureTeacher model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Os_StructureTeacher(");
			strSql.Append("StructureTeacherId,StructureNo,TeachersNo,Position,AddTime,LeaveTime,History,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@StructureTeacherId,@StructureNo,@TeachersNo,@Position,@AddTime,@LeaveTime,@History,@Remarks)");
			// AddTime and LeaveTime go out as DateTime parameters holding whatever the model has.
			// The text columns are VarChar of length 50, except Remarks, which has no declared
			// size.
			SqlParameter[] parameters = {
					new SqlParameter("@StructureTeacherId", SqlDbType.VarChar,50),
					new SqlParameter("@StructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@TeachersNo", SqlDbType.VarChar,50),
					new SqlParameter("@Position", SqlDbType.VarChar,50),
					new SqlParameter("@AddTime", SqlDbType.DateTime),
					new SqlParameter("@LeaveTime", SqlDbType.DateTime),
					new SqlParameter("@History", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.StructureTeacherId;
			parameters[1].Value = model.StructureNo;
			parameters[2].Value = model.TeachersNo;
			parameters[3].Value = model.Position;
			parameters[4].Value = model.AddTime;
			parameters[5].Value = model.LeaveTime;
			parameters[6].Value = model.History;
			parameters[7].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_StructureTeacher model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Os_StructureTeacher set ");
			strSql.Append("StructureNo=@StructureNo,");
			strSql.Append("TeachersNo=@TeachersNo,");
			strSql.Append("Position=@Position,");
			strSql.Append("AddTime=@AddTime,");
			strSql.Append("LeaveTime=@LeaveTime,");
			strSql.Append("History=@History,");
			strSql.Append("Remarks=@Remarks");
			// Every non-key column is written from the model, so a model with only some fields set
			// also overwrites the others with its values.
			strSql.Append(" where StructureTeacherId=@StructureTeacherId ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureTeacherId", SqlDbType.VarChar,50),
					new SqlParameter("@StructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@TeachersNo", SqlDbType.VarChar,50),
					new SqlParameter("@Position", SqlDbType.VarChar,50),
					new SqlParameter("@AddTime", SqlDbType.DateTime),
					new SqlParameter("@LeaveTime", SqlDbType.DateTime),
					new SqlParameter("@History", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.StructureTeacherId;
			parameters[1].Value = model.StructureNo;
			parameters[2].Value = model.TeachersNo;
			parameters[3].Value = model.Position;
			parameters[4].Value = model.AddTime;
			parameters[5].Value = model.LeaveTime;
			parameters[6].Value = model.History;
			parameters[7].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string StructureTeacherId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Os_StructureTeacher ");
			strSql.Append(" where StructureTeacherId=@StructureTeacherId ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureTeacherId", SqlDbType.VarChar,50)			};
			parameters[0].Value = StructureTeacherId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_StructureTeacher GetModel(string StructureTeacherId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 StructureTeacherId,StructureNo,TeachersNo,Position,AddTime,LeaveTime,History,Remarks from Os_StructureTeacher ");
			strSql.Append(" where StructureTeacherId=@StructureTeacherId ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureTeacherId", SqlDbType.VarChar,50)			};
			parameters[0].Value = StructureTeacherId;

			ZendaVio.SRMP_BLL.Model.Os_StructureTeacher model=new ZendaVio.SRMP_BLL.Model.Os_StructureTeacher();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.StructureTeacherId=ds.Tables[0].Rows[0]["StructureTeacherId"].ToString();
				model.StructureNo=ds.Tables[0].Rows[0]["StructureNo"].ToString();
				model.TeachersNo=ds.Tables[0].Rows[0]["TeachersNo"].ToString();
				model.Position=ds.Tables[0].Rows[0]["Position"].ToString();
				// Null date columns become empty strings and are skipped, leaving the model's
				// default for that field; any other text is parsed with DateTime.Parse under the
				// current culture.
				if(ds.Tables[0].Rows[0]["AddTime"].ToString()!="")
				{
					model.AddTime=DateTime.Parse(ds.Tables[0].Rows[0]["AddTime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["LeaveTime"].ToString()!="")
				{
					model.LeaveTime=DateTime.Parse(ds.Tables[0].Rows[0]["LeaveTime"].ToString());
				}
				model.History=ds.Tables[0].Rows[0]["History"].ToString();
				model.Remarks=ds.Tables[0].Rows[0]["Remarks"].ToString();
				return model;
			}
			else
			{
				// When no row matches, the method returns null rather than an empty model.
				return null;
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select StructureTeacherId,StructureNo,TeachersNo,Position,AddTime,LeaveTime,History,Remarks ");
			strSql.Append(" FROM Os_StructureTeacher ");
			// An empty or whitespace filter means no where clause. Other text is appended as-is,
			// and a null filter throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
		/// 班主任列表查询时间限定后
		/// </summary>
        public DataSet GetResultStrTer(string StructureNo, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner query takes the current rows (History '否') of the given structure and
            // left-joins Os_Structure for its name and organizational number, renamed
            // OrganizationalStructuresNo. The outer inner join on Os_User then drops teachers with
            // no user whose Eo_UserLog equals TeachersNo.
            strSql.Append("select * from(select T1.TeachersNo as TeachersNo,T1.Position,T1.AddTime,T1.LeaveTime,T1.History,T1.Remarks,T2.StructureName,T2.OrganizationalStructureNo as OrganizationalStructuresNo from Os_StructureTeacher T1 left join Os_Structure T2 on T1.StructureNo=T2.StructureNo where T1.History='否' and T1.StructureNo=@StructureNo)T3");
            strSql.Append("inner join Os_User T4 on TeachersNo=T4.Eo_UserLog");
            // The filter applies to the outer query, so it can refer to T3 and T4 columns after
            // the structure and History limits have already been applied.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            SqlParameter[] parameters = {
                    new SqlParameter("@StructureNo", SqlDbType.VarChar,50)			};
            // A null structure number is sent as an empty string, which matches only rows whose
            // StructureNo is empty.
            parameters[0].Value = StructureNo ?? "";
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 班主任历史列表查询时间限定后
        /// </summary>
        public DataSet GetResultAllTer(string StructureNo, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Unlike GetResultStrTer, this keeps rows of every History value. It inner-joins
            // Os_Structure, so rows without a structure are dropped, and it returns both dates as
            // style-23 text (yyyy-mm-dd) with no time part.
            strSql.Append("select * from(select T1.TeachersNo as TeachersNo,T1.Position,CONVERT(varchar(100), T1.AddTime, 23) as AddTime,CONVERT(varchar(100),T1.LeaveTime, 23) as LeaveTime,T1.History,T1.Remarks,T2.StructureName,T2.OrganizationalStructureNo as OrganizationalStructuresNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo=T2.StructureNo where T1.StructureNo=@StructureNo)T3");
            strSql.Append("inner join Os_User T4 on TeachersNo=T4.Eo_UserLog");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            SqlParameter[] parameters = {
                    new SqlParameter("@StructureNo", SqlDbType.VarChar,50)			};
            parameters[0].Value = StructureNo ?? "";
            return DbHelperSQL.Query(strSql.ToString(), parameters);
        }
		public DataSet GetResult(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Current rows (History '否') across all structures. Both joins are left joins, so a
            // teacher row stays even when its structure or organizational structure is missing,
            // with nulls in those columns.
            strSql.Append("select * from(select T1.TeachersNo,T1.Position,T1.AddTime,T1.LeaveTime,T1.History,T1.Remarks,T2.StructureName,T2.OrganizationalStructureNo as OrganizationalStructuresNo from (select * from Os_StructureTeacher where History='否') T1 left join Os_Structure T2 on T1.StructureNo=T2.StructureNo)");
            strSql.Append("T3 left join Os_OrganizationalStructure T4 on T3.OrganizationalStructuresNo=T4.OrganizationalStructureNo");
			if (strWhere.Trim() != "")
            {
                // The filter comes after both joins and may use T3 and T4 columns; this query
                // takes no parameters.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

		public DataSet GetResultSelectionTeacher(string OrganizationalStructureNo)
		{
			StringBuilder sql = new StringBuilder();
			// Returns users whose Eo_UserState is '在职' and whose Eo_UserLog is not a teacher
			// number on any current row (History '否') of a structure in the given organizational
			// structure. A user assigned only in other organizational structures still appears.
			sql.Append("select * from Os_User where Eo_UserState='在职' and Eo_UserLog not in(select Eo_UserLog from os_User T3 inner join (select T1.StructureNo,TeachersNo,T1.History ,OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on  T1.StructureNo=T2.StructureNo where OrganizationalStructureNo=@OrganizationalStructureNo and T1.History='否')T4 on T3.Eo_UserLog=T4.TeachersNo)");
			SqlParameter[] parameters = {
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50)			};
			// Null becomes an empty string, so unless some structure has an empty organizational
			// number, every user in that state is returned.
			parameters[0].Value = OrganizationalStructureNo ?? "";
			return DbHelperSQL.Query(sql.ToString(), parameters);
			
		}
		#endregion  BasicMethod
		#region  ExtensionMethod

		public DataSet GetShenList(string strWhere)
        {
			StringBuilder strSql=new StringBuilder();
            // Inner joins attach the structure and organizational structure names, so rows missing
            // either link are left out. Both History values are kept, and the dates are style-23
            // text.
            strSql.Append("select Os_StructureTeacher.TeachersNo,convert(VarChar(100),Os_StructureTeacher.AddTime,23) as AddTime,convert(VarChar(100),Os_StructureTeacher.LeaveTime,23) as LeaveTime,Os_StructureTeacher.History,Os_Structure.StructureName,Os_OrganizationalStructure.OrganizationalStructureName");
            strSql.Append(" from Os_StructureTeacher INNER JOIN Os_Structure on Os_StructureTeacher.StructureNo=Os_Structure.StructureNo INNER JOIN Os_OrganizationalStructure ON Os_Structure.OrganizationalStructureNo=Os_OrganizationalStructure.OrganizationalStructureNo");
			if(strWhere.Trim()!="")
			{
			strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
        }

		public string CreateId()
        {
            string StructureTeacherId = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // Same key scheme as Os_OrganizationalStructure.CreateId: the local date as yyyyMMdd
            // followed by a four-digit sequence, taken from the textual MAX of keys with that
            // prefix.
            string sql = "SELECT MAX(StructureTeacherId) FROM Os_StructureTeacher WHERE StructureTeacherId LIKE '" + StructureTeacherId + "%'";
            using SqlDataReader reader = DbHelperSQL.ExecuteReader(sql.ToString());
            string num = "0000";
            if (reader.Read())
            {
                // With no key for the date, MAX returns DBNull and numbering starts at 0001.
                // Otherwise characters 8 to 11 are read, so a highest key ending in 0099 gives the
                // prefix plus 0100.
                num = reader.IsDBNull(0) ? "0000" : reader.GetString(0).Substring(8, 4);
            }
            int n = 1;
            n = int.Parse(num) + 1;
            StructureTeacherId = StructureTeacherId + string.Format("{0:0000}", n);
            return StructureTeacherId;
        }
		#endregion  ExtensionMethod
	}
}
