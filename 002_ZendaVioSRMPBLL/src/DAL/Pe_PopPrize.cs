/*
 * Data access for Pe_PopPrize rows through DbHelperSQL. It offers single-row create, read, update
 * and delete by PrizeId with bound parameters. Several report queries join the table to users,
 * organisational structure, extend records and prize types. A batch insert runs on its own
 * connection and transaction. The list and report methods append a condition from the caller after
 * their joins, so the condition can use the aliases each query defines. CreateId issues
 * date-prefixed PrizeIds, and CreateExcelId builds timestamped names.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
namespace ZendaVio.SRMP_BLL.DAL
{
	/// <summary>
	/// 数据访问类:Pe_PopPrize
	/// </summary>
	public class Pe_PopPrize
	{
		public Pe_PopPrize()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PrizeId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Pe_PopPrize");
			strSql.Append(" where PrizeId=@PrizeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeId", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeId;

			// The helper runs count(1) with the bound PrizeId and reports whether any row matched.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_PopPrize model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Pe_PopPrize(");
			// Seven columns are written in the same order as the parameter array below. The
			// indexes 0 to 6 must stay aligned with that order.
			strSql.Append("PrizeId,TeacherId,BoonDepartmentId,PrizeExtendId,Money,SpecialPeople,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@PrizeId,@TeacherId,@BoonDepartmentId,@PrizeExtendId,@Money,@SpecialPeople,@Remarks)");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeId", SqlDbType.VarChar,50),
					new SqlParameter("@TeacherId", SqlDbType.VarChar,50),
					new SqlParameter("@BoonDepartmentId", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50),
					new SqlParameter("@Money", SqlDbType.Float,8),
					new SqlParameter("@SpecialPeople", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.PrizeId;
			parameters[1].Value = model.TeacherId;
			parameters[2].Value = model.BoonDepartmentId;
			parameters[3].Value = model.PrizeExtendId;
			parameters[4].Value = model.Money;
			parameters[5].Value = model.SpecialPeople;
			parameters[6].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_PopPrize model)
		{
			StringBuilder strSql=new StringBuilder();
			// Every column except PrizeId is overwritten from the model. PrizeId is bound at index
			// 0 and used only in the where clause.
			strSql.Append("update Pe_PopPrize set ");
			strSql.Append("TeacherId=@TeacherId,");
			strSql.Append("BoonDepartmentId=@BoonDepartmentId,");
			strSql.Append("PrizeExtendId=@PrizeExtendId,");
			strSql.Append("Money=@Money,");
			strSql.Append("SpecialPeople=@SpecialPeople,");
			strSql.Append("Remarks=@Remarks");
			strSql.Append(" where PrizeId=@PrizeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeId", SqlDbType.VarChar,50),
					new SqlParameter("@TeacherId", SqlDbType.VarChar,50),
					new SqlParameter("@BoonDepartmentId", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50),
					new SqlParameter("@Money", SqlDbType.Float,8),
					new SqlParameter("@SpecialPeople", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.PrizeId;
			parameters[1].Value = model.TeacherId;
			parameters[2].Value = model.BoonDepartmentId;
			parameters[3].Value = model.PrizeExtendId;
			parameters[4].Value = model.Money;
			parameters[5].Value = model.SpecialPeople;
			parameters[6].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string PrizeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Deletes the row with this PrizeId. An unknown id affects no rows.
			strSql.Append("delete Pe_PopPrize ");
			strSql.Append(" where PrizeId=@PrizeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeId", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PopPrize GetModel(string PrizeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 returns at most one row for the id.
			strSql.Append("select  top 1 PrizeId,TeacherId,BoonDepartmentId,PrizeExtendId,Money,SpecialPeople,Remarks from Pe_PopPrize ");
			strSql.Append(" where PrizeId=@PrizeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeId", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeId;

			ZendaVio.SRMP_BLL.Model.Pe_PopPrize model=new ZendaVio.SRMP_BLL.Model.Pe_PopPrize();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.PrizeId=ds.Tables[0].Rows[0]["PrizeId"].ToString();
				model.TeacherId=ds.Tables[0].Rows[0]["TeacherId"].ToString();
				model.BoonDepartmentId=ds.Tables[0].Rows[0]["BoonDepartmentId"].ToString();
				model.PrizeExtendId=ds.Tables[0].Rows[0]["PrizeExtendId"].ToString();
				// NULL Money arrives as an empty string, which is skipped so that decimal.Parse
				// only receives text.
				if(ds.Tables[0].Rows[0]["Money"].ToString()!="")
				{
					model.Money=decimal.Parse(ds.Tables[0].Rows[0]["Money"].ToString());
				}
				model.SpecialPeople=ds.Tables[0].Rows[0]["SpecialPeople"].ToString();
				model.Remarks=ds.Tables[0].Rows[0]["Remarks"].ToString();
				return model;
			}
			else
			{
				// No row for the id gives null, so callers must check for it.
				return null;
			}
		}

        #region 查询报表列表
        /// <summary>
        /// One row per prize line, with the user name from Os_User and a structure name. The left
        /// join keeps prize lines whose teacher has no matching structure; for those, StructureName
        /// is NULL.
        /// </summary>
        public DataSet GetList1(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Pe_PopPrize.PrizeExtendId,Pe_PopPrize.TeacherId,Eo_User.Eo_UserName,StructureTeacher.StructureName,Pe_PopPrize.Money FROM");
            // Os_User is aliased Eo_User and matched on Eo_UserLog. The inner join drops prize
            // lines whose TeacherId has no user.
            strSql.Append("(Pe_PopPrize INNER JOIN Os_User Eo_User");
            strSql.Append("  ON Pe_PopPrize.TeacherId=Eo_User.Eo_UserLog) left JOIN");
            strSql.Append("(select Structure.*,OrganizationalStructure.OrganizationalStructureName,OrganizationalStructure.Administrator from");
            strSql.Append("(select StructureTeacher.TeachersNo,Structure.StructureName,Structure.OrganizationalStructureNo ");

            // The derived table StructureTeacher keeps only teacher-structure links with the fixed
            // History value. It then keeps only organisational structures with the fixed
            // Administrator value, and exposes TeachersNo and StructureName.
            strSql.Append(" from Os_StructureTeacher StructureTeacher inner JOIN Os_Structure Structure ON StructureTeacher.StructureNo=Structure.StructureNo where StructureTeacher.History='否' )Structure ");
            strSql.Append("inner JOIN Os_OrganizationalStructure ");
            strSql.Append("OrganizationalStructure ON Structure.OrganizationalStructureNo=OrganizationalStructure.OrganizationalStructureNo where OrganizationalStructure.Administrator='是')StructureTeacher "); 
            strSql.Append("ON Pe_PopPrize.TeacherId=StructureTeacher.TeachersNo  ");
            if (strWhere.Trim() != "")
            {
                // The caller's condition is applied after all joins, so it can refer to
                // Pe_PopPrize, Eo_User or StructureTeacher columns.
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        //查询调资的报表信息
        public DataSet GetPopExtendReports(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Pe_PopPrize.ExtendMonth,Pe_PopPrize.TeacherId,Pe_PopPrize.Money,Eo_User.Eo_UserName,StructureTeacher.StructureName FROM(");
            // The inner aggregate sums Money per ExtendMonth and TeacherId across all extend
            // records. For example, one teacher with lines of 100 and 50 in the same month becomes
            // a single row of 150.
            strSql.Append("(select T1.ExtendMonth,T2.TeacherId,sum(T2.Money)as Money from Pe_AllPrizeExtend T1 inner join Pe_PopPrize T2 on T1.PrizeExtendId=T2.PrizeExtendId  ");
            // The aggregate is aliased Pe_PopPrize, so the outer select and any caller condition
            // read the summed rows, not the base table.
            strSql.Append("Group by T1.ExtendMonth,T2.TeacherId )Pe_PopPrize INNER JOIN Os_User Eo_User  ON Pe_PopPrize.TeacherId=Eo_User.Eo_UserLog) ");

            strSql.Append("left JOIN(select Structure.*,OrganizationalStructure.OrganizationalStructureName,OrganizationalStructure.Administrator from");
            strSql.Append("(select StructureTeacher.TeachersNo,Structure.StructureName,Structure.OrganizationalStructureNo ");
            strSql.Append(" from Os_StructureTeacher StructureTeacher inner JOIN Os_Structure Structure ON StructureTeacher.StructureNo=Structure.StructureNo where StructureTeacher.History='否' )Structure ");
            strSql.Append("inner JOIN Os_OrganizationalStructure ");

            strSql.Append("OrganizationalStructure ON Structure.OrganizationalStructureNo=OrganizationalStructure.OrganizationalStructureNo where OrganizationalStructure.Administrator='是')StructureTeacher "); 
            strSql.Append("ON Pe_PopPrize.TeacherId=StructureTeacher.TeachersNo  ");

            if (strWhere.Trim() != "")
            {
                // The filter applies after grouping, so conditions on Money compare monthly
                // totals.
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
			strSql.Append("select PrizeId,TeacherId,BoonDepartmentId,PrizeExtendId,Money,SpecialPeople,Remarks ");
			strSql.Append(" FROM Pe_PopPrize ");
			// Whitespace-only filters count as empty and return every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 查询发放的奖励明细
        /// </summary>
        public DataSet GetPrizeRuselt(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // Inner joins keep only prize lines that have both an extend record and a matching
            // prize type. The month and card type come from Pe_AllPrizeExtend.
            strSql.Append("select T1.PrizeTypeId,T1.ExtendMonth,T2.Money,T3.PrizeName,T1.CardTypeId From Pe_AllPrizeExtend T1 INNER JOIN Pe_PopPrize T2  on T1.PrizeExtendId =T2.PrizeExtendId INNER JOIN Pe_PrizeType T3 on T1.PrizeTypeId = T3.PrizeNo");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// The first parameter is a condition fragment placed after " where ". The second is
        /// appended with no separator, so it must supply its own leading space and keyword, such as
        /// " order by ...", or its own where clause when the first is empty.
        /// </summary>
        public DataSet GetResult(string PrizeId, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select T1.PrizeId,T1.TeacherId,Eo_UserName,T1.BoonDepartmentId,T1.PrizeExtendId,T1.Money,T1.SpecialPeople,T1.Remarks ");
            // The left join keeps prize lines with no matching user, and Eo_UserName is NULL for
            // them.
            strSql.Append("from Pe_PopPrize T1 left join Os_User Tdp on ");
            strSql.Append("T1.TeacherId=Tdp.Eo_UserLog ");
           
            if (PrizeId.Trim() != "")
            {
                strSql.Append(" where " + PrizeId);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        #endregion
        public string Services(string[] TeacherId, string[] Money, string[] PrizeId, string PrizeExtendId, string SpecialPeople, object BoonDepartmentId, int k)
        {
            
            // This method opens its own connection instead of using DbHelperSQL, so that every
            // insert runs on one ReadCommitted transaction.
            string connectionString = Maticsoft.DBUtility.DbHelperSQL.connectionString;
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();
            SqlCommand command = connection.CreateCommand();
            SqlTransaction transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted);
            command.Connection = connection;
            command.Transaction = transaction;
            try
            {
                // Inserts k rows. Each array must hold at least k elements. An index past the end
                // throws inside the try block and rolls back every row inserted so far. When k is
                // 0 nothing is inserted, the empty transaction commits, and "1" is returned.
                for (int i = 0; i < k; i++)
                {
                    command.CommandText = "insert into Pe_PopPrize(PrizeId,TeacherId,BoonDepartmentId,PrizeExtendId,Money,SpecialPeople) values (@PrizeId,@TeacherId,@BoonDepartmentId,@PrizeExtendId,@Money,@SpecialPeople)";
                    // The command is reused on each pass, so parameters are cleared first.
                    // Otherwise AddWithValue would add a second set with the same names.
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@PrizeId", PrizeId[i] ?? "");
                    command.Parameters.AddWithValue("@TeacherId", TeacherId[i] ?? "");
                    // Every row shares one BoonDepartmentId, PrizeExtendId and SpecialPeople.
                    // Convert.ToString turns a null object into an empty string. Remarks is not
                    // written.
                    command.Parameters.AddWithValue("@BoonDepartmentId", Convert.ToString(BoonDepartmentId));
                    command.Parameters.AddWithValue("@PrizeExtendId", PrizeExtendId ?? "");
                    // Money is sent as text, and the server converts it to the column type. A
                    // value that fails to convert makes the whole batch roll back.
                    command.Parameters.AddWithValue("@Money", Money[i] ?? "");
                    command.Parameters.AddWithValue("@SpecialPeople", SpecialPeople ?? "");
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
                return "1";
            }
            catch (Exception)
            {
                transaction.Rollback();
                // Any failure inside the loop or the commit is reported only as "0". The exception
                // is swallowed. Errors from Open or BeginTransaction occur before the try block
                // and reach the caller instead.
                return "0";
            }
            finally
            {
                // The connection is closed on success and on failure.
                connection.Close();
            }
        }

        #region  ExtensionMethod
        /// <summary>
        /// 创建ID
        /// </summary>
        public string CreateId()
        {
            // Ids are yyyyMMdd followed by a four-digit sequence for the day. The LIKE prefix
            // limits MAX to today's ids.
            string strID = string.Format("{0:yyyyMMdd}", System.DateTime.Now); 
            string strSqlID = "SELECT MAX(PrizeId) FROM Pe_PopPrize WHERE PrizeId LIKE '" + strID + "%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(strSqlID.ToString());
                
            string maxid = "0000";
            if(dr.Read())
            {
                // When today's highest PrizeId ends "0012", the slice parses to 12 and the new id
                // ends "0013". NULL, when no rows exist for today, starts the day at "0001".
                maxid = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8,4);
                    
            }
            int j = 1; 
            j = int.Parse(maxid) + 1;
            strID = strID + string.Format("{0:0000}", j);                 
            return strID;
        }

        //创建Execel文件
        public string CreateExcelId(int i)
        {
            // The format gives sixteen digits: the date, hh on the 12-hour clock, minutes, seconds
            // and hundredths of a second.
            string ExcelID = System.DateTime.Now.ToString("yyyyMMddhhmmssff"); //当前日期时间字符串
            // i is appended without padding. With i = 3 the name gets one more digit, and with i =
            // 12 it gets two.
            ExcelID = ExcelID + i;
            return ExcelID;
        }
        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
