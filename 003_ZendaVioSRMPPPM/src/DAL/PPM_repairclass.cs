/*
 * Data access for the PPM_repairclass table, where each row holds an id and a category text,
 * through the static DbHelperSQL helper. The single-record methods bind the id as a SqlParameter.
 * The list methods insert the caller's filter and order text into the SQL as it stands. CreateId
 * makes the next id for today by reading the highest stored id that starts with the current
 * yyyyMMdd date and adding one to its four-digit counter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_PPM.DAL
{
	/// <summary>
	/// 数据访问类:维修类别
	/// </summary>
	public class PPM_repairclass
	{
		public PPM_repairclass()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string tb_repairclassId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from PPM_repairclass");
			strSql.Append(" where tb_repairclassId=@tb_repairclassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairclassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = tb_repairclassId;

			// The count query is passed to DbHelperSQL.Exists together with the bound id.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_PPM.Model.PPM_repairclass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into PPM_repairclass(");
			strSql.Append("tb_repairclassId,tb_repairclass)");
			strSql.Append(" values (");
			strSql.Append("@tb_repairclassId,@tb_repairclass)");
			// The array indexes are fixed by this order: index 0 is the id and index 1 is the
			// category text, as the assignments below expect.
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairclassId", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairclass", SqlDbType.VarChar,50)};
			parameters[0].Value = model.tb_repairclassId;
			parameters[1].Value = model.tb_repairclass;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_PPM.Model.PPM_repairclass model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update PPM_repairclass set ");
			// Only the category text is changed, and the id serves only to find the row; an id
			// with no row matches nothing and changes nothing.
			strSql.Append("tb_repairclass=@tb_repairclass");
			strSql.Append(" where tb_repairclassId=@tb_repairclassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairclassId", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairclass", SqlDbType.VarChar,50)};
			parameters[0].Value = model.tb_repairclassId;
			parameters[1].Value = model.tb_repairclass;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string tb_repairclassId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from PPM_repairclass ");
			strSql.Append(" where tb_repairclassId=@tb_repairclassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairclassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = tb_repairclassId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_PPM.Model.PPM_repairclass GetModel(string tb_repairclassId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 reads a single row even if the id column held repeats.
			strSql.Append("select  top 1 tb_repairclassId,tb_repairclass from PPM_repairclass ");
			strSql.Append(" where tb_repairclassId=@tb_repairclassId ");
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairclassId", SqlDbType.VarChar,50)			};
			parameters[0].Value = tb_repairclassId;

			// The model is filled and returned only when a row came back; otherwise the caller
			// gets null, which the business layer relies on to skip caching.
			ZendaVio.SRMP_PPM.Model.PPM_repairclass model=new ZendaVio.SRMP_PPM.Model.PPM_repairclass();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				model.tb_repairclassId=ds.Tables[0].Rows[0]["tb_repairclassId"].ToString();
				model.tb_repairclass=ds.Tables[0].Rows[0]["tb_repairclass"].ToString();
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
			strSql.Append("select tb_repairclassId,tb_repairclass ");
			strSql.Append(" FROM PPM_repairclass ");
			// An empty or whitespace-only filter leaves out the where clause and returns every
			// row; a null filter throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ");
            // A Top of zero or less leaves out the top clause. For example, Top 5 yields "select
            // top 5 tb_repairclassId,...".
            if (Top > 0)
            {
                strSql.Append(" top " + Top.ToString());
            }
            strSql.Append(" tb_repairclassId,tb_repairclass ");
            strSql.Append(" FROM PPM_repairclass ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // The order by clause is always appended, so filedOrder must name at least one column
            // or the statement will not parse.
            strSql.Append(" order by " + filedOrder);
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 生成ID
        /// </summary>
        public string CreateId()
        {
            //生产ID
            string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
            // id holds today's date as eight digits, so the LIKE prefix matches only ids from
            // today. MAX then picks the highest counter among them, because zero-padded ids of
            // equal length compare correctly as text.
            string strsql = "SELECT MAX(tb_repairclassId) FROM PPM_repairclass WHERE tb_repairclassId LIKE '" + id + "%'";
            using SqlDataReader objReader = DbHelperSQL.ExecuteReader(strsql.ToString());
            // The default of 0000 makes the first id of a day get counter 0001.
            string pk = "0000";
            if (objReader.Read())
            {
                // MAX over no matching rows still returns one row holding NULL, and this branch
                // handles that case.
                if (objReader.IsDBNull(0))
                {
                    pk = "0000";
                }
                else
                {
                    // Characters 8 to 11 are the counter after the date; e.g. a highest id ending
                    // in 0007 gives "0007".
                    pk = objReader.GetString(0).Substring(8, 4);
                }
            }

            int pknum = 1;
            // "0007" parses to 7, and the next counter is 8.
            pknum = int.Parse(pk) + 1;

            // {0:0000} pads to four digits, so 8 becomes "0008" and the id is twelve characters.
            id += string.Format("{0:0000}", pknum);

            return id;
        }


		#endregion  BasicMethod
	}
}
