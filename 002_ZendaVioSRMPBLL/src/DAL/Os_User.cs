/*
 * Data-access code for the Os_User table and for several reports that join users to
 * Os_StructureTeacher, Os_Structure and Os_OrganizationalStructure. The single-record operations
 * (Exists, Add, Update, Delete, GetModel) pass typed SqlParameter arrays to DbHelperSQL. The list
 * and report queries build a fixed select and add the caller's strWhere text after " where " when
 * it isn't blank. Services inserts many users inside one transaction on its own connection.
 * CreateId and CreateExcelId build string IDs from the current time; CreateId also reads the
 * highest stored ID that has today's prefix.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ZendaVio.SRMP_BLL.Model;
using LTP.Common;
namespace ZendaVio.SRMP_BLL.DAL
{
    /// <summary>
    /// 数据访问类:Os_User
    /// </summary>
    public class Os_User
    {
        public Os_User()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string Eo_UserId)
        {
            // Counts rows with the given Eo_UserId and hands the query to DbHelperSQL.Exists,
            // which turns the count into the bool.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Os_User");
            strSql.Append(" where Eo_UserId=@Eo_UserId ");
            SqlParameter[] parameters = {
					new SqlParameter("@Eo_UserId", SqlDbType.VarChar,50)			};
            parameters[0].Value = Eo_UserId;

            return DbHelperSQL.Exists(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ZendaVio.SRMP_BLL.Model.Os_User model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into Os_User(");
            strSql.Append("Eo_UserId,Eo_UserLog,Eo_UserPwd,Eo_UserName,Eo_UserPopedom,Eo_UserState,Eo_UserWeave,Eo_UserRemarks)");
            strSql.Append(" values (");
            strSql.Append("@Eo_UserId,@Eo_UserLog,@Eo_UserPwd,@Eo_UserName,@Eo_UserPopedom,@Eo_UserState,@Eo_UserWeave,@Eo_UserRemarks)");
            // Parameters are filled by index below, so this order must match: index 0 is Eo_UserId
            // and index 7 is Eo_UserRemarks. Eo_UserPopedom has no size, and Eo_UserState is
            // NVarChar while the others are VarChar.
            SqlParameter[] parameters = {
					new SqlParameter("@Eo_UserId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserLog", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserPwd", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserName", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserPopedom", SqlDbType.VarChar),
					new SqlParameter("@Eo_UserState", SqlDbType.NVarChar,50),
					new SqlParameter("@Eo_UserWeave", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserRemarks", SqlDbType.VarChar,200)};
           

            parameters[0].Value = model.Eo_UserId;
            parameters[1].Value = model.Eo_UserLog;
            parameters[2].Value = model.Eo_UserPwd;
            parameters[3].Value = model.Eo_UserName;
            parameters[4].Value = model.Eo_UserPopedom;
            parameters[5].Value = model.Eo_UserState;
            parameters[6].Value = model.Eo_UserWeave;
            parameters[7].Value = model.Eo_UserRemarks;

           
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ZendaVio.SRMP_BLL.Model.Os_User model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Os_User set ");
            strSql.Append("Eo_UserLog=@Eo_UserLog,");
            strSql.Append("Eo_UserPwd=@Eo_UserPwd,");
            strSql.Append("Eo_UserName=@Eo_UserName,");
            strSql.Append("Eo_UserPopedom=@Eo_UserPopedom,");
            strSql.Append("Eo_UserState=@Eo_UserState,");
            strSql.Append("Eo_UserWeave=@Eo_UserWeave,");
            strSql.Append("Eo_UserRemarks=@Eo_UserRemarks");
            // Eo_UserId appears only in the where clause, so the key is never changed. A model
            // whose Eo_UserId matches no row updates nothing.
            strSql.Append(" where Eo_UserId=@Eo_UserId ");
            // Same layout as Add, so index 0 (the key) feeds the where clause and indexes 1 to 7
            // feed the set list.
            SqlParameter[] parameters = {
					new SqlParameter("@Eo_UserId", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserLog", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserPwd", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserName", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserPopedom", SqlDbType.VarChar),
					new SqlParameter("@Eo_UserState", SqlDbType.NVarChar,50),
					new SqlParameter("@Eo_UserWeave", SqlDbType.VarChar,50),
					new SqlParameter("@Eo_UserRemarks", SqlDbType.VarChar,200)};
            parameters[0].Value = model.Eo_UserId;
            parameters[1].Value = model.Eo_UserLog;
            parameters[2].Value = model.Eo_UserPwd;
            parameters[3].Value = model.Eo_UserName;
            parameters[4].Value = model.Eo_UserPopedom;
            parameters[5].Value = model.Eo_UserState;
            parameters[6].Value = model.Eo_UserWeave;
            parameters[7].Value = model.Eo_UserRemarks;
            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string Eo_UserId)
        {

            StringBuilder strSql = new StringBuilder();
            // Deletes the rows whose Eo_UserId matches; an unknown ID deletes nothing.
            strSql.Append("delete Os_User ");
            strSql.Append(" where Eo_UserId=@Eo_UserId ");
            SqlParameter[] parameters = {
					new SqlParameter("@Eo_UserId", SqlDbType.VarChar,50)			};
            parameters[0].Value = Eo_UserId;

            DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZendaVio.SRMP_BLL.Model.Os_User GetModel(string Eo_UserId)
        {

            StringBuilder strSql = new StringBuilder();
            // top 1 keeps the result to a single row even if the key occurs more than once.
            strSql.Append("select  top 1 Eo_UserId,Eo_UserLog,Eo_UserPwd,Eo_UserName,Eo_UserPopedom,Eo_UserState,Eo_UserWeave,Eo_UserRemarks from Os_User ");
            strSql.Append(" where Eo_UserId=@Eo_UserId ");
            SqlParameter[] parameters = {
					new SqlParameter("@Eo_UserId", SqlDbType.VarChar,50)			};
            parameters[0].Value = Eo_UserId;

            ZendaVio.SRMP_BLL.Model.Os_User model = new ZendaVio.SRMP_BLL.Model.Os_User();
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // With no matching row the method returns null, not an empty model.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // ToString maps DBNull columns to empty strings, so a found user has no null
                // properties.
                model.Eo_UserId = ds.Tables[0].Rows[0]["Eo_UserId"].ToString();
                model.Eo_UserLog = ds.Tables[0].Rows[0]["Eo_UserLog"].ToString();
                model.Eo_UserPwd = ds.Tables[0].Rows[0]["Eo_UserPwd"].ToString();
                model.Eo_UserName = ds.Tables[0].Rows[0]["Eo_UserName"].ToString();
                model.Eo_UserPopedom = ds.Tables[0].Rows[0]["Eo_UserPopedom"].ToString();
                model.Eo_UserState = ds.Tables[0].Rows[0]["Eo_UserState"].ToString();
                model.Eo_UserWeave = ds.Tables[0].Rows[0]["Eo_UserWeave"].ToString();
                model.Eo_UserRemarks = ds.Tables[0].Rows[0]["Eo_UserRemarks"].ToString();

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
            strSql.Append("select Eo_UserId,Eo_UserLog,Eo_UserPwd,Eo_UserName,Eo_UserPopedom,Eo_UserState,Eo_UserWeave,Eo_UserRemarks ");
            strSql.Append(" FROM Os_User ");
            // strWhere must not be null, since Trim is called on it. A blank or whitespace-only
            // filter returns every user; otherwise the text is appended as the where clause.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 获取用户权限信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetUserDpResult(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // T5 holds the links whose History is '否', in organizations whose Administrator is
            // '教研室', exposed as Teaching* columns. T6 holds those links where Administrator is
            // '是', exposed as Department* columns. The two are inner-joined on TeachersNo, and the
            // result T7 is joined to Os_User where Eo_UserLog equals TeachersNo. So only users
            // with both kinds of link appear, once per pair of links.
            strSql.Append("select T7.StructureTeacherId,T7.TeachingId,T7.TeachingName,T7.TeachersNo,T7.DepartmentId,T7.DepartmentName,T8.Eo_UserId,T8.Eo_UserLog,T8.Eo_UserName,T8.Eo_UserState,T8.Eo_UserWeave from(select T5.StructureTeacherId,T5.TeachingId,T5.TeachingName,T5.TeachersNo,T6.DepartmentId,T6.DepartmentName from (");
            strSql.Append("select T3.StructureTeacherId,T3.StructureNo as TeachingId,T3.TeachersNo,T3.StructureName as TeachingName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo ");
            strSql.Append("where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='教研室') T5 inner join (select T3.TeachersNo,T3.StructureNo as DepartmentId,T3.StructureName as DepartmentName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,");
            strSql.Append("T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='是')T6 on T5.TeachersNo=T6.TeachersNo)T7 inner join  Os_User ");
            strSql.Append("T8 on T7.TeachersNo=T8.Eo_UserLog");
            // The filter follows the join to T8, so its columns must be qualified with T7 or T8.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 教研室下教师信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetTList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The left join keeps every user. StructureName comes from a link whose History is '否'
            // in an organization whose Administrator is '是', and it is null when there is no such
            // link. A user with several such links appears once per link.
            strSql.Append("select Os_user.Eo_UserLog,Os_user.Eo_UserId,Os_user.Eo_UserName,Os_user.Eo_UserState,Os_user.Eo_UserWeave,T1.StructureName FROM (Os_user LEFT JOIN ( select Os_Structure.StructureNo,Os_Structure.StructureName,Os_OrganizationalStructure.OrganizationalStructureNo,Os_StructureTeacher.TeachersNo from(Os_StructureTeacher INNER JOIN Os_Structure ON Os_Structure.StructureNo=Os_StructureTeacher.StructureNo INNER JOIN Os_OrganizationalStructure ON Os_Structure.OrganizationalStructureNo=Os_OrganizationalStructure.OrganizationalStructureNo)  where Os_StructureTeacher.History='否' and Administrator='是' )T1 ON Os_user.Eo_UserLog=T1.TeachersNo) ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// Same joins and filter rules as GetTList, but returns Eo_UserRemarks instead of
        /// Eo_UserId, in a different column order.
        /// </summary>
        public DataSet GetTTList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Os_user.Eo_UserLog,Os_user.Eo_UserName,StructureName,Os_user.Eo_UserState,Os_user.Eo_UserWeave,Os_user.Eo_UserRemarks FROM (Os_user LEFT JOIN ( select Os_Structure.StructureNo,Os_Structure.StructureName,Os_OrganizationalStructure.OrganizationalStructureNo,Os_StructureTeacher.TeachersNo from(Os_StructureTeacher INNER JOIN Os_Structure ON Os_Structure.StructureNo=Os_StructureTeacher.StructureNo INNER JOIN Os_OrganizationalStructure ON Os_Structure.OrganizationalStructureNo=Os_OrganizationalStructure.OrganizationalStructureNo)  where Os_StructureTeacher.History='否' and Administrator='是' )T1 ON Os_user.Eo_UserLog=T1.TeachersNo) ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }

        /// <summary>
        /// 用户教师自动导入
        /// </summary>
      public string Services(string[] UserId, string[] UserLog, string[] UserName, string[] UserSta,string[] UserSzb,string[] UserRemark,  int k)
      {
          // Opens its own connection rather than using DbHelperSQL's query helpers, so that every
          // insert shares one SqlTransaction.
          string connectionString = DbHelperSQL.connectionString;
          SqlConnection conn = new SqlConnection(connectionString);


          conn.Open();
          SqlCommand myCommand = conn.CreateCommand();
          // The command must be tied to this transaction (next lines); SqlClient refuses to run a
          // command on a connection with an open local transaction unless the command carries it.
          SqlTransaction myTrans = conn.BeginTransaction(IsolationLevel.ReadCommitted);
          myCommand.Connection = conn;
          myCommand.Transaction = myTrans;

          try
          {

              // Inserts k rows, so every array needs at least k elements. k = 0 commits an empty
              // transaction and returns "1". Eo_UserPwd and Eo_UserPopedom aren't part of this
              // insert.
              for (int i = 0; i < k; i++)
              {

                  myCommand.CommandText = "insert into Os_User(Eo_UserId,Eo_UserLog,Eo_UserName,Eo_UserState,Eo_UserWeave,Eo_UserRemarks) values (@Eo_UserId,@Eo_UserLog,@Eo_UserName,@Eo_UserState,@Eo_UserWeave,@Eo_UserRemarks)";
                  // AddWithValue appends, so the list is cleared each pass; otherwise the second
                  // row would repeat every parameter name.
                  myCommand.Parameters.Clear();
                  // A null array entry is stored as an empty string.
                  myCommand.Parameters.AddWithValue("@Eo_UserId", UserId[i] ?? "");
                  myCommand.Parameters.AddWithValue("@Eo_UserLog", UserLog[i] ?? "");
                  myCommand.Parameters.AddWithValue("@Eo_UserName", UserName[i] ?? "");
                  myCommand.Parameters.AddWithValue("@Eo_UserState", UserSta[i] ?? "");
                  myCommand.Parameters.AddWithValue("@Eo_UserWeave", UserSzb[i] ?? "");
                  myCommand.Parameters.AddWithValue("@Eo_UserRemarks", UserRemark[i] ?? "");
                  myCommand.ExecuteNonQuery();

              }

              myTrans.Commit();
              // "1" means all k rows were committed together.
              return "1";
          }

          catch (Exception)
          {
              // Any exception, including an array shorter than k, rolls back every row of the
              // batch and returns "0"; the exception itself is not passed on.
              myTrans.Rollback();
              return "0";
          }
          finally
          {
              // Runs on both the success and the failure path, so the connection is closed either
              // way.
              conn.Close();
          }
      }

      /// <summary>
      /// 生成ExcelId
      /// </summary>
      /// <returns></returns>
      public string CreateExcelId(int i)
      {
          // The time stamp uses hhmmssff for the time part, and i is appended as plain digits. For
          // example, 03:04:05.67 with i = 12 ends in "03040567" followed by "12", so the length
          // grows with the number of digits in i.
          string strId = System.DateTime.Now.ToString("yyyyMMddhhmmssff");
          strId += i;
          return strId;
      }
      /// <summary>
      /// 根据教师编号获取用户信息
      /// </summary>
      /// <param name="strWhere"></param>
      /// <returns></returns> 
      public DataSet GetUserResult(string strWhere)
      {
          StringBuilder strSql = new StringBuilder();
          // Unlike GetUserDpResult, both structure subqueries are left-joined to Os_User. Every
          // user appears, with null Teaching* or Department* columns when no matching link exists,
          // and a user with several links gives several rows.
          strSql.Append("select Eo_UserId,Eo_UserName,Eo_UserState,Eo_UserWeave,T7.StructureTeacherId,T7.TeachingId,T7.TeachingName,T7.TeachersNo,T7.DepartmentId,T7.DepartmentName from(select T8.Eo_UserId,T8.Eo_UserLog as TeachersNo,T8.Eo_UserName,T8.Eo_UserState,T8.Eo_UserWeave,T5.StructureTeacherId,T5.TeachingId,T5.TeachingName,T6.DepartmentId,T6.DepartmentName from Os_User T8 left join(select T3.StructureTeacherId,T3.StructureNo as TeachingId,T3.TeachersNo,T3.StructureName as TeachingName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='教研室')  T5 on T8.Eo_UserLog=T5.TeachersNo left join (select T3.TeachersNo,T3.StructureNo as DepartmentId,T3.StructureName as DepartmentName from (select T1.StructureTeacherId,T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo where Administrator='是')T6 on T8.Eo_UserLog=T6.TeachersNo)T7");
          // strWhere filters the derived table T7, whose TeachersNo column holds Eo_UserLog, so
          // columns are used without a table prefix.
          if (strWhere.Trim() != "")
          {
              strSql.Append(" where " + strWhere);
          }
          return DbHelperSQL.Query(strSql.ToString());
      }
      /// <summary>
      /// 查询用户对应单项信息
      /// </summary>
      /// <param name="strWhere"></param>
      /// <returns></returns>
      public DataSet GetListOne(string strWhere)
      {
          StringBuilder strSql = new StringBuilder();
          // Like GetTList, but returns every Os_User column, including Eo_UserPwd and
          // Eo_UserPopedom, plus StructureName as t1.StructureName.
          strSql.Append("select Os_User.Eo_UserId,Os_User.Eo_UserLog,Os_User.Eo_UserPwd,Os_User.Eo_UserName,Os_User.Eo_UserPopedom,Os_User.Eo_UserState,Os_User.Eo_UserWeave,Os_User.Eo_UserRemarks,t1.StructureName FROM (Os_User LEFT JOIN (select Os_Structure.StructureName,Os_StructureTeacher.TeachersNo FROM(Os_StructureTeacher INNER JOIN Os_Structure ON Os_Structure.StructureNo=Os_StructureTeacher.StructureNo INNER JOIN Os_OrganizationalStructure ON Os_Structure.OrganizationalStructureNo=Os_OrganizationalStructure.OrganizationalStructureNo) where Os_StructureTeacher.History='否' and Administrator='是')t1  ON Os_User.Eo_UserLog=t1.TeachersNo) ");
          // Compares with "" without trimming, unlike the other queries. The select ends with a
          // space, so "where " needs none in front.
          if (strWhere != "")
          {
              strSql.Append("where "+strWhere);
          }
          return DbHelperSQL.Query(strSql.ToString());
      }
      /// <summary>
      /// 获取教师组织机构结构对应关系信息
      /// </summary>
      /// <param name="strWhere"></param>
      /// <returns></returns>
      public DataSet GetStructureTeacherResult(string strWhere)
      {
          StringBuilder strSql = new StringBuilder();
          // T2.* returns every Os_StructureTeacher column, so the shape of the result follows that
          // table. Filters may use T1 or T2.
          strSql.Append("select T1.StructureName,T2.* from Os_Structure T1 inner join Os_StructureTeacher T2 on T1.StructureNo=T2.StructureNo");
          if (strWhere.Trim() != "")
          {
              strSql.Append(" where " + strWhere);
          }
          return DbHelperSQL.Query(strSql.ToString());
      }
      /// <summary>
      /// 获取教研室教师名单
      /// </summary>
      /// <param name="strWhere"></param>
      /// <returns></returns>
      public DataSet GetDepartmentPeople(string strWhere)
      {
          StringBuilder strSql = new StringBuilder();
          // A user is returned once for each Os_StructureTeacher row with a matching TeachersNo,
          // whatever its History value.
          strSql.Append("select T1.* from Os_User T1 inner join Os_StructureTeacher T2 on T1.Eo_UserLog=T2.TeachersNo");
          if (strWhere.Trim() != "")
          {
              strSql.Append(" where " + strWhere);
          }
          return DbHelperSQL.Query(strSql.ToString());
      }
      /// <summary>
      /// 教师信息
      /// </summary>
      /// <returns></returns>
      public DataSet GetResult(string OrganizationalStructure, string strWhere)
      {
          StringBuilder strSql = new StringBuilder();
          // T5 holds links whose History is '否' together with their structure name and the
          // Administrator value of the organization. Os_User is left-joined to it, so users
          // without a link keep null T5 columns.
          strSql.Append("  select T1.Eo_UserLog,T1.Eo_UserName,T1.Eo_UserState,T1.Eo_UserPopedom,T5.*from Os_User T1 left join (select T3.TeachersNo,T3.StructureNo ,T3.StructureName,T4.Administrator  from (select T1.StructureTeacherId,");
          strSql.Append("T1.StructureNo as StructureNo,T1.TeachersNo,T1.Position,T1.History,T2.StructureName,T2.OrganizationalStructureNo from Os_StructureTeacher T1 inner join Os_Structure T2 on T1.StructureNo =T2.StructureNo where T1.History='否')T3 ");
          // OrganizationalStructure is inserted right after the join to T4 inside T5. It must be
          // empty or a complete clause over T3 and T4, such as a where condition, while strWhere
          // filters the outer result.
          strSql.Append("inner join Os_OrganizationalStructure T4 on T3.OrganizationalStructureNo=T4.OrganizationalStructureNo "+OrganizationalStructure+")T5 on T1.Eo_UserLog=T5.TeachersNo  ");
          if (strWhere.Trim() != "")
          {
              strSql.Append(" where " + strWhere);
          }
          return DbHelperSQL.Query(strSql.ToString());
      }
      /// <summary>
      /// 自动生成ID
      /// </summary>
      /// <returns></returns>
      public string CreateId()
      {
          // IDs are the yyyyMMdd date followed by a four-digit counter taken from the highest ID
          // already stored with that prefix.
          string Pre = string.Format("{0:yyyyMMdd}", DateTime.Now);
          string sqlIdMaxPre = "SELECT MAX(Eo_UserId) FROM Os_User WHERE Eo_UserId LIKE '" + Pre + "%'";
          using SqlDataReader dr = DbHelperSQL.ExecuteReader(sqlIdMaxPre.ToString());
          // The reader from the using declaration stays open until the method returns.
          string MaxId = "0000";
          if (dr.Read())
          {
              // A NULL maximum (no IDs with this prefix) keeps "0000". Otherwise Substring(8, 4)
              // takes the four characters after the 8-character prefix, so a stored ID needs at
              // least 12 characters.
              MaxId = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8, 4);
          }
          int intId = 1;
          // Example: a maximum ending in "0041" parses to 41 and gives 42, so the result is the
          // prefix plus "0042". With none stored it is the prefix plus "0001". int.Parse throws if
          // those characters aren't digits, and a counter above 9999 prints five digits.
          intId = int.Parse(MaxId) + 1;
          Pre += string.Format("{0:0000}", intId);
          return Pre;
      }

        #endregion  BasicMethod
    }
}
