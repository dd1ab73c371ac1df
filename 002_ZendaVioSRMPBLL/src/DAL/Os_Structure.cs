/*
 * Data access for Os_Structure on SQL Server through DbHelperSQL, covering single-row reads and
 * writes keyed by StructureNo plus several list queries. Keyed methods bind their values as
 * SqlParameters. The list queries append a caller-built condition as raw SQL text, each in its own
 * way: after where, directly after a fixed Administrator test, or after and. Some queries join
 * Os_OrganizationalStructure, Os_StructureTeacher and Os_User, rename columns and turn dates into
 * text with CONVERT style 23. CreateId uses date-prefix numbering, reading the current maximum
 * StructureNo.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Os_Structure
	/// </summary>
	public class Os_Structure
	{
		public Os_Structure()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string StructureNo)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Os_Structure");
			// Matches on the key only; DbHelperSQL.Exists turns the resulting count into the
			// boolean.
			strSql.Append(" where StructureNo=@StructureNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = StructureNo;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_Structure model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Os_Structure(");
			strSql.Append("StructureNo,OrganizationalStructureNo,StructureName,Established,EndTime,History,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@StructureNo,@OrganizationalStructureNo,@StructureName,@Established,@EndTime,@History,@Remarks)");
			// Values are assigned by index, so this order must match the assignments below;
			// Remarks is bound as VarChar without a length.
			SqlParameter[] parameters = {
					new SqlParameter("@StructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@StructureName", SqlDbType.VarChar,50),
					new SqlParameter("@Established", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@History", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.StructureNo;
			parameters[1].Value = model.OrganizationalStructureNo;
			parameters[2].Value = model.StructureName;
			parameters[3].Value = model.Established;
			parameters[4].Value = model.EndTime;
			parameters[5].Value = model.History;
			parameters[6].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_Structure model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Os_Structure set ");
			// All non-key columns are overwritten from the model; StructureNo only locates the
			// row.
			strSql.Append("OrganizationalStructureNo=@OrganizationalStructureNo,");
			strSql.Append("StructureName=@StructureName,");
			strSql.Append("Established=@Established,");
			strSql.Append("EndTime=@EndTime,");
			strSql.Append("History=@History,");
			strSql.Append("Remarks=@Remarks");
			strSql.Append(" where StructureNo=@StructureNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@OrganizationalStructureNo", SqlDbType.VarChar,50),
					new SqlParameter("@StructureName", SqlDbType.VarChar,50),
					new SqlParameter("@Established", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@History", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.StructureNo;
			parameters[1].Value = model.OrganizationalStructureNo;
			parameters[2].Value = model.StructureName;
			parameters[3].Value = model.Established;
			parameters[4].Value = model.EndTime;
			parameters[5].Value = model.History;
			parameters[6].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string StructureNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Os_Structure ");
			strSql.Append(" where StructureNo=@StructureNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = StructureNo;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_Structure GetModel(string StructureNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the read to a single row, and only the first row is mapped.
			strSql.Append("select  top 1 StructureNo,OrganizationalStructureNo,StructureName,Established,EndTime,History,Remarks from Os_Structure ");
			strSql.Append(" where StructureNo=@StructureNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@StructureNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = StructureNo;

			ZendaVio.SRMP_BLL.Model.Os_Structure model=new ZendaVio.SRMP_BLL.Model.Os_Structure();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.StructureNo=ds.Tables[0].Rows[0]["StructureNo"].ToString();
				model.OrganizationalStructureNo=ds.Tables[0].Rows[0]["OrganizationalStructureNo"].ToString();
				model.StructureName=ds.Tables[0].Rows[0]["StructureName"].ToString();
				// DBNull becomes an empty string, so only a stored date is parsed; otherwise the
				// model keeps its default for that property.
				if(ds.Tables[0].Rows[0]["Established"].ToString()!="")
				{
					model.Established=DateTime.Parse(ds.Tables[0].Rows[0]["Established"].ToString());
				}
				if(ds.Tables[0].Rows[0]["EndTime"].ToString()!="")
				{
					model.EndTime=DateTime.Parse(ds.Tables[0].Rows[0]["EndTime"].ToString());
				}
				model.History=ds.Tables[0].Rows[0]["History"].ToString();
				model.Remarks=ds.Tables[0].Rows[0]["Remarks"].ToString();
				return model;
			}
			else
			{
				// No match returns null, which GetModelByCache in the business layer checks before
				// caching.
				return null;
			}
		}

        /// <summary>
        /// Lists structures whose organizational structure has Administrator equal to '是', and
        /// returns that flag too. strWhere is appended right after the fixed condition with no
        /// separator, so a non-empty filter must start with its own ' and ...'; an empty string
        /// adds nothing.
        /// </summary>
        public DataSet GetList1(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select StructureNo,Structure.OrganizationalStructureNo,StructureName,Established,EndTime,History,OrganizationalStructure.Administrator");

            // A filter must use the aliases Structure and OrganizationalStructure for columns
            // found in both tables, such as OrganizationalStructureNo.
            strSql.Append(" FROM Os_Structure Structure INNER JOIN Os_OrganizationalStructure OrganizationalStructure ON Structure.OrganizationalStructureNo=OrganizationalStructure.OrganizationalStructureNo");
            strSql.Append(" where OrganizationalStructure.Administrator='是'" + strWhere);
            return DbHelperSQL.Query(strSql.ToString());
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select StructureNo,OrganizationalStructureNo,StructureName,Established,EndTime,History,Remarks ");
			strSql.Append(" FROM Os_Structure ");
			// Trim is called on strWhere, so null is not accepted; blank text returns every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        #region jw自定义方法

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetReuslt(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select T3.StructureTeacherId,T3.TeachersNo as TeacherNo,T3.Eo_UserName as TeacherName,T3.Position as Position,T3.Eo_UserState as TeacherState,");
            // T3 is Os_StructureTeacher joined to Os_User on TeachersNo=Eo_UserLog, and filters
            // refer to T3 and T4 columns, such as T4.StructureNo. Style 23 renders dates as
            // yyyy-mm-dd text, so AddTime and LeaveTime reach callers as strings.
            strSql.Append("T3.Eo_UserWeave as TeacherWeave,CONVERT(varchar(100), T3.AddTime, 23) as AddTime,CONVERT(varchar(100),T3.LeaveTime, 23) as LeaveTime,T3.History,T3.Eo_UserRemarks,T4.StructureName,T4.OrganizationalStructureNo from (select * from Os_StructureTeacher T1 ");
            strSql.Append("inner join Os_User T2 on T1.TeachersNo=T2.Eo_UserLog)T3 inner join Os_Structure T4 on T3.StructureNo=T4.StructureNo");
            // The filter is not trimmed here, so only the exact empty string leaves out the where
            // clause.
            if (strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetReusltStructure(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Adds the organizational structure name to each structure; rows with no matching
            // Os_OrganizationalStructure are dropped by the inner join. Filters refer to T1 and
            // T2.
            strSql.Append("select  T1.StructureNo,T1.StructureName, CONVERT(varchar(100),T1.Established, 23) as Established,CONVERT(varchar(100),T1.EndTime, 23) as EndTime,T1.History,T1.Remarks,T2.organizationalStructureName from Os_Structure T1 inner join Os_OrganizationalStructure T2 on T1.OrganizationalStructureNo=T2.OrganizationalStructureNo");
            if (strWhere != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获得查审机构数据
        /// </summary>
        public DataSet GetShenStructure(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Os_Structure.StructureName ");
            strSql.Append(" from Os_Structure INNER JOIN Os_OrganizationalStructure ON Os_Structure.OrganizationalStructureNo=Os_OrganizationalStructure.OrganizationalStructureNo");
            // The fixed administrator test comes first, so a caller's filter is joined with and
            // and can only narrow this set.
            strSql.Append(" where Os_OrganizationalStructure.Administrator='是' ");
            if (strWhere != "")
            {
                strSql.Append(" and " + strWhere);
            }

            return DbHelperSQL.Query(strSql.ToString());
        }
		/// <summary>
        /// 创建自动编号
        /// </summary>
        public string CreateId()
        {
            string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // The LIKE prefix limits MAX to numbers created today; the prefix contains only
            // digits.
            string sSql = "SELECT MAX(StructureNo) FROM Os_Structure WHERE StructureNo LIKE '" + id + "%'";
              
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sSql.ToString());
            string num = "0000";
            if (dr.Read())
            {
                    
                // The counter is the four characters after the date; a NULL from MAX, meaning no
                // number exists yet today, starts it at 0000.
                num = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8, 4);
            }
            int n = 1;
            n = int.Parse(num) + 1;
             
            // Example: if the highest existing number ends in 0009, n is 10 and the new number
            // ends in 0010.
            id = id + string.Format("{0:0000}", n);
            return id;

        }
        #endregion
		#endregion  BasicMethod
	}
}
