/*
 * Data access for the Pe_PrizeCard table through the DbHelperSQL helper. It covers insert, update,
 * delete, an existence check and lookup by Id, a transactional batch insert, and read queries that
 * join the cards to users, organisational structures and card types. Scalar values go in as
 * SqlParameters, while the list queries append the caller's text as the where clause. Two helpers
 * build Id strings: CreateId numbers rows within the current day from the table's highest Id, and
 * CreateExcelId joins a timestamp and a counter. The class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using ZendaVio.SRMP_BLL.Model;
using ZendaVio.SRMP_BLL.BLL;
using Maticsoft.DBUtility;

namespace ZendaVio.SRMP_BLL.DAL
{
    /// <summary>
    /// 数据访问类:职工职务补贴信息
    /// </summary>
    public class Pe_PrizeCard
    {
        public Pe_PrizeCard()
        { }
        #region BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Pe_PrizeCard");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.VarChar,50)			};
            parameters[0].Value = Id;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ZendaVio.SRMP_BLL.Model.Pe_PrizeCard model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Pe_PrizeCard(");
            strSql.Append("Id,TeachersNo,CardNo,TypeNo,State,Remarks)");
            strSql.Append(" values (");
            strSql.Append("@Id,@TeachersNo,@CardNo,@TypeNo,@State,@Remarks)");
            // The parameter order must match the index-based assignments below. Remarks is VarChar
            // with no length; the other parameters are VarChar(50).
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.VarChar,50),
					new SqlParameter("@TeachersNo", SqlDbType.VarChar,50),
					new SqlParameter("@CardNo", SqlDbType.VarChar,50),
					new SqlParameter("@TypeNo", SqlDbType.VarChar,50),
					new SqlParameter("@State", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.TeachersNo;
            parameters[2].Value = model.CardNo;
            parameters[3].Value = model.TypeNo;
            parameters[4].Value = model.State;
            parameters[5].Value = model.Remarks;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }


        //批量增加数据
        public string Services(string[] Id, string[] TeachersNo, string[] CardNo, string TypeNo, string State, int k)
        {

            // Inserts k rows in one transaction on its own connection. Row i takes Id[i],
            // TeachersNo[i] and CardNo[i], TypeNo and State are shared by every row, and Remarks
            // is not written. It returns "1" after commit and "0" after rollback, so either all
            // rows are stored or none are.
            string strConn = DbHelperSQL.connectionString;


            SqlConnection conn = new SqlConnection(strConn);
            conn.Open();


            SqlCommand cmd = conn.CreateCommand();


            SqlTransaction tx = conn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

            cmd.Connection = conn;
            cmd.Transaction = tx;

            try
            {
                // Each array needs at least k elements; a shorter one throws inside the try, which
                // rolls back and returns "0". With k of zero or less nothing is inserted and "1"
                // is returned.
                for (int i = 0; i < k; i++)
                {
                    cmd.CommandText = "insert into Pe_PrizeCard(Id,TeachersNo,CardNo,TypeNo,State) values (@Id,@TeachersNo,@CardNo,@TypeNo,@State)";
                    // The same command is reused on every pass, so its parameters are cleared
                    // first; otherwise the names would be added twice. Null array entries are
                    // stored as empty strings.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@Id", Id[i] ?? string.Empty);
                    cmd.Parameters.AddWithValue("@TeachersNo", TeachersNo[i] ?? string.Empty);
                    cmd.Parameters.AddWithValue("@CardNo", CardNo[i] ?? string.Empty);
                    cmd.Parameters.AddWithValue("@TypeNo", TypeNo ?? string.Empty);
                    cmd.Parameters.AddWithValue("@State", State ?? string.Empty);
                    cmd.ExecuteNonQuery();
                }


                tx.Commit();
                return "1";
            }
            catch (System.Exception)
            {
                // Any exception, from SQL or from indexing, ends here, and the caller sees only
                // "0".
                tx.Rollback();
                return "0";
            }
            finally
            {
                conn.Close();
            }



        }






        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ZendaVio.SRMP_BLL.Model.Pe_PrizeCard model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Pe_PrizeCard set ");
            strSql.Append("TeachersNo=@TeachersNo,");
            strSql.Append("CardNo=@CardNo,");
            strSql.Append("TypeNo=@TypeNo,");
            strSql.Append("State=@State,");
            strSql.Append("Remarks=@Remarks");
            // Every column except Id is overwritten from the model; Id only selects the row, so it
            // cannot be changed here.
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.VarChar,50),
					new SqlParameter("@TeachersNo", SqlDbType.VarChar,50),
					new SqlParameter("@CardNo", SqlDbType.VarChar,50),
					new SqlParameter("@TypeNo", SqlDbType.VarChar,50),
					new SqlParameter("@State", SqlDbType.VarChar,50),
					new SqlParameter("@Remarks", SqlDbType.VarChar)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.TeachersNo;
            parameters[2].Value = model.CardNo;
            parameters[3].Value = model.TypeNo;
            parameters[4].Value = model.State;
            parameters[5].Value = model.Remarks;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string Id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete Pe_PrizeCard ");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.VarChar,50)			};
            parameters[0].Value = Id;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZendaVio.SRMP_BLL.Model.Pe_PrizeCard GetModel(string Id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select  top 1 Id,TeachersNo,CardNo,TypeNo,State,Remarks from Pe_PrizeCard ");
            strSql.Append(" where Id=@Id ");
            SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.VarChar,50)			};
            parameters[0].Value = Id;

            ZendaVio.SRMP_BLL.Model.Pe_PrizeCard model = new ZendaVio.SRMP_BLL.Model.Pe_PrizeCard();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // The model is returned only when a row exists; otherwise the method returns null, and
            // ToString turns a null Remarks into an empty string.
            if (ds.Tables[0].Rows.Count > 0)
            {
                model.Id = ds.Tables[0].Rows[0]["Id"].ToString();
                model.TeachersNo = ds.Tables[0].Rows[0]["TeachersNo"].ToString();
                model.CardNo = ds.Tables[0].Rows[0]["CardNo"].ToString();
                model.TypeNo = ds.Tables[0].Rows[0]["TypeNo"].ToString();
                model.State = ds.Tables[0].Rows[0]["State"].ToString();
                model.Remarks = ds.Tables[0].Rows[0]["Remarks"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,TeachersNo,CardNo,TypeNo,State,Remarks ");
            strSql.Append(" FROM Pe_PrizeCard ");
            // strWhere must be a complete SQL condition and is appended as given. A blank string
            // returns the whole table, and null throws on Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 查询不需要系主任审批的上报记录
        /// </summary>
        /// <param name="OrganizationalStructureId"></param>
        /// <returns></returns>
        public DataSet GetfiveResult(string OrganizationalStructureId)
        {
            StringBuilder strSql = new StringBuilder();
            // The nested tables are built from the inside out. Current memberships (History '否')
            // are joined to structures of organisations whose administrator is '是'. Users are
            // left-joined to these, so a user without such a membership keeps null structure
            // columns. The inner join to pe_PrizeCard then keeps only users who hold a card, and
            // the last join adds the card type name.
            strSql.Append("select T9.TeachersNo,T9.Eo_UserName,T10.TypeName,T9.CardNo,T9.StructureName,T9.Eo_UserWeave,T9.Eo_UserState,T9.Remarks,T9.TypeNo,T9.Id,T9.StructureNo from");
            strSql.Append("(select  T7.Eo_UserLog as TeachersNo ,T7.Eo_UserName,T7.StructureName,Eo_UserWeave,Eo_UserState,T7.StructureNo,T8.Id,T8.TypeNo,T8.CardNo,T8.State,T8.Remarks from");
            strSql.Append("(select T1.Eo_UserLog,T1.Eo_UserName,T6.StructureName,Eo_UserWeave,Eo_UserState,T6.StructureNo");
            strSql.Append(" from Os_User T1 left join ");
            strSql.Append("(select T4.TeachersNo,T4.StructureName,T4.StructureNo,T5.OrganizationalStructureName from");
            strSql.Append("(select T2.TeachersNo,T2.StructureNo,T3.StructureName,T3.OrganizationalStructureNo ");
            strSql.Append(" from Os_StructureTeacher T2 inner join Os_Structure T3 on T2.StructureNo=T3.StructureNo where T2.History='否')T4 inner join Os_OrganizationalStructure T5 on T4.OrganizationalStructureNo=T5.OrganizationalStructureNo where administrator='是')T6 on T1.Eo_UserLog=T6.TeachersNo)T7 inner join pe_PrizeCard T8 on T7.Eo_UserLog=T8.TeachersNo)T9 inner join Pe_CardType T10 on T9.TypeNo=T10.TypeNo ");



            if (OrganizationalStructureId.Trim() != "")
            {
                // The argument is used as the whole where condition over the outer columns, such
                // as T9.TeachersNo.
                strSql.Append(" where " + OrganizationalStructureId);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 查询教师的学号
        /// </summary>
        /// <param name="UserLog"></param>
        /// <returns></returns>
        public DataSet GetthreeResult(string UserLog)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Eo_UserLog FROM ");
            // Returns one Eo_UserLog per structure membership, so a user in two structures appears
            // twice; the inner joins drop users who have no membership.
            strSql.Append("(( Os_User t1 INNER JOIN Os_StructureTeacher t2 ON t1.Eo_UserLog=t2.TeachersNo) INNER JOIN Os_Structure t3 ON t2.StructureNo=t3.StructureNo )");

            if (UserLog.Trim() != "")
            {
                strSql.Append(" where " + UserLog);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        public DataSet GetRuselt(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join keeps only cards whose TypeNo exists in Pe_CardType.
            strSql.Append("select T1.TypeName,T2.CardNo,T2.State From Pe_CardType T1 INNER JOIN  Pe_PrizeCard T2 on T1.TypeNo = T2.TypeNo");

            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }


        /// <summary>
        /// 批量导入反馈结果表记录重复字段校验编号
        /// </summary>
        /// <returns></returns>

        public string CreateExcelId(int i)
        {
            // A 16-character timestamp (hh is the 12-hour clock hour, ff is hundredths of a
            // second) followed by i in decimal: i = 7 adds "7" and i = 12 adds "12".
            string Id = System.DateTime.Now.ToString("yyyyMMddhhmmssff");
            Id = Id + i;
            return Id;
        }


        /// <summary>
        /// 创建id
        /// </summary>
        /// <returns></returns>
        public string CreateId()
        {
            string id = string.Format("{0:yyyyMMdd}", System.DateTime.Now);

            // MAX returns one row, which is NULL when no Id starts with today's 8-digit yyyyMMdd
            // prefix.
            string sql = "SELECT MAX(Id) FROM Pe_PrizeCard WHERE Id LIKE '" + id + "%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());
            string maxId = "0000";
            if (dr.Read())
                maxId = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8, 4);
            int curId = 1;
            curId = int.Parse(maxId) + 1;
            // Example: a highest Id ending in 0041 gives 42, which is padded to 0042 and appended
            // to the prefix. Above 9999 the format gives five digits.
            id = id + string.Format("{0:0000}", curId);
            return id;

        }
        #endregion  BasicMethod
    }
}
