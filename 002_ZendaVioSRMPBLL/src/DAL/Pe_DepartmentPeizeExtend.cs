/*
 * Data access for the Pe_DepartmentPeizeExtend table, where each row links a DepartmentId to a
 * PrizeExtendId with a total amount and an auditing state. Methods that handle a single row use
 * parameterized SQL through DbHelperSQL, keyed by DepartmentExtendId. The list and report queries
 * instead append SQL fragments supplied by the caller: GetResult and GetDetail join prize, card
 * type and user tables, and ExportResult lists teacher amounts from Pe_PopPrize. Add does not
 * generate a key, so callers set DepartmentExtendId first, for example from CreateId, which
 * combines the current date with a four-digit counter.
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
	/// 数据访问类:Pe_DepartmentPeizeExtend
	/// </summary>
	public class Pe_DepartmentPeizeExtend
	{
		public Pe_DepartmentPeizeExtend()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string DepartmentExtendId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Pe_DepartmentPeizeExtend");
			strSql.Append(" where DepartmentExtendId=@DepartmentExtendId ");
			SqlParameter[] parameters = {
					new SqlParameter("@DepartmentExtendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = DepartmentExtendId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Pe_DepartmentPeizeExtend(");
			strSql.Append("DepartmentExtendId,DepartmentId,PrizeExtendId,AllMoney,AuditingState,AuditingTime,Remarks)");
			strSql.Append(" values (");
			strSql.Append("@DepartmentExtendId,@DepartmentId,@PrizeExtendId,@AllMoney,@AuditingState,@AuditingTime,@Remarks)");
			// The array order matches the index assignments below, so adding a column means
			// changing the SQL text, this array and those indexes together.
			SqlParameter[] parameters = {
					new SqlParameter("@DepartmentExtendId", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentId", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50),
					new SqlParameter("@AllMoney", SqlDbType.Float,8),
					new SqlParameter("@AuditingState", SqlDbType.VarChar,50),
					new SqlParameter("@AuditingTime", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
			parameters[0].Value = model.DepartmentExtendId;
			parameters[1].Value = model.DepartmentId;
			parameters[2].Value = model.PrizeExtendId;
			// AllMoney is sent as SqlDbType.Float, while GetModel reads it back through
			// decimal.Parse.
			parameters[3].Value = model.AllMoney;
			parameters[4].Value = model.AuditingState;
			parameters[5].Value = model.AuditingTime;
			parameters[6].Value = model.Remarks;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Pe_DepartmentPeizeExtend set ");
			strSql.Append("DepartmentId=@DepartmentId,");
			strSql.Append("PrizeExtendId=@PrizeExtendId,");
			strSql.Append("AllMoney=@AllMoney,");
			strSql.Append("AuditingState=@AuditingState,");
			strSql.Append("AuditingTime=@AuditingTime,");
			strSql.Append("Remarks=@Remarks");
			strSql.Append(" where DepartmentExtendId=@DepartmentExtendId ");
			// The key parameter comes last here, unlike in Add, because it belongs to the WHERE
			// clause; indexes 0 to 6 below must follow this order.
			SqlParameter[] parameters = {
					new SqlParameter("@DepartmentId", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeExtendId", SqlDbType.VarChar,50),
					new SqlParameter("@AllMoney", SqlDbType.Float,8),
					new SqlParameter("@AuditingState", SqlDbType.VarChar,50),
					new SqlParameter("@AuditingTime", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar),
					new SqlParameter("@DepartmentExtendId", SqlDbType.VarChar,50)};
			parameters[0].Value = model.DepartmentId;
			parameters[1].Value = model.PrizeExtendId;
			parameters[2].Value = model.AllMoney;
			parameters[3].Value = model.AuditingState;
			parameters[4].Value = model.AuditingTime;
			parameters[5].Value = model.Remarks;
			parameters[6].Value = model.DepartmentExtendId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string DepartmentExtendId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Pe_DepartmentPeizeExtend ");
			strSql.Append(" where DepartmentExtendId=@DepartmentExtendId ");
			SqlParameter[] parameters = {
					new SqlParameter("@DepartmentExtendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = DepartmentExtendId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend GetModel(string DepartmentExtendId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 DepartmentExtendId,DepartmentId,PrizeExtendId,AllMoney,AuditingState,AuditingTime,Remarks from Pe_DepartmentPeizeExtend ");
			strSql.Append(" where DepartmentExtendId=@DepartmentExtendId ");
			SqlParameter[] parameters = {
					new SqlParameter("@DepartmentExtendId", SqlDbType.VarChar,50)			};
			parameters[0].Value = DepartmentExtendId;

			// The model is created first but returned only if a row is found; otherwise the caller
			// gets null.
			ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend model=new ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.DepartmentExtendId=ds.Tables[0].Rows[0]["DepartmentExtendId"].ToString();
				model.DepartmentId=ds.Tables[0].Rows[0]["DepartmentId"].ToString();
				model.PrizeExtendId=ds.Tables[0].Rows[0]["PrizeExtendId"].ToString();
				// DBNull converts to "", so a null AllMoney leaves the property at its default
				// instead of failing in decimal.Parse.
				if(ds.Tables[0].Rows[0]["AllMoney"].ToString()!="")
				{
					model.AllMoney=decimal.Parse(ds.Tables[0].Rows[0]["AllMoney"].ToString());
				}
				model.AuditingState=ds.Tables[0].Rows[0]["AuditingState"].ToString();
				model.AuditingTime=ds.Tables[0].Rows[0]["AuditingTime"].ToString();
				model.Remarks=ds.Tables[0].Rows[0]["Remarks"].ToString();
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
			strSql.Append("select DepartmentExtendId,DepartmentId,PrizeExtendId,AllMoney,AuditingState,AuditingTime,Remarks ");
			strSql.Append(" FROM Pe_DepartmentPeizeExtend ");
			// A non-blank strWhere is appended verbatim after " where ", and a null strWhere
			// throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得结果集
		/// </summary>
		public DataSet GetResult(string PrizeExtendId, string strWhere )
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select T1.DepartmentExtendId,T1.DepartmentId,T1.PrizeExtendId,T1.AllMoney,T1.AuditingState,T1.AuditingTime,T1.Remarks, ");
            strSql.Append("TTC.TypeName,TTd.PrizeName,Tdp.ExtendMonth,Tdp.AccountTime,Tdp.Weave ");
            strSql.Append("from Pe_DepartmentPeizeExtend T1 inner join Pe_AllPrizeExtend Tdp on ");
            strSql.Append("T1.PrizeExtendId=Tdp.PrizeExtendId inner join Pe_CardType TTC on Tdp.CardTypeId=TTC.TypeNo ");
            strSql.Append("inner join Pe_PrizeType TTd on Tdp.PrizeTypeId=TTd.PrizeNo ");
			// Despite its name, PrizeExtendId is a condition fragment placed after " where ", for
			// example "T1.PrizeExtendId='X'".
			if(PrizeExtendId.Trim()!="")
			{
				strSql.Append(" where "+PrizeExtendId);
			}
			// strWhere is appended with no separator, so it must start with its own space and
			// keyword, such as " order by T1.AllMoney".
			if(strWhere.Trim()!="")
			{
				strSql.Append(strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}


        /// <summary>
        /// 获得明细
        /// </summary>
        public DataSet GetDetail(string PrizeExtendId, string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select T1.DepartmentExtendId,Tdp.Money,Tdp.TeacherId,TTC.Eo_UserName,Tdp.PrizeId ");
            strSql.Append("from Pe_DepartmentPeizeExtend T1 inner join Pe_PopPrize Tdp on ");
            // Users are matched on Eo_UserLog against Pe_PopPrize.TeacherId, not on Eo_UserId.
            strSql.Append("T1.DepartmentExtendId=Tdp.BoonDepartmentId inner join Os_User TTC on Tdp.TeacherId = TTC.Eo_UserLog ");
            if (PrizeExtendId.Trim() != "")
            {
                // As in GetResult, the first argument is a raw condition and the second a raw
                // suffix.
                strSql.Append(" where " + PrizeExtendId);
            }
            if (strWhere.Trim() != "")
            {
                strSql.Append(strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 获得结果集
        /// </summary>
        public DataSet ExportResult(string PrizeExtendId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select T1.TeacherId,T1.Money ");
            strSql.Append("from Pe_PopPrize T1 inner join Pe_DepartmentPeizeExtend Tdp on ");
            // Returns TeacherId and Money for each Pe_PopPrize row linked through
            // BoonDepartmentId; with a blank argument, every linked row is returned.
            strSql.Append("T1.BoonDepartmentId = Tdp.DepartmentExtendId ");
            if (PrizeExtendId.Trim() != "")
            {
                strSql.Append(" where " + PrizeExtendId);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

		/// <summary>
		/// 生成编号
		/// </summary>
		public string CreateId()
		{
			// The first eight characters of each generated id are the current date in yyyyMMdd
			// form.
			string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
			// LIKE on the date prefix finds the highest id issued today, and string MAX orders
			// them correctly because these ids share one length and a zero-padded counter.
			string strsql = "SELECT MAX(DepartmentExtendId) FROM Pe_DepartmentPeizeExtend WHERE DepartmentExtendId LIKE '" + id + "%'";
			using SqlDataReader sqldata = Maticsoft.DBUtility.DbHelperSQL.ExecuteReader(strsql.ToString());
			string max = "0000";
			// MAX without GROUP BY returns one row, which holds NULL when no id matches today's
			// prefix.
			if (sqldata.Read())
			{
				   // Characters 8 to 11 hold the counter, so a stored id shorter than 12
				   // characters makes Substring throw.
				   max = sqldata.IsDBNull(0) ? "0000" : sqldata.GetString(0).Substring(8, 4);
			}
			int n = 1;
				// Example: if today's highest id ends in 0007, n becomes 8 and the new id ends in
				// 0008; with no id yet today, "0000" gives 0001. After 9999 the counter becomes
				// five digits, because {0:0000} only sets a minimum width.
				n = int.Parse(max) + 1;
				id = id + string.Format("{0:0000}", n);
			return id;
		}

		#endregion  BasicMethod

    }
}
