/*
 * Data-access class for the Pe_PrizeType table, whose key is PrizeNo. Each method builds one SQL
 * statement and runs it through the static DbHelperSQL helper. Most methods bind their values as
 * typed parameters, while GetList appends the caller's filter text to the query. CreateId derives
 * the next PrizeNo for the current day from the highest one already stored.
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
	/// 数据访问类:Pe_PrizeType
	/// </summary>
	public class Pe_PrizeType
	{
		public Pe_PrizeType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PrizeNo)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Pe_PrizeType");
			strSql.Append(" where PrizeNo=@PrizeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeNo;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_PrizeType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Pe_PrizeType(");
			strSql.Append("PrizeNo,PrizeName,Remakes)");
			strSql.Append(" values (");
			strSql.Append("@PrizeNo,@PrizeName,@Remakes)");
			// Parameters are matched by name, so array order need not follow the column list;
			// Remakes carries no length, unlike the other two.
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeNo", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeName", SqlDbType.VarChar,50),
					new SqlParameter("@Remakes", SqlDbType.VarChar)};
			parameters[0].Value = model.PrizeNo;
			parameters[1].Value = model.PrizeName;
			parameters[2].Value = model.Remakes;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_PrizeType model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Pe_PrizeType set ");
			strSql.Append("PrizeName=@PrizeName,");
			strSql.Append("Remakes=@Remakes");
			// PrizeNo serves only as the where key, so Update never changes it; with no matching
			// row, nothing is written.
			strSql.Append(" where PrizeNo=@PrizeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeNo", SqlDbType.VarChar,50),
					new SqlParameter("@PrizeName", SqlDbType.VarChar,50),
					new SqlParameter("@Remakes", SqlDbType.VarChar)};
			parameters[0].Value = model.PrizeNo;
			parameters[1].Value = model.PrizeName;
			parameters[2].Value = model.Remakes;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string PrizeNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Pe_PrizeType ");
			strSql.Append(" where PrizeNo=@PrizeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeNo;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
	
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PrizeType GetModel(string PrizeNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 PrizeNo,PrizeName,Remakes from Pe_PrizeType ");
			strSql.Append(" where PrizeNo=@PrizeNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@PrizeNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = PrizeNo;

			ZendaVio.SRMP_BLL.Model.Pe_PrizeType model=new ZendaVio.SRMP_BLL.Model.Pe_PrizeType();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// No matching row gives null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				
				model.PrizeNo=ds.Tables[0].Rows[0]["PrizeNo"].ToString();
				model.PrizeName=ds.Tables[0].Rows[0]["PrizeName"].ToString();
				model.Remakes=ds.Tables[0].Rows[0]["Remakes"].ToString();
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
			strSql.Append("select PrizeNo,PrizeName,Remakes ");
			strSql.Append(" FROM Pe_PrizeType ");
			// A null filter throws at Trim, and a blank or whitespace-only filter lists the whole
			// table. Any other text is appended as written and must be valid SQL over these
			// columns.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 自动生成编码
        /// </summary>
        public string CreateId()
        {
            // The local date as eight digits, so numbering starts again each day.
            string sNextCode = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // Within one day all codes share the prefix and have fixed width, so the string MAX is
            // also the largest number.
            string sql = "SELECT MAX(PrizeNo) FROM Pe_PrizeType WHERE PrizeNo LIKE '" + sNextCode + "%'";
            using SqlDataReader rdr = DbHelperSQL.ExecuteReader(sql.ToString());
            string sMaxCode = "0000";
            if (rdr.Read())
            {
                // MAX over no rows returns NULL, giving "0000"; otherwise characters 8 to 11, the
                // counter after the date, are taken, which throws if the code is shorter than 12.
                sMaxCode = (rdr.IsDBNull(0)) ? "0000" : rdr.GetString(0).Substring(8, 4);
            }
            int iNextCode = 1;
            // Example: if today's highest code ends in "0007", 7 + 1 = 8 and the result ends in
            // "0008"; with none yet, it ends in "0001".
            iNextCode = Int32.Parse(sMaxCode) + 1;
            // The format pads to four digits but does not cut, so after 9999 the counter becomes
            // "10000" and the code 13 characters.
            sNextCode += string.Format("{0:0000}", iNextCode);
            return sNextCode;
        }

		#endregion  BasicMethod
	}
}
