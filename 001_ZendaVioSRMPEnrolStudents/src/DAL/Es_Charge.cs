/*
 * Reads and writes fee payment rows in the Es_Charge table through DbHelperSQL and builds report
 * queries that join payments to students and classes. The single-row methods bind values as typed
 * SqlParameters keyed on St_ChargeId, while the list and report methods append caller-supplied
 * condition text after a where keyword. CreateId hands out date-prefixed sequential ids by reading
 * the current maximum. The three report queries link Es_Charge to Es_Student through the exam
 * number (St_ChargeExam = St_Exam) and Es_Student to Es_Class through St_Student_Class.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Maticsoft.DBUtility;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.DAL
{
	/// <summary>
	/// 数据访问类:Es_Charge
	/// </summary>
	public class Es_Charge
	{
		public Es_Charge()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_ChargeId)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_Charge");
			strSql.Append(" where St_ChargeId=@St_ChargeId ");
			// St_ChargeId is bound as VarChar(50), the same size used for the key in every method
			// here.
			SqlParameter[] parameters = {
					new SqlParameter("@St_ChargeId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_ChargeId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Charge model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_Charge(");
			strSql.Append("St_ChargeId,St_ChargeExam,St_ChargeNames,St_Charge,St_ChargeNum,St_ChargeTime,St_ChargeSort,St_ChargeTemp)");
			strSql.Append(" values (");
			strSql.Append("@St_ChargeId,@St_ChargeExam,@St_ChargeNames,@St_Charge,@St_ChargeNum,@St_ChargeTime,@St_ChargeSort,@St_ChargeTemp)");
			SqlParameter[] parameters = {
					new SqlParameter("@St_ChargeId", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeExam", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeNames", SqlDbType.VarChar,50),
					new SqlParameter("@St_Charge", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeNum", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeTime", SqlDbType.DateTime),
					new SqlParameter("@St_ChargeSort", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeTemp", SqlDbType.VarChar,50)};
			// Values fill the parameters by array index, so this order must follow the array
			// above; St_ChargeTime is the only non-text column.
			parameters[0].Value = model.St_ChargeId;
			parameters[1].Value = model.St_ChargeExam;
			parameters[2].Value = model.St_ChargeNames;
			parameters[3].Value = model.St_Charge;
			parameters[4].Value = model.St_ChargeNum;
			parameters[5].Value = model.St_ChargeTime;
			parameters[6].Value = model.St_ChargeSort;
			parameters[7].Value = model.St_ChargeTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Charge model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Es_Charge set ");
			strSql.Append("St_ChargeExam=@St_ChargeExam,");
			strSql.Append("St_ChargeNames=@St_ChargeNames,");
			strSql.Append("St_Charge=@St_Charge,");
			strSql.Append("St_ChargeNum=@St_ChargeNum,");
			strSql.Append("St_ChargeTime=@St_ChargeTime,");
			strSql.Append("St_ChargeSort=@St_ChargeSort,");
			strSql.Append("St_ChargeTemp=@St_ChargeTemp");
			strSql.Append(" where St_ChargeId=@St_ChargeId ");
			// St_ChargeId appears only in the where clause and is never changed; parameters bind
			// by name, so the array order need not follow the set list. An id with no row updates
			// nothing.
			SqlParameter[] parameters = {
					new SqlParameter("@St_ChargeId", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeExam", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeNames", SqlDbType.VarChar,50),
					new SqlParameter("@St_Charge", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeNum", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeTime", SqlDbType.DateTime),
					new SqlParameter("@St_ChargeSort", SqlDbType.VarChar,50),
					new SqlParameter("@St_ChargeTemp", SqlDbType.VarChar,50)};
			parameters[0].Value = model.St_ChargeId;
			parameters[1].Value = model.St_ChargeExam;
			parameters[2].Value = model.St_ChargeNames;
			parameters[3].Value = model.St_Charge;
			parameters[4].Value = model.St_ChargeNum;
			parameters[5].Value = model.St_ChargeTime;
			parameters[6].Value = model.St_ChargeSort;
			parameters[7].Value = model.St_ChargeTemp;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_ChargeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Es_Charge ");
			strSql.Append(" where St_ChargeId=@St_ChargeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_ChargeId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_ChargeId;

			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Charge GetModel(string St_ChargeId)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 St_ChargeId,St_ChargeExam,St_ChargeNames,St_Charge,St_ChargeNum,St_ChargeTime,St_ChargeSort,St_ChargeTemp from Es_Charge ");
			strSql.Append(" where St_ChargeId=@St_ChargeId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_ChargeId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_ChargeId;

			ZendaVio.SRMP.EnrolStudents.Model.Es_Charge model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Charge();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// top 1 leaves at most one row; no row makes the method return null rather than an
			// empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				model.St_ChargeId=ds.Tables[0].Rows[0]["St_ChargeId"].ToString();
				model.St_ChargeExam=ds.Tables[0].Rows[0]["St_ChargeExam"].ToString();
				model.St_ChargeNames=ds.Tables[0].Rows[0]["St_ChargeNames"].ToString();
				model.St_Charge=ds.Tables[0].Rows[0]["St_Charge"].ToString();
				model.St_ChargeNum=ds.Tables[0].Rows[0]["St_ChargeNum"].ToString();
				// An empty St_ChargeTime (DBNull gives an empty string) leaves the model's default
				// time instead of reaching DateTime.Parse.
				if(ds.Tables[0].Rows[0]["St_ChargeTime"].ToString()!="")
				{
					model.St_ChargeTime=DateTime.Parse(ds.Tables[0].Rows[0]["St_ChargeTime"].ToString());
				}
				model.St_ChargeSort=ds.Tables[0].Rows[0]["St_ChargeSort"].ToString();
				model.St_ChargeTemp=ds.Tables[0].Rows[0]["St_ChargeTemp"].ToString();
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
			strSql.Append("select St_ChargeId,St_ChargeExam,St_ChargeNames,St_Charge,St_ChargeNum,St_ChargeTime,St_ChargeSort,St_ChargeTemp ");
			strSql.Append(" FROM Es_Charge ");
			// The condition is appended as SQL text and is given without the where keyword; an
			// empty or whitespace string lists every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		
		/// <summary>
		/// 创建ID
		/// </summary>
		public string CreateId()
		{
			
			// The id starts with today's date as eight digits in yyyyMMdd form, followed by a
			// four-digit daily counter.
			string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
				
			string sql = "SELECT MAX(St_ChargeId) FROM Es_Charge WHERE St_ChargeId LIKE '" + id + "%'";
            using SqlDataReader reader = DbHelperSQL.ExecuteReader(sql);
            // MAX over ids with today's prefix yields DBNull when none exist yet, which maps to
            // 0000; otherwise characters 8 to 11 of the highest id are its counter.
            string max="0000";
			if (reader.Read())
			{
                   
					 max = reader.IsDBNull(0) ? "0000" : reader.GetString(0).Substring(8, 4);
					
			}
				
			int num = 1;
                
			// Example: if today's highest id ends in 0041, num is 42 and the new id ends in 0042;
			// the first id of a day ends in 0001.
			num = int.Parse(max) + 1;
				
			id = id + string.Format("{0:0000}", num);
			return id;
			
			
		}
		/// <summary>
		/// 班级关联缴费列表
		/// </summary>
		public DataSet GetclassList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// St_Money is the amount still owed: St_Charge_All minus all payments for the
			// student's exam number minus St_derate. With 3000 due, payments of 1000 and 500 and a
			// 200 reduction it is 1300; isnull counts a student with no payments as having paid 0.
			strSql.Append("select *, (s.St_Charge_All - isnull(ch.St_AllMoney,0) - s.St_derate) as St_Money ");
			strSql.Append(" FROM Es_Student AS S LEFT OUTER JOIN Es_Class AS CL ON CL.St_ClassId = S.St_Student_Class ");
			// Payments are summed per exam number before the join, so each student meets at most
			// one total row; every St_Charge value must cast to int or the query fails.
			strSql.Append("LEFT OUTER JOIN (select st_chargeExam,sum(cast(St_charge as int)) as St_AllMoney from Es_Charge group by st_chargeExam ) AS CH ON CH.St_ChargeExam = S.St_Exam");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 收费操作表
		/// </summary>
		public DataSet GetargeList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT *,convert(VarChar(100),St_ChargeTime,23) as St_ChargeTime1 ");
			// Here each payment row is joined on its own, so a student appears once per payment,
			// or once with null payment columns if there are none. St_ChargeTime1 is the date as
			// yyyy-mm-dd text (style 23).
			strSql.Append(" FROM Es_Student AS S LEFT OUTER JOIN Es_Charge AS CH ON CH.St_ChargeExam = S.St_Exam  ");
			strSql.Append("LEFT OUTER JOIN Es_Class AS CL ON CL.St_ClassId = S.St_Student_Class");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// 到账统计列表
		/// </summary>
		public DataSet GetdaoageList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Same joins as GetargeList, but only the exam number, name, class name and payment
			// columns are returned.
			strSql.Append("SELECT St_Exam,St_Name,St_ClassName,St_ChargeId,St_ChargeNames,St_ChargeTime,St_ChargeNum");
			strSql.Append(" FROM Es_Student AS S LEFT OUTER JOIN Es_Charge AS CH ON CH.St_ChargeExam = S.St_Exam  ");
			strSql.Append("LEFT OUTER JOIN Es_Class AS CL ON CL.St_ClassId = S.St_Student_Class");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
