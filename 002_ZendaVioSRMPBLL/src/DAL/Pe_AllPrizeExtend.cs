/*
 * Reads and writes rows of the Pe_AllPrizeExtend table through the DbHelperSQL helper, keyed by
 * the string PrizeExtendId. Exists, Add, Update, Delete and GetModel are single-row operations
 * that bind values as parameters and map the table's ten columns to and from the Model entity of
 * the same name. The list, detail and export queries join the table to card types, prize types,
 * structures, users and per-department or per-teacher prize rows. Most of them take caller-built
 * condition text that is appended as raw SQL. CreateId builds a new key of the stored form from
 * the current date and the highest stored key with that date prefix.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ZendaVio.SRMP_BLL.Model;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Pe_AllPrizeExtend
	/// </summary>
	public partial class Pe_AllPrizeExtend
	{
		public Pe_AllPrizeExtend()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PrizeExtendId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Pe_AllPrizeExtend");
			strSql.Append(" where PrizeExtendId=@PrizeExtendId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50)			};
			// The key is bound as a varchar(50) parameter, so its value is never spliced into the
			// SQL text.
			parameters[0].Value = PrizeExtendId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Pe_AllPrizeExtend(");
			strSql.Append("PrizeExtendId,ExtendMonth,AccountTime,PrizeTypeId,CardTypeId,AllMoney,Weave,AuditingState,Remarks,DepartmentCheck)");
			strSql.Append(" values (");
			strSql.Append("@PrizeExtendId,@ExtendMonth,@AccountTime,@PrizeTypeId,@CardTypeId,@AllMoney,@Weave,@AuditingState,@Remarks,@DepartmentCheck)");
			// Parameters are matched to placeholders by name, so this array only has to line up
			// with the index assignments below, not with the column list.
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50),
					new SqlParameter("@ExtendMonth", SqlDbType.VarChar,50),
					new SqlParameter("@AccountTime", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeTypeId", SqlDbType.VarChar,50),
					new SqlParameter("@CardTypeId", SqlDbType.VarChar,50),
					new SqlParameter("@AllMoney", SqlDbType.Float,8),
					new SqlParameter("@Weave", SqlDbType.VarChar,50),
					new SqlParameter("@AuditingState", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar),
					new SqlParameter("@DepartmentCheck", SqlDbType.VarChar,50)};
			// Each property is assigned as is. A null reference leaves Value null, which ADO.NET
			// treats as a parameter that was not supplied rather than as SQL NULL, unlike the
			// DBNull mapping in ExportResult.
			parameters[0].Value = model.PrizeExtendId;
			parameters[1].Value = model.ExtendMonth;
			parameters[2].Value = model.AccountTime;
			parameters[3].Value = model.PrizeTypeId;
			parameters[4].Value = model.CardTypeId;
			// AllMoney is sent as an 8-byte SQL float, while GetModel reads it back through
			// decimal.Parse.
			parameters[5].Value = model.AllMoney;
			parameters[6].Value = model.Weave;
			parameters[7].Value = model.AuditingState;
			parameters[8].Value = model.Remarks;
			parameters[9].Value = model.DepartmentCheck;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend model)
		{
			// Overwrites all nine non-key columns of rows whose PrizeExtendId equals
			// model.PrizeExtendId. A key with no row updates nothing, and this method does not
			// report that.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Pe_AllPrizeExtend set ");
			strSql.Append("ExtendMonth=@ExtendMonth,");
			strSql.Append("AccountTime=@AccountTime,");
			strSql.Append("PrizeTypeId=@PrizeTypeId,");
			strSql.Append("CardTypeId=@CardTypeId,");
			strSql.Append("AllMoney=@AllMoney,");
			strSql.Append("Weave=@Weave,");
			strSql.Append("AuditingState=@AuditingState,");
			strSql.Append("Remarks=@Remarks,");
			strSql.Append("DepartmentCheck=@DepartmentCheck");
			strSql.Append(" where PrizeExtendId=@PrizeExtendId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50),
					new SqlParameter("@ExtendMonth", SqlDbType.VarChar,50),
					new SqlParameter("@AccountTime", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeTypeId", SqlDbType.VarChar,50),
					new SqlParameter("@CardTypeId", SqlDbType.VarChar,50),
					new SqlParameter("@AllMoney", SqlDbType.Float,8),
					new SqlParameter("@Weave", SqlDbType.VarChar,50),
					new SqlParameter("@AuditingState", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar),
					new SqlParameter("@DepartmentCheck", SqlDbType.VarChar,50)};
			// The key goes in slot 0 although it appears last in the SQL, which works because
			// binding is by name.
			parameters[0].Value = model.PrizeExtendId;
			parameters[1].Value = model.ExtendMonth;
			parameters[2].Value = model.AccountTime;
			parameters[3].Value = model.PrizeTypeId;
			parameters[4].Value = model.CardTypeId;
			parameters[5].Value = model.AllMoney;
			parameters[6].Value = model.Weave;
			parameters[7].Value = model.AuditingState;
			parameters[8].Value = model.Remarks;
			parameters[9].Value = model.DepartmentCheck;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string PrizeExtendId)
		{
			
			// Removes rows whose PrizeExtendId equals the argument; an unknown key deletes nothing
			// and raises no error here.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Pe_AllPrizeExtend ");
			strSql.Append(" where PrizeExtendId=@PrizeExtendId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeExtendId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend GetModel(string PrizeExtendId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the result to a single row, so Rows[0] is the only candidate read
			// below.
			strSql.Append("select  top 1 PrizeExtendId,ExtendMonth,AccountTime,PrizeTypeId,CardTypeId,AllMoney,Weave,AuditingState,Remarks,DepartmentCheck from Pe_AllPrizeExtend ");
			strSql.Append(" where PrizeExtendId=@PrizeExtendId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeExtendId;

			// The entity is created before the query but is returned only when a row exists; with
			// no match the method returns null, so callers must check.
			ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend model=new ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Text columns go through ToString, so NULL values arrive as empty strings rather
				// than null.
				model.PrizeExtendId=ds.Tables[0].Rows[0]["PrizeExtendId"].ToString();
				model.ExtendMonth=ds.Tables[0].Rows[0]["ExtendMonth"].ToString();
				model.AccountTime=ds.Tables[0].Rows[0]["AccountTime"].ToString();
				model.PrizeTypeId=ds.Tables[0].Rows[0]["PrizeTypeId"].ToString();
				model.CardTypeId=ds.Tables[0].Rows[0]["CardTypeId"].ToString();
				// A NULL AllMoney comes back as DBNull, whose ToString is empty, so the parse is
				// skipped and the property keeps its default.
				if(ds.Tables[0].Rows[0]["AllMoney"].ToString()!="")
				{
					model.AllMoney=decimal.Parse(ds.Tables[0].Rows[0]["AllMoney"].ToString());
				}
				model.Weave=ds.Tables[0].Rows[0]["Weave"].ToString();
				model.AuditingState=ds.Tables[0].Rows[0]["AuditingState"].ToString();
				model.Remarks=ds.Tables[0].Rows[0]["Remarks"].ToString();
				model.DepartmentCheck = ds.Tables[0].Rows[0]["DepartmentCheck"].ToString();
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
        public DataSet GetList1(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner joins add TypeName, PrizeName and PrizeNo, and they drop rows whose
            // CardTypeId or PrizeTypeId has no match. DepartmentCheck is not selected here.
            strSql.Append("select PrizeExtendId,ExtendMonth,AccountTime,PrizeTypeId,CardTypeId,AllMoney,Weave,Pe_AllPrizeExtend.Remarks,AuditingState,TypeName,PrizeName,PrizeNo");
            strSql.Append(" FROM (Pe_AllPrizeExtend INNER JOIN Pe_CardType on Pe_AllPrizeExtend.CardTypeId=Pe_CardType.TypeNo)INNER JOIN Pe_PrizeType on Pe_AllPrizeExtend.PrizeTypeId=Pe_PrizeType.PrizeNo");
            // A blank strWhere returns every joined row; a non-blank one is appended after ' where
            // ' as raw SQL, and a null one throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Selects the same ten columns that GetModel maps, from the table alone, so the result
			// carries no joined names.
			strSql.Append("select PrizeExtendId,ExtendMonth,AccountTime,PrizeTypeId,CardTypeId,AllMoney,Weave,AuditingState,Remarks,DepartmentCheck ");
			strSql.Append(" FROM Pe_AllPrizeExtend ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        

		/// <summary>
		/// 获得查询结果
		/// </summary>
		public DataSet GetResult(string PrizeExtendId,string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select T1.PrizeExtendId,T1.PrizeTypeId,PrizeName,T1.CardTypeId,TypeName,T1.AllMoney,T1.ExtendMonth,T1.AccountTime,T1.Weave,T1.AuditingState,T1.Remarks ");
			strSql.Append("from Pe_AllPrizeExtend T1 inner join Pe_PrizeType Tdp on ");
			strSql.Append("T1.PrizeTypeId=Tdp.PrizeNo inner join Pe_CardType TTC on T1.CardTypeId=TTC.TypeNo ");
			// Despite its name, PrizeExtendId here is a condition fragment, not a key: it becomes
			// the first where clause verbatim.
			if(PrizeExtendId.Trim()!="")
			{
				strSql.Append(" where "+PrizeExtendId);
			}
			if(strWhere.Trim()!="")
			{
				// The connector depends on the first fragment. With PrizeExtendId blank and
				// strWhere 'X' the SQL ends ' where X'; with both given as 'P' and 'X' it ends '
				// where P and X'.
				strSql.Append((PrizeExtendId.Trim()!="" ? " and " : " where ")+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得建立记录
		/// </summary>
		public DataSet GetBuildRecord()
		{
			StringBuilder strSql=new StringBuilder();
			// Lists the number and name of each structure whose organizational structure has
			// Administrator = '是' and whose own History is '否'; it takes no input.
			strSql.Append("select Tdp.StructureNo,Tdp.StructureName ");
			strSql.Append("from Os_OrganizationalStructure T1 inner join Os_Structure Tdp on ");
			strSql.Append("T1.OrganizationalStructureNo=Tdp.OrganizationalStructureNo where Administrator = '是' and Tdp.History = '否' ");
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得详细信息
		/// </summary>
		public DataSet GetDetail(string PrizeExtendId)
		{
			StringBuilder strSql = new StringBuilder();
			// Reads department-level rows from Pe_DepartmentPeizeExtend along with each
			// department's structure name.
			strSql.Append("select T1.DepartmentExtendId,T1.DepartmentId,Tdp.StructureName,T1.AllMoney,T1.AuditingState,T1.AuditingTime ");
			strSql.Append("from Pe_DepartmentPeizeExtend T1 inner join Os_Structure Tdp on ");
			strSql.Append("T1.DepartmentId=Tdp.StructureNo ");
			// As in GetResult, the argument is appended as a whole where condition, and a blank
			// one returns every department row.
			if (PrizeExtendId.Trim() != "")
			{
				strSql.Append(" where " + PrizeExtendId);
			}

			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得详细信息-查询用
		/// </summary>
		public DataSet GetD_Detail(string PrizeExtendId, string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			// Produces one row per Pe_PopPrize entry, joined to the teacher's user name and to
			// each current structure under an organizational structure with Administrator '是'; a
			// teacher in several such structures yields several rows.
			strSql.Append("select T1.TeacherId,T1.Money,Tdp.Eo_UserName,Tdc.StructureNo, Tdd.StructureName ");
			strSql.Append("from Pe_PopPrize T1 inner join Os_User Tdp on ");
			strSql.Append("T1.TeacherId=Tdp.Eo_UserLog inner join Os_StructureTeacher Tdc on ");
			strSql.Append("T1.TeacherId=Tdc.TeachersNo inner join Os_Structure Tdd on Tdc.StructureNo = Tdd.StructureNo ");
			strSql.Append("inner join Os_OrganizationalStructure Tde on Tdd.OrganizationalStructureNo = Tde.OrganizationalStructureNo ");
			// The fixed where already holds two conditions, so ' and ' is added when either
			// argument is non-blank. The trimmed strings are concatenated for the test, so '' plus
			// 'X' counts as non-empty.
			strSql.Append("where Tde.Administrator = '是' and Tdc.history='否'" + (PrizeExtendId.Trim() + strWhere.Trim() != "" ? " and " : ""));
			// The two fragments are appended back to back with nothing between them, so when both
			// are given the second must begin with its own connector.
			if (PrizeExtendId.Trim() != "")
			{
				strSql.Append(PrizeExtendId);
			}
			if (strWhere.Trim() != "")
			{
				strSql.Append(strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得详细信息-更新用
		/// </summary>
		public DataSet GetPrizeExtendId(string PrizeExtendId)
		{
			StringBuilder strSql = new StringBuilder();
			// Returns PrizeExtendId once per Pe_PopPrize row linked through BoonDepartmentId, so
			// the same id can repeat; the argument is again a raw where condition.
			strSql.Append("select T1.PrizeExtendId ");
			strSql.Append("from Pe_DepartmentPeizeExtend T1 inner join Pe_PopPrize Tdp on ");
			strSql.Append("T1.DepartmentExtendId = Tdp.BoonDepartmentId ");
			if (PrizeExtendId.Trim() != "")
			{
				strSql.Append(" where " + PrizeExtendId);
			}

			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 结果导出
		/// </summary>
		public DataSet ExportResult(string PrizeExtendId)
		{
			StringBuilder strSql=new StringBuilder();
			// For one prize extension, this builds a row for each teacher who holds a card of the
			// extension's card type with State '是' and who also has a Pe_PopPrize row for that
			// extension. Each row carries name, card number, money, state and weave.
			strSql.Append("select T1.TeachersNo,T1.Eo_UserName,T1.CardNo,T1.Money,T2.DepartmentName,T1.Eo_UserState,T1.Eo_UserWeave from(select T1.TeachersNo,Tu.Eo_UserName,Tu.Money,T1.CardNo,T1.ExtendMonth,T1.TypeName,CardTypeId,T1.PrizeName,PrizeTypeId,Tu.Eo_UserState,Tu.Eo_UserWeave from ");
			strSql.Append("(select T1.CardNo,T1.TeachersNo,Tdp.* from (select * from  Pe_PrizeCard where Pe_PrizeCard.State='是' )T1 inner join ");
			strSql.Append("(select T1.PrizeExtendId,T1.ExtendMonth,T1.PrizeTypeId,T1.CardTypeId,T1.TypeName,Pe_PrizeType.PrizeName from(select Pe_AllPrizeExtend.*,Pe_CardType.TypeName from Pe_AllPrizeExtend inner join Pe_CardType on Pe_AllPrizeExtend.CardTypeId=Pe_CardType.TypeNo) T1 inner join Pe_PrizeType on T1.PrizeTypeId=Pe_PrizeType.PrizeNo) Tdp on T1.TypeNo=Tdp.CardTypeId )T1 inner join (select Os_User.Eo_UserLog,Os_User.Eo_UserName,Os_User.Eo_UserState,Os_User.Eo_UserWeave,Pe_PopPrize.Money,Pe_PopPrize.PrizeExtendId from Os_User inner join Pe_PopPrize on Os_User.Eo_UserLog=Pe_PopPrize.TeacherId)TU on T1.PrizeExtendId=Tu.PrizeExtendId and T1.TeachersNo=Tu.Eo_UserLog where T1.PrizeExtendId=@PrizeExtendId)T1 left join (select T3.TeachersNo,T3.StructureNo as DepartmentId,T3.StructureName as ");
			// The outer left join attaches the teacher's current (History '否') department under an
			// organizational structure with Administrator '是'. Teachers without one still appear
			// with a NULL DepartmentName, and teachers in several appear once per department.
			strSql.Append("DepartmentName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='是')T2 on  T1.TeachersNo=T2.TeachersNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50)			};
			// A null argument is sent as DBNull, so the inner equality test matches no rows
			// instead of failing on an unsupplied parameter.
			parameters[0].Value = (object)PrizeExtendId ?? DBNull.Value;
			return DbHelperSQL.Query(strSql.ToString(),parameters);
		}
        #region 编号
        //编号
        public string CreateId()
        {
            // The prefix is the current local date as eight digits in yyyyMMdd form.
            string id = string.Format("{0:yyyyMMdd}", System.DateTime.Now);
            // The prefix holds digits only, so it is concatenated straight into the LIKE pattern.
            // MAX then picks the highest key with that prefix by string comparison.
            string sql = "SELECT MAX(PrizeExtendId) FROM Pe_AllPrizeExtend WHERE PrizeExtendId LIKE '" + id + "%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());

            string max = "0000";
            // An aggregate MAX always returns one row. When no key matches, that row holds NULL,
            // so max stays '0000' and the first id of the day ends in 0001; the using declaration
            // disposes the reader when the method returns.
            if (dr.Read())
            {

                // Characters 8 to 11 follow the date prefix: a stored max ending in 0041 gives n =
                // 42. A key shorter than 12 characters makes Substring throw, and non-digit
                // characters make int.Parse throw.
                max = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8, 4);


            }
            int n = 1;
            n = int.Parse(max) + 1;

            // The format pads n to four digits, so 42 becomes 0042 and the id is the date prefix
            // followed by 0042.
            id = id + string.Format("{0:0000}", n);
            return id;
        }
        #endregion
		#endregion  BasicMethod
    }
}
