/*
 * Data access for the PPM_repairdetail table, whose rows hold sixteen text columns describing a
 * repair request, keyed by tb_repairdetailId and linked to a category by tb_repairclassId. Add and
 * Update bind every column through SqlParameter objects in a fixed index order. The list methods
 * insert the caller's filter and order text into the SQL. GetList1 is the only query that joins
 * another table, adding structure name and number by matching the department column. CreateId
 * builds a date-prefixed id with a four-digit daily counter read back from the highest stored id.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;//Please add references
namespace ZendaVio.SRMP_PPM.DAL
{
	/// <summary>
	/// 数据访问类:维修类别明细
	/// </summary>
	public class PPM_repairdetail
	{
		public PPM_repairdetail()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string tb_repairdetailId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from PPM_repairdetail");
			strSql.Append(" where tb_repairdetailId=@tb_repairdetailId ");
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairdetailId", SqlDbType.VarChar,50)			};
			parameters[0].Value = tb_repairdetailId;

			// The count query and the bound id are passed to DbHelperSQL.Exists.
			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_PPM.Model.PPM_repairdetail model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into PPM_repairdetail(");
			strSql.Append("tb_repairdetailId,tb_repairtime,tb_repairdepartment,tb_repairclass,tb_address,tb_grade,tb_repaircontent,tb_repairreason,tb_repaircompensation,tb_repairpersonNo,tb_repaircontact,tb_repairremark,tb_repairreverse,tb_repairreversestate,tb_repairresolvestate,tb_repairclassId)");
			strSql.Append(" values (");
			strSql.Append("@tb_repairdetailId,@tb_repairtime,@tb_repairdepartment,@tb_repairclass,@tb_address,@tb_grade,@tb_repaircontent,@tb_repairreason,@tb_repaircompensation,@tb_repairpersonNo,@tb_repaircontact,@tb_repairremark,@tb_repairreverse,@tb_repairreversestate,@tb_repairresolvestate,@tb_repairclassId)");
			// Entries follow the column list above one for one, and indexes 0 to 15 below assign
			// values in the same order. Adding a column means adding it to the column list, the
			// values list, this array and the assignments.
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairdetailId", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairtime", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairdepartment", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairclass", SqlDbType.VarChar,20),
					new SqlParameter("@tb_address", SqlDbType.VarChar,50),
					new SqlParameter("@tb_grade", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repaircontent", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repairreason", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repaircompensation", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairpersonNo", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repaircontact", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairremark", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repairreverse", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repairreversestate", SqlDbType.VarChar,4),
					new SqlParameter("@tb_repairresolvestate", SqlDbType.VarChar,4),
					new SqlParameter("@tb_repairclassId", SqlDbType.VarChar,50)};
			// Index 0 is the id here, unlike Update, where the id is bound last.
			parameters[0].Value = model.tb_repairdetailId;
			parameters[1].Value = model.tb_repairtime;
			parameters[2].Value = model.tb_repairdepartment;
			parameters[3].Value = model.tb_repairclass;
			parameters[4].Value = model.tb_address;
			parameters[5].Value = model.tb_grade;
			parameters[6].Value = model.tb_repaircontent;
			parameters[7].Value = model.tb_repairreason;
			parameters[8].Value = model.tb_repaircompensation;
			parameters[9].Value = model.tb_repairpersonNo;
			parameters[10].Value = model.tb_repaircontact;
			parameters[11].Value = model.tb_repairremark;
			parameters[12].Value = model.tb_repairreverse;
			parameters[13].Value = model.tb_repairreversestate;
			parameters[14].Value = model.tb_repairresolvestate;
			parameters[15].Value = model.tb_repairclassId;

			// All sixteen values are sent as VarChar of the sizes declared above, whatever type
			// the model fields hold.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_PPM.Model.PPM_repairdetail model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update PPM_repairdetail set ");
			// Every column except the id is overwritten. A model with empty fields clears them in
			// the row, so load the record with GetModel before changing only some fields.
			strSql.Append("tb_repairtime=@tb_repairtime,");
			strSql.Append("tb_repairdepartment=@tb_repairdepartment,");
			strSql.Append("tb_repairclass=@tb_repairclass,");
			strSql.Append("tb_address=@tb_address,");
			strSql.Append("tb_grade=@tb_grade,");
			strSql.Append("tb_repaircontent=@tb_repaircontent,");
			strSql.Append("tb_repairreason=@tb_repairreason,");
			strSql.Append("tb_repaircompensation=@tb_repaircompensation,");
			strSql.Append("tb_repairpersonNo=@tb_repairpersonNo,");
			strSql.Append("tb_repaircontact=@tb_repaircontact,");
			strSql.Append("tb_repairremark=@tb_repairremark,");
			strSql.Append("tb_repairreverse=@tb_repairreverse,");
			strSql.Append("tb_repairreversestate=@tb_repairreversestate,");
			strSql.Append("tb_repairresolvestate=@tb_repairresolvestate,");
			// tb_repairclassId is set too, so an update can move a detail to another category; the
			// detail id itself is only matched, never changed.
			strSql.Append("tb_repairclassId=@tb_repairclassId");
			strSql.Append(" where tb_repairdetailId=@tb_repairdetailId ");
			// The SQL binds parameters by name, but the index assignments below depend on this
			// order, with the detail id last at index 15.
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairtime", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairdepartment", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairclass", SqlDbType.VarChar,20),
					new SqlParameter("@tb_address", SqlDbType.VarChar,50),
					new SqlParameter("@tb_grade", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repaircontent", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repairreason", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repaircompensation", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairpersonNo", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repaircontact", SqlDbType.VarChar,20),
					new SqlParameter("@tb_repairremark", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repairreverse", SqlDbType.VarChar,200),
					new SqlParameter("@tb_repairreversestate", SqlDbType.VarChar,4),
					new SqlParameter("@tb_repairresolvestate", SqlDbType.VarChar,4),
					new SqlParameter("@tb_repairclassId", SqlDbType.VarChar,50),
					new SqlParameter("@tb_repairdetailId", SqlDbType.VarChar,20)};
			parameters[0].Value = model.tb_repairtime;
			parameters[1].Value = model.tb_repairdepartment;
			parameters[2].Value = model.tb_repairclass;
			parameters[3].Value = model.tb_address;
			parameters[4].Value = model.tb_grade;
			parameters[5].Value = model.tb_repaircontent;
			parameters[6].Value = model.tb_repairreason;
			parameters[7].Value = model.tb_repaircompensation;
			parameters[8].Value = model.tb_repairpersonNo;
			parameters[9].Value = model.tb_repaircontact;
			parameters[10].Value = model.tb_repairremark;
			parameters[11].Value = model.tb_repairreverse;
			parameters[12].Value = model.tb_repairreversestate;
			parameters[13].Value = model.tb_repairresolvestate;
			parameters[14].Value = model.tb_repairclassId;
			// The detail id is bound last to match its place at the end of the parameter array.
			parameters[15].Value = model.tb_repairdetailId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string tb_repairdetailId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from PPM_repairdetail ");
			strSql.Append(" where tb_repairdetailId=@tb_repairdetailId ");
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairdetailId", SqlDbType.VarChar,50)			};
			parameters[0].Value = tb_repairdetailId;

			// Deleting an id that has no row removes nothing.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_PPM.Model.PPM_repairdetail GetModel(string tb_repairdetailId)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 limits the read to one row even if the id column held repeats.
			strSql.Append("select  top 1 tb_repairdetailId,tb_repairtime,tb_repairdepartment,tb_repairclass,tb_address,tb_grade,tb_repaircontent,tb_repairreason,tb_repaircompensation,tb_repairpersonNo,tb_repaircontact,tb_repairremark,tb_repairreverse,tb_repairreversestate,tb_repairresolvestate,tb_repairclassId from PPM_repairdetail ");
			strSql.Append(" where tb_repairdetailId=@tb_repairdetailId ");
			SqlParameter[] parameters = {
					new SqlParameter("@tb_repairdetailId", SqlDbType.VarChar,50)			};
			parameters[0].Value = tb_repairdetailId;

			// The model is returned only when a row came back; otherwise null is returned, and the
			// business-layer cache skips null.
			ZendaVio.SRMP_PPM.Model.PPM_repairdetail model=new ZendaVio.SRMP_PPM.Model.PPM_repairdetail();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// ToString turns a database null into an empty string, so a returned model has no
				// null fields.
				model.tb_repairdetailId=ds.Tables[0].Rows[0]["tb_repairdetailId"].ToString();
				model.tb_repairtime=ds.Tables[0].Rows[0]["tb_repairtime"].ToString();
				model.tb_repairdepartment=ds.Tables[0].Rows[0]["tb_repairdepartment"].ToString();
				model.tb_repairclass=ds.Tables[0].Rows[0]["tb_repairclass"].ToString();
				model.tb_address=ds.Tables[0].Rows[0]["tb_address"].ToString();
				model.tb_grade=ds.Tables[0].Rows[0]["tb_grade"].ToString();
				model.tb_repaircontent=ds.Tables[0].Rows[0]["tb_repaircontent"].ToString();
				model.tb_repairreason=ds.Tables[0].Rows[0]["tb_repairreason"].ToString();
				model.tb_repaircompensation=ds.Tables[0].Rows[0]["tb_repaircompensation"].ToString();
				model.tb_repairpersonNo=ds.Tables[0].Rows[0]["tb_repairpersonNo"].ToString();
				model.tb_repaircontact=ds.Tables[0].Rows[0]["tb_repaircontact"].ToString();
				model.tb_repairremark=ds.Tables[0].Rows[0]["tb_repairremark"].ToString();
				model.tb_repairreverse=ds.Tables[0].Rows[0]["tb_repairreverse"].ToString();
				model.tb_repairreversestate=ds.Tables[0].Rows[0]["tb_repairreversestate"].ToString();
				model.tb_repairresolvestate=ds.Tables[0].Rows[0]["tb_repairresolvestate"].ToString();
				model.tb_repairclassId=ds.Tables[0].Rows[0]["tb_repairclassId"].ToString();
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
			strSql.Append("select tb_repairdetailId,tb_repairtime,tb_repairdepartment,tb_repairclass,tb_address,tb_grade,tb_repaircontent,tb_repairreason,tb_repaircompensation,tb_repairpersonNo,tb_repaircontact,tb_repairremark,tb_repairreverse,tb_repairreversestate,tb_repairresolvestate,tb_repairclassId ");
			strSql.Append(" FROM PPM_repairdetail ");
			// An empty or whitespace-only filter returns all rows; a null filter throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

               /// <summary>
                /// 获得数据列表
                /// </summary>
                public DataSet GetList1(string strWhere)
                {
                    StringBuilder strSql = new StringBuilder();
                    // The column names are not prefixed with a table name, so each must exist in
                    // only one of the two joined tables or SQL Server rejects the name as
                    // ambiguous. The filter may name columns from either table.
                    strSql.Append("select tb_repairdetailId,tb_repairtime,tb_repairdepartment,StructureName,StructureNo,tb_repairclass,tb_address,tb_grade,tb_repaircontent,tb_repairreason,tb_repaircompensation,tb_repairpersonNo,tb_repaircontact,tb_repairremark,tb_repairreverse,tb_repairreversestate,tb_repairresolvestate,tb_repairclassId ");
                    // Because this is an inner join, details whose tb_repairdepartment matches no
                    // StructureNo are dropped, and a department matching several structure rows
                    // yields one output row per match.
                    strSql.Append(" FROM PPM_repairdetail INNER JOIN Os_Structure ON PPM_repairdetail.tb_repairdepartment=Os_Structure.StructureNo");
                    if (strWhere.Trim() != "")
                    {
                        strSql.Append(" where " + strWhere);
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
                    // A Top of zero or less leaves out the limit; e.g. Top 10 yields "select  top
                    // 10 tb_repairdetailId,...".
                    if (Top > 0)
                    {
                        strSql.Append(" top " + Top.ToString());
                    }
                    strSql.Append(" tb_repairdetailId,tb_repairtime,tb_repairdepartment,tb_repairclass,tb_address,tb_grade,tb_repaircontent,tb_repairreason,tb_repaircompensation,tb_repairpersonNo,tb_repaircontact,tb_repairremark,tb_repairreverse,tb_repairreversestate,tb_repairresolvestate,tb_repairclassId ");
                    strSql.Append(" FROM PPM_repairdetail ");
                    if (strWhere.Trim() != "")
                    {
                        strSql.Append(" where " + strWhere);
                    }
                    // order by is always appended, so filedOrder must name at least one column or
                    // the query fails.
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
                    // The eight-digit date prefix limits the match to ids created today. MAX finds
                    // the highest counter among them because zero-padded ids of equal length
                    // compare correctly as text.
                    string strsql = "SELECT MAX(tb_repairdetailId) FROM PPM_repairdetail WHERE tb_repairdetailId LIKE '" + id + "%'";
                    using SqlDataReader objReader = DbHelperSQL.ExecuteReader(strsql.ToString());
                    // The reader declared with using stays open until the method returns. The
                    // default 0000 makes the day's first id end in 0001.
                    string pk = "0000";
                    if (objReader.Read())
                    {
                        // MAX over no matching rows returns a single NULL row rather than no row,
                        // so this case is caught here.
                        if (objReader.IsDBNull(0))
                        {
                            pk = "0000";
                        }
                        else
                        {
                            // The four characters after the date are the counter; e.g. a highest
                            // id ending in 0041 gives "0041".
                            pk = objReader.GetString(0).Substring(8, 4);
                        }
                    }

                    int pknum = 1;
                    // "0041" parses to 41, so the new counter is 42; the initial value of 1 is
                    // always replaced here.
                    pknum = int.Parse(pk) + 1;

                    // The counter is padded to four digits, so 42 becomes "0042" and the full id
                    // is the date followed by 0042.
                    id += string.Format("{0:0000}", pknum);

                    return id;
                }


		#endregion  BasicMethod
	}
}
