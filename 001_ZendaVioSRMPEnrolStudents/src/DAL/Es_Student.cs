/*
 * Reads and writes rows of the Es_Student table through the static DbHelperSQL helper, and keeps
 * no state between calls. Each method builds its SQL text anew, runs it, and either maps the
 * result into a Model.Es_Student or returns the raw DataSet. The list queries take a
 * caller-written condition that is appended after " where " as it stands. CreateId and CreateNum
 * derive the next key from the current date and the highest stored value. Services opens its own
 * connection and runs a batch of class updates as one transaction.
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
	/// 数据访问类:Es_Student
	/// </summary>
	public class Es_Student
	{
		/// <summary>
		/// The constructor sets nothing, so instances can be created freely and share nothing.
		/// </summary>
		public Es_Student()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_StudentId)
		{
			// Counts rows whose key equals the argument and passes that count to
			// DbHelperSQL.Exists, whose answer is returned unchanged.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Es_Student");
			strSql.Append(" where St_StudentId=@St_StudentId ");
			// The key is declared as VarChar of size 50, the same width every method in this class
			// uses for St_StudentId.
			SqlParameter[] parameters = {
					new SqlParameter("@St_StudentId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_StudentId;

			return DbHelperSQL.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Student model)
		{
			// Inserts one row holding all 47 columns taken from the model; the caller must have
			// filled St_StudentId already, for instance from CreateId.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Es_Student(");
            // The column list, the value list and the parameter array name the same 47 fields;
            // SqlClient binds by parameter name, so the text order can differ, but each name must
            // appear in both lists.
            strSql.Append("St_StudentId,St_Exam,St_Name,St_Brith,St_Sex,St_School,St_SchoolLog,St_School_Remarks,St_Phone,St_State,St_IdentityCard,St_Speciality,St_Specialitys,St_SpecialityLog,St_SpecialityLogs,St_User,St_Time,St_Live,St_GoverFace,St_Long,St_Address,St_Code,St_ParentAppellation,St_ParentsAppellation,St_ParentName,St_ParentsName,St_ParentWork,St_ParentsWork,St_ParentPhone,St_ParentsPhone,St_GradeAll,St_GradeChinese,St_GradeMath,St_GradeEnglish,St_GradePhysics,St_GradeChymist,St_GradePolity,St_GradeHistroy,St_GradeOther,St_Charge_All,St_Actual,St_derate,St_Charge_State,St_Student_Class,St_StudentYear,St_Student_Temp1,St_Student_Temp2)");
			strSql.Append(" values (");
            strSql.Append("@St_StudentId,@St_Exam,@St_Name,@St_Brith,@St_Sex,@St_School,@St_SchoolLog,@St_School_Remarks,@St_Phone,@St_State,@St_IdentityCard,@St_Speciality,@St_Specialitys,@St_SpecialityLog,@St_SpecialityLogs,@St_User,@St_Time,@St_Live,@St_GoverFace,@St_Long,@St_Address,@St_Code,@St_ParentAppellation,@St_ParentsAppellation,@St_ParentName,@St_ParentsName,@St_ParentWork,@St_ParentsWork,@St_ParentPhone,@St_ParentsPhone,@St_GradeAll,@St_GradeChinese,@St_GradeMath,@St_GradeEnglish,@St_GradePhysics,@St_GradeChymist,@St_GradePolity,@St_GradeHistroy,@St_GradeOther,@St_Charge_All,@St_Actual,@St_derate,@St_Charge_State,@St_Student_Class,@St_StudentYear,@St_Student_Temp1,@St_Student_Temp2)");
			// Every parameter is VarChar of size 50 except St_Time, which is DateTime; with an
			// explicit size, a longer string value is cut to 50 characters when it is sent.
			SqlParameter[] parameters = {
					new SqlParameter("@St_StudentId", SqlDbType.VarChar,50),
					new SqlParameter("@St_Exam", SqlDbType.VarChar,50),
					new SqlParameter("@St_Name", SqlDbType.VarChar,50),
					new SqlParameter("@St_Brith", SqlDbType.VarChar,50),
					new SqlParameter("@St_Sex", SqlDbType.VarChar,50),
					new SqlParameter("@St_School", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolLog", SqlDbType.VarChar,50),
					new SqlParameter("@St_School_Remarks", SqlDbType.VarChar,50),
					new SqlParameter("@St_Phone", SqlDbType.VarChar,50),
					new SqlParameter("@St_State", SqlDbType.VarChar,50),
					new SqlParameter("@St_IdentityCard", SqlDbType.VarChar,50),
					new SqlParameter("@St_Speciality", SqlDbType.VarChar,50),
					new SqlParameter("@St_Specialitys", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityLog", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityLogs", SqlDbType.VarChar,50),
					new SqlParameter("@St_User", SqlDbType.VarChar,50),
					new SqlParameter("@St_Time", SqlDbType.DateTime),
					new SqlParameter("@St_Live", SqlDbType.VarChar,50),
					new SqlParameter("@St_GoverFace", SqlDbType.VarChar,50),
					new SqlParameter("@St_Long", SqlDbType.VarChar,50),
					new SqlParameter("@St_Address", SqlDbType.VarChar,50),
					new SqlParameter("@St_Code", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentAppellation", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsAppellation", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentName", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsName", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentWork", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsWork", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentPhone", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsPhone", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeAll", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeChinese", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeMath", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeEnglish", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradePhysics", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeChymist", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradePolity", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeHistroy", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeOther", SqlDbType.VarChar,50),
					new SqlParameter("@St_Charge_All", SqlDbType.VarChar,50),
					new SqlParameter("@St_Actual", SqlDbType.VarChar,50),
					new SqlParameter("@St_derate", SqlDbType.VarChar,50),
					new SqlParameter("@St_Charge_State", SqlDbType.VarChar,50),
					new SqlParameter("@St_Student_Class", SqlDbType.VarChar,50),
					new SqlParameter("@St_StudentYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_Student_Temp1", SqlDbType.VarChar,50),
					new SqlParameter("@St_Student_Temp2", SqlDbType.VarChar,50)};
			// Array indexes must stay in step with the declarations above; inserting a parameter
			// in the middle shifts every later index, and each value would then go to the wrong
			// column.
			parameters[0].Value = model.St_StudentId;
			parameters[1].Value = model.St_Exam;
			parameters[2].Value = model.St_Name;
			parameters[3].Value = model.St_Brith;
			parameters[4].Value = model.St_Sex;
			parameters[5].Value = model.St_School;
			parameters[6].Value = model.St_SchoolLog;
			parameters[7].Value = model.St_School_Remarks;
			parameters[8].Value = model.St_Phone;
			parameters[9].Value = model.St_State;
			parameters[10].Value = model.St_IdentityCard;
			parameters[11].Value = model.St_Speciality;
			parameters[12].Value = model.St_Specialitys;
			parameters[13].Value = model.St_SpecialityLog;
			parameters[14].Value = model.St_SpecialityLogs;
			parameters[15].Value = model.St_User;
			// Index 16 is the DateTime parameter, so St_Time is passed as the model's DateTime
			// value rather than as text.
			parameters[16].Value = model.St_Time;
			parameters[17].Value = model.St_Live;
			parameters[18].Value = model.St_GoverFace;
			parameters[19].Value = model.St_Long;
			parameters[20].Value = model.St_Address;
			parameters[21].Value = model.St_Code;
			parameters[22].Value = model.St_ParentAppellation;
			parameters[23].Value = model.St_ParentsAppellation;
			parameters[24].Value = model.St_ParentName;
			parameters[25].Value = model.St_ParentsName;
			parameters[26].Value = model.St_ParentWork;
			parameters[27].Value = model.St_ParentsWork;
			parameters[28].Value = model.St_ParentPhone;
			parameters[29].Value = model.St_ParentsPhone;
			parameters[30].Value = model.St_GradeAll;
			parameters[31].Value = model.St_GradeChinese;
			parameters[32].Value = model.St_GradeMath;
			parameters[33].Value = model.St_GradeEnglish;
			parameters[34].Value = model.St_GradePhysics;
			parameters[35].Value = model.St_GradeChymist;
			parameters[36].Value = model.St_GradePolity;
			parameters[37].Value = model.St_GradeHistroy;
			parameters[38].Value = model.St_GradeOther;
			parameters[39].Value = model.St_Charge_All;
			parameters[40].Value = model.St_Actual;
			parameters[41].Value = model.St_derate;
			parameters[42].Value = model.St_Charge_State;
			parameters[43].Value = model.St_Student_Class;
			parameters[44].Value = model.St_StudentYear;
			parameters[45].Value = model.St_Student_Temp1;
			parameters[46].Value = model.St_Student_Temp2;

			// The affected-row count returned by ExecuteSql is discarded, so the caller learns
			// only whether an exception was raised.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Student model)
		{
			// Overwrites every non-key column with the model's values, so a model loaded by
			// GetModel and then partly changed keeps its other fields; a freshly built model would
			// write its defaults over them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Es_Student set ");
			strSql.Append("St_Exam=@St_Exam,");
			strSql.Append("St_Name=@St_Name,");
			strSql.Append("St_Brith=@St_Brith,");
			strSql.Append("St_Sex=@St_Sex,");
			strSql.Append("St_School=@St_School,");
			strSql.Append("St_SchoolLog=@St_SchoolLog,");
			strSql.Append("St_School_Remarks=@St_School_Remarks,");
			strSql.Append("St_Phone=@St_Phone,");
			strSql.Append("St_State=@St_State,");
			strSql.Append("St_IdentityCard=@St_IdentityCard,");
			strSql.Append("St_Speciality=@St_Speciality,");
			strSql.Append("St_Specialitys=@St_Specialitys,");
			strSql.Append("St_SpecialityLog=@St_SpecialityLog,");
			strSql.Append("St_SpecialityLogs=@St_SpecialityLogs,");
			strSql.Append("St_User=@St_User,");
			strSql.Append("St_Time=@St_Time,");
			strSql.Append("St_Live=@St_Live,");
			strSql.Append("St_GoverFace=@St_GoverFace,");
			strSql.Append("St_Long=@St_Long,");
			strSql.Append("St_Address=@St_Address,");
			strSql.Append("St_Code=@St_Code,");
			strSql.Append("St_ParentAppellation=@St_ParentAppellation,");
			strSql.Append("St_ParentsAppellation=@St_ParentsAppellation,");
			strSql.Append("St_ParentName=@St_ParentName,");
			strSql.Append("St_ParentsName=@St_ParentsName,");
			strSql.Append("St_ParentWork=@St_ParentWork,");
			strSql.Append("St_ParentsWork=@St_ParentsWork,");
			strSql.Append("St_ParentPhone=@St_ParentPhone,");
			strSql.Append("St_ParentsPhone=@St_ParentsPhone,");
			strSql.Append("St_GradeAll=@St_GradeAll,");
			strSql.Append("St_GradeChinese=@St_GradeChinese,");
			strSql.Append("St_GradeMath=@St_GradeMath,");
			strSql.Append("St_GradeEnglish=@St_GradeEnglish,");
			strSql.Append("St_GradePhysics=@St_GradePhysics,");
			strSql.Append("St_GradeChymist=@St_GradeChymist,");
			strSql.Append("St_GradePolity=@St_GradePolity,");
			strSql.Append("St_GradeHistroy=@St_GradeHistroy,");
			strSql.Append("St_GradeOther=@St_GradeOther,");
			strSql.Append("St_Charge_All=@St_Charge_All,");
			strSql.Append("St_Actual=@St_Actual,");
			strSql.Append("St_derate=@St_derate,");
			strSql.Append("St_Charge_State=@St_Charge_State,");
			strSql.Append("St_Student_Class=@St_Student_Class,");
			strSql.Append("St_StudentYear=@St_StudentYear,");
			strSql.Append("St_Student_Temp1=@St_Student_Temp1,");
			strSql.Append("St_Student_Temp2=@St_Student_Temp2");
			// The key is used only to find the row; if no row matches, nothing changes and no
			// error reaches the caller.
			strSql.Append(" where St_StudentId=@St_StudentId ");
			// The layout matches Add exactly, so the two arrays can be kept in step by comparing
			// them line by line; @St_StudentId at index 0 feeds only the where clause.
			SqlParameter[] parameters = {
					new SqlParameter("@St_StudentId", SqlDbType.VarChar,50),
					new SqlParameter("@St_Exam", SqlDbType.VarChar,50),
					new SqlParameter("@St_Name", SqlDbType.VarChar,50),
					new SqlParameter("@St_Brith", SqlDbType.VarChar,50),
					new SqlParameter("@St_Sex", SqlDbType.VarChar,50),
					new SqlParameter("@St_School", SqlDbType.VarChar,50),
					new SqlParameter("@St_SchoolLog", SqlDbType.VarChar,50),
					new SqlParameter("@St_School_Remarks", SqlDbType.VarChar,50),
					new SqlParameter("@St_Phone", SqlDbType.VarChar,50),
					new SqlParameter("@St_State", SqlDbType.VarChar,50),
					new SqlParameter("@St_IdentityCard", SqlDbType.VarChar,50),
					new SqlParameter("@St_Speciality", SqlDbType.VarChar,50),
					new SqlParameter("@St_Specialitys", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityLog", SqlDbType.VarChar,50),
					new SqlParameter("@St_SpecialityLogs", SqlDbType.VarChar,50),
					new SqlParameter("@St_User", SqlDbType.VarChar,50),
					new SqlParameter("@St_Time", SqlDbType.DateTime),
					new SqlParameter("@St_Live", SqlDbType.VarChar,50),
					new SqlParameter("@St_GoverFace", SqlDbType.VarChar,50),
					new SqlParameter("@St_Long", SqlDbType.VarChar,50),
					new SqlParameter("@St_Address", SqlDbType.VarChar,50),
					new SqlParameter("@St_Code", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentAppellation", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsAppellation", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentName", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsName", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentWork", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsWork", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentPhone", SqlDbType.VarChar,50),
					new SqlParameter("@St_ParentsPhone", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeAll", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeChinese", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeMath", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeEnglish", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradePhysics", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeChymist", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradePolity", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeHistroy", SqlDbType.VarChar,50),
					new SqlParameter("@St_GradeOther", SqlDbType.VarChar,50),
					new SqlParameter("@St_Charge_All", SqlDbType.VarChar,50),
					new SqlParameter("@St_Actual", SqlDbType.VarChar,50),
					new SqlParameter("@St_derate", SqlDbType.VarChar,50),
					new SqlParameter("@St_Charge_State", SqlDbType.VarChar,50),
					new SqlParameter("@St_Student_Class", SqlDbType.VarChar,50),
					new SqlParameter("@St_StudentYear", SqlDbType.VarChar,50),
					new SqlParameter("@St_Student_Temp1", SqlDbType.VarChar,50),
					new SqlParameter("@St_Student_Temp2", SqlDbType.VarChar,50)};
			// Same index-to-property mapping as in Add, index 16 again being the DateTime St_Time.
			parameters[0].Value = model.St_StudentId;
			parameters[1].Value = model.St_Exam;
			parameters[2].Value = model.St_Name;
			parameters[3].Value = model.St_Brith;
			parameters[4].Value = model.St_Sex;
			parameters[5].Value = model.St_School;
			parameters[6].Value = model.St_SchoolLog;
			parameters[7].Value = model.St_School_Remarks;
			parameters[8].Value = model.St_Phone;
			parameters[9].Value = model.St_State;
			parameters[10].Value = model.St_IdentityCard;
			parameters[11].Value = model.St_Speciality;
			parameters[12].Value = model.St_Specialitys;
			parameters[13].Value = model.St_SpecialityLog;
			parameters[14].Value = model.St_SpecialityLogs;
			parameters[15].Value = model.St_User;
			parameters[16].Value = model.St_Time;
			parameters[17].Value = model.St_Live;
			parameters[18].Value = model.St_GoverFace;
			parameters[19].Value = model.St_Long;
			parameters[20].Value = model.St_Address;
			parameters[21].Value = model.St_Code;
			parameters[22].Value = model.St_ParentAppellation;
			parameters[23].Value = model.St_ParentsAppellation;
			parameters[24].Value = model.St_ParentName;
			parameters[25].Value = model.St_ParentsName;
			parameters[26].Value = model.St_ParentWork;
			parameters[27].Value = model.St_ParentsWork;
			parameters[28].Value = model.St_ParentPhone;
			parameters[29].Value = model.St_ParentsPhone;
			parameters[30].Value = model.St_GradeAll;
			parameters[31].Value = model.St_GradeChinese;
			parameters[32].Value = model.St_GradeMath;
			parameters[33].Value = model.St_GradeEnglish;
			parameters[34].Value = model.St_GradePhysics;
			parameters[35].Value = model.St_GradeChymist;
			parameters[36].Value = model.St_GradePolity;
			parameters[37].Value = model.St_GradeHistroy;
			parameters[38].Value = model.St_GradeOther;
			parameters[39].Value = model.St_Charge_All;
			parameters[40].Value = model.St_Actual;
			parameters[41].Value = model.St_derate;
			parameters[42].Value = model.St_Charge_State;
			parameters[43].Value = model.St_Student_Class;
			parameters[44].Value = model.St_StudentYear;
			parameters[45].Value = model.St_Student_Temp1;
			parameters[46].Value = model.St_Student_Temp2;

			// The affected-row count is discarded here too, so an update of a missing key looks
			// the same as a successful one.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_StudentId)
		{
			
			// Removes the row whose key matches; "delete Es_Student" without FROM is valid T-SQL.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete Es_Student ");
			strSql.Append(" where St_StudentId=@St_StudentId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_StudentId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_StudentId;

			// A key with no matching row deletes nothing and raises no error.
			DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
		}
	


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Student GetModel(string St_StudentId)
		{
			
			// Loads one row by key into a new model, or returns null when no row matches.
			StringBuilder strSql=new StringBuilder();
            // "top 1" limits the result to one row, so even if the key were stored twice, only one
            // row would be mapped.
            strSql.Append("select  top 1 St_StudentId,St_Exam,St_Name,St_Brith,St_Sex,St_School,St_SchoolLog,St_School_Remarks,St_Phone,St_State,St_IdentityCard,St_Speciality,St_Specialitys,St_SpecialityLog,St_SpecialityLogs,St_User,St_Time,St_Live,St_GoverFace,St_Long,St_Address,St_Code,St_ParentAppellation,St_ParentsAppellation,St_ParentName,St_ParentsName,St_ParentWork,St_ParentsWork,St_ParentPhone,St_ParentsPhone,St_GradeAll,St_GradeChinese,St_GradeMath,St_GradeEnglish,St_GradePhysics,St_GradeChymist,St_GradePolity,St_GradeHistroy,St_GradeOther,St_Charge_All,St_Actual,St_derate,St_Charge_State,St_Student_Class,St_StudentYear,St_Student_Temp1,St_Student_Temp2 from Es_Student ");
			strSql.Append(" where St_StudentId=@St_StudentId ");
			SqlParameter[] parameters = {
					new SqlParameter("@St_StudentId", SqlDbType.VarChar,50)			};
			parameters[0].Value = St_StudentId;

			// The model is created before the query but is returned only in the found branch; the
			// empty branch discards it.
			ZendaVio.SRMP.EnrolStudents.Model.Es_Student model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Student();
			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Zero rows is the only case that yields null, so callers must check for null before
			// using the result.
			if(ds.Tables[0].Rows.Count>0)
			{
				DataRow row=ds.Tables[0].Rows[0];
				// Each string column goes through ToString, so a NULL in the database (DBNull)
				// becomes an empty string, never null.
				model.St_StudentId=row["St_StudentId"].ToString();
				model.St_Exam=row["St_Exam"].ToString();
				model.St_Name=row["St_Name"].ToString();
				model.St_Brith=row["St_Brith"].ToString();
				model.St_Sex=row["St_Sex"].ToString();
				model.St_School=row["St_School"].ToString();
				model.St_SchoolLog=row["St_SchoolLog"].ToString();
				model.St_School_Remarks=row["St_School_Remarks"].ToString();
				model.St_Phone=row["St_Phone"].ToString();
				model.St_State=row["St_State"].ToString();
				model.St_IdentityCard=row["St_IdentityCard"].ToString();
				model.St_Speciality=row["St_Speciality"].ToString();
				model.St_Specialitys=row["St_Specialitys"].ToString();
				model.St_SpecialityLog=row["St_SpecialityLog"].ToString();
				model.St_SpecialityLogs=row["St_SpecialityLogs"].ToString();
				model.St_User=row["St_User"].ToString();
				// A NULL St_Time also gives "", so the parse is skipped and the model keeps its
				// own default for St_Time instead of failing.
				if(row["St_Time"].ToString()!="")
				{
					// The value is turned into text and parsed back under the same current
					// culture, so the round trip returns the stored date and time.
					model.St_Time=DateTime.Parse(row["St_Time"].ToString());
				}
				model.St_Live=row["St_Live"].ToString();
				model.St_GoverFace=row["St_GoverFace"].ToString();
				model.St_Long=row["St_Long"].ToString();
				model.St_Address=row["St_Address"].ToString();
				model.St_Code=row["St_Code"].ToString();
				model.St_ParentAppellation=row["St_ParentAppellation"].ToString();
				model.St_ParentsAppellation=row["St_ParentsAppellation"].ToString();
				model.St_ParentName=row["St_ParentName"].ToString();
				model.St_ParentsName=row["St_ParentsName"].ToString();
				model.St_ParentWork=row["St_ParentWork"].ToString();
				model.St_ParentsWork=row["St_ParentsWork"].ToString();
				model.St_ParentPhone=row["St_ParentPhone"].ToString();
				model.St_ParentsPhone=row["St_ParentsPhone"].ToString();
				model.St_GradeAll=row["St_GradeAll"].ToString();
				model.St_GradeChinese=row["St_GradeChinese"].ToString();
				model.St_GradeMath=row["St_GradeMath"].ToString();
				model.St_GradeEnglish=row["St_GradeEnglish"].ToString();
				model.St_GradePhysics=row["St_GradePhysics"].ToString();
				model.St_GradeChymist=row["St_GradeChymist"].ToString();
				model.St_GradePolity=row["St_GradePolity"].ToString();
				model.St_GradeHistroy=row["St_GradeHistroy"].ToString();
				model.St_GradeOther=row["St_GradeOther"].ToString();
				model.St_Charge_All=row["St_Charge_All"].ToString();
				model.St_Actual=row["St_Actual"].ToString();
				model.St_derate=row["St_derate"].ToString();
				model.St_Charge_State=row["St_Charge_State"].ToString();
				model.St_Student_Class=row["St_Student_Class"].ToString();
				model.St_StudentYear=row["St_StudentYear"].ToString();
				model.St_Student_Temp1=row["St_Student_Temp1"].ToString();
				model.St_Student_Temp2=row["St_Student_Temp2"].ToString();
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
			// Returns every column of matching rows as a DataSet; an empty or blank condition
			// returns the whole table.
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select St_StudentId,St_Exam,St_Name,St_Brith,St_Sex,St_School,St_SchoolLog,St_School_Remarks,St_Phone,St_State,St_IdentityCard,St_Speciality,St_Specialitys,St_SpecialityLog,St_SpecialityLogs,St_User,St_Time,St_Live,St_GoverFace,St_Long,St_Address,St_Code,St_ParentAppellation,St_ParentsAppellation,St_ParentName,St_ParentsName,St_ParentWork,St_ParentsWork,St_ParentPhone,St_ParentsPhone,St_GradeAll,St_GradeChinese,St_GradeMath,St_GradeEnglish,St_GradePhysics,St_GradeChymist,St_GradePolity,St_GradeHistroy,St_GradeOther,St_Charge_All,St_Actual,St_derate,St_Charge_State,St_Student_Class,St_StudentYear,St_Student_Temp1,St_Student_Temp2 ");
			strSql.Append(" FROM Es_Student ");
			// The condition is trimmed only to test for emptiness; a null argument throws here,
			// before any query runs.
			if(strWhere.Trim()!="")
			{
				// The condition is appended verbatim as SQL, so it must use column names and
				// quoting itself; for example "St_Sex='x'" produces "... FROM Es_Student  where
				// St_Sex='x'".
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        /// <summary>
        /// 生成编号
        /// </summary>
        public string CreateExcelId(int i)
        {
            // The timestamp is 16 digits (year to hundredths of a second), and i is appended as
            // decimal text; i=3 gives 17 characters and i=12 gives 18.
            string excelid = DateTime.Now.ToString(@"yyyyMMddHHmmssff");
            // Two calls within the same hundredth of a second with the same i return the same
            // string.
            excelid = excelid + i;
            return excelid;          
        }
        /// <summary>
        /// 生成ID
        /// </summary>
        public string CreateId()
        {
            // The key prefix is the 8-digit current date, and the query takes the highest existing
            // key starting with it; MAX compares strings, which orders correctly as long as the
            // suffixes stay four digits.
            string id = string.Format("{0:yyyyMMdd}", DateTime.Now);
            string sql = "SELECT MAX(St_StudentId) FROM Es_Student WHERE St_StudentId LIKE '" + id + "%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());
            // The reader is disposed by the using declaration above when the method returns;
            // "0000" stands for "no key yet today".
            string curIndex = "0000";
            // MAX always returns one row; when no key has today's prefix, that row holds NULL,
            // which maps to "0000".
            if (dr.Read())
            {
                // Characters 8 to 11 are the sequence after the date; a stored max of
                // prefix+"0007" yields "0007", so the next key ends "0008". A matching key shorter
                // than 12 characters makes Substring throw.
                curIndex = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(8, 4);
            }
            int maxIndex = 1;
            // int.Parse requires those four characters to be digits; otherwise it throws.
            maxIndex = int.Parse(curIndex) + 1;
            // The suffix is padded to four digits; 9999+1 gives "10000", making a 13-character
            // key.
            id += string.Format("{0:0000}", maxIndex);
            // Nothing is reserved here; two calls made before either key is inserted return the
            // same value.
            return id;
        
        }
        /// <summary>
        /// 批量更新学员班级表
        /// </summary>
        public string Services(string[] ExamNo, string[] ClassNo, int k)
        {
            // The BLL objects are used for reads only; they go through DbHelperSQL, not through
            // the transaction opened below.
            ZendaVio.SRMP.EnrolStudents.BLL.Es_Student es = new ZendaVio.SRMP.EnrolStudents.BLL.Es_Student();
            ZendaVio.SRMP.EnrolStudents.BLL.Es_Year ey = new ZendaVio.SRMP.EnrolStudents.BLL.Es_Year();
            // Year rows are filtered on St_YearStates by a fixed status text; this call is outside
            // the try, so any failure here propagates to the caller.
            DataSet ds = ey.GetList("St_YearStates='激活'");
            //事务
            string constr = DbHelperSQL.connectionString;
            // A separate connection is opened so that all the class updates share one transaction;
            // if Open fails, the exception propagates, since it happens before the try.
            SqlConnection myConnection = new SqlConnection(constr);
            myConnection.Open();
            SqlCommand myCommand = myConnection.CreateCommand();
            // ReadCommitted isolation; the updates take effect together at Commit, or not at all.
            SqlTransaction myTrans = myConnection.BeginTransaction(IsolationLevel.ReadCommitted);
            myCommand.Connection = myConnection;
            myCommand.Transaction = myTrans;

            // If no year row matched, reading Rows[0] inside this try throws and the catch returns
            // "0" after rolling back.
            try
            {
                //写sql语句
                DataSet dt = es.GetList("St_StudentYear = '" + ds.Tables[0].Rows[0]["St_YearId"] + "'");

                // Updates run only when the first active year has at least one student; otherwise
                // the empty transaction is committed and "1" is still returned.
                if (dt.Tables[0].Rows.Count != 0)
                {
                    // Both arrays must hold at least k entries, since entry i of each is read
                    // together; a shorter array throws and rolls back every earlier update.
                    for (int i = 0; i < k; i++)
                    {
                        // The match is on St_Exam alone, with no year condition, so every row with
                        // that exam number gets the new class.
                        myCommand.CommandText = "update Es_Student set St_Student_Class=@St_Student_Class where St_Exam = @St_Exam";
                        // The same command object is reused on each pass; without clearing, the
                        // second AddWithValue call would add duplicate parameter names and fail.
                        myCommand.Parameters.Clear();
                        // Null array entries are sent as empty strings, so a null exam number
                        // matches only rows whose St_Exam is empty.
                        myCommand.Parameters.AddWithValue("@St_Student_Class", ClassNo[i] ?? string.Empty);
                        myCommand.Parameters.AddWithValue("@St_Exam", ExamNo[i] ?? string.Empty);
                        myCommand.ExecuteNonQuery();
                    }
                }
               
                // Commit makes all k updates visible at once; "1" is the success code and "0" the
                // failure code.
                myTrans.Commit();
                return "1";//成功
            }
            catch (Exception)
            {
                // Any exception inside the try undoes every update made so far in this batch.
                myTrans.Rollback();
                return "0";//失败
            }
            finally
            {
                // Runs after each return path, so the connection is closed whether the batch
                // committed or rolled back.
                myConnection.Close();
            }
        }
        /// <summary>
        /// 学生操作界面学生信息显示
        /// </summary>
        public DataSet stulist(string strstu)
        {
            StringBuilder strSql= new StringBuilder();
            // Returns students with their school, area, class, speciality, speciality category,
            // year and payment rows; style 23 converts the two times to date-only text
            // (yyyy-mm-dd). CH joins each Es_Charge row, so a student with three payment rows
            // appears three times, and a student with none appears once with NULL payment columns.
            strSql.Append("SELECT *,convert(VarChar(100),St_ChargeTime,23) as St_ChargeTime1,convert(VarChar(100),St_Time,23) as St_Time1 FROM Es_Student AS S LEFT OUTER JOIN ");
            strSql.Append("Es_Shool AS SH ON S.St_School = SH.St_SchoolId LEFT OUTER JOIN ");
            strSql.Append("Es_Area AS A ON SH.St_SchoolPopedom = A.St_AreaId LEFT OUTER JOIN ");
            strSql.Append("Es_Class AS CL ON CL.St_ClassId = S.St_Student_Class LEFT OUTER JOIN ");
            strSql.Append("Es_Speciality AS SP ON SP.St_SpecialityId = S.St_SpecialityLog LEFT OUTER JOIN ");
            strSql.Append("Es_SpecialityClass AS SPC ON ");
            strSql.Append("SP.St_SpecialityClass = SPC.St_SpecialityClassId LEFT OUTER JOIN ");
            strSql.Append("Es_Year AS Y ON S.St_StudentYear = Y.St_YearId LEFT OUTER JOIN ");
            strSql.Append("Es_Charge AS CH ON CH.St_ChargeExam = S.St_Exam LEFT OUTER JOIN ");
            strSql.Append("(SELECT St_ChargeExam FROM Es_Charge ");
            // CH1 holds one row per distinct exam number in Es_Charge, so it adds columns but
            // never duplicates rows.
            strSql.Append("GROUP BY St_ChargeExam) AS CH1 ON CH1.St_ChargeExam = S.St_Exam");
            // St_ChargeExam exists in both CH and CH1, so a condition on it must qualify it with
            // one of those aliases.
            if (strstu.Trim() != "")
            {
                strSql.Append(" where " + strstu);
            }
            return DbHelperSQL.Query(strSql.ToString());
           
        }
         /// <summary>
        /// 学员缴费详细
        /// </summary>
        public DataSet stulist1(string strstu1)
        {
            StringBuilder strSql= new StringBuilder();
            // The same joins as stulist, but the payment side comes from a grouped subquery
            // instead of raw Es_Charge rows.
            strSql.Append("SELECT * FROM Es_Student AS S LEFT OUTER JOIN ");
            strSql.Append("Es_Shool AS SH ON S.St_School = SH.St_SchoolId LEFT OUTER JOIN ");
            strSql.Append("Es_Area AS A ON SH.St_SchoolPopedom = A.St_AreaId LEFT OUTER JOIN ");
            strSql.Append("Es_Class AS CL ON CL.St_ClassId = S.St_Student_Class LEFT OUTER JOIN ");
            strSql.Append("Es_Speciality AS SP ON SP.St_SpecialityId = S.St_SpecialityLog LEFT OUTER JOIN ");
            strSql.Append("Es_SpecialityClass AS SPC ON ");
            strSql.Append("SP.St_SpecialityClass = SPC.St_SpecialityClassId LEFT OUTER JOIN ");
            strSql.Append("Es_Year AS Y ON S.St_StudentYear = Y.St_YearId LEFT OUTER JOIN ");
            strSql.Append("(SELECT St_ChargeTime, St_ChargeExam FROM Es_Charge ");
            // HAVING on a grouped column acts as a row filter here, keeping only sort '1'; the
            // result has one row per distinct time and exam number, so a student with two such
            // times appears twice.
            strSql.Append("GROUP BY St_ChargeSort,St_ChargeTime, St_ChargeExam having St_ChargeSort='1') AS CH ON CH.St_ChargeExam = S.St_Exam");
            // A blank condition returns every student; a non-blank one is appended as raw SQL and
            // may use the aliases S, SH, A, CL, SP, SPC, Y and CH.
            if (strstu1.Trim() != "")
            {
                strSql.Append(" where " + strstu1);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
        /// <summary>
        /// 学生报名学生缴费显示
        /// </summary>
        public DataSet strChargeList(string strcharge)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join to distinct exam numbers keeps only students who have at least one
            // Es_Charge row.
            strSql.Append("SELECT * FROM Es_Student AS S ");
            strSql.Append("inner join (SELECT St_ChargeExam FROM Es_Charge GROUP BY St_ChargeExam) AS CH1 ");
            // CH also holds distinct exam numbers, so for the students kept by the inner join it
            // always matches once and adds no rows.
            strSql.Append("ON CH1.St_ChargeExam = S.St_Exam LEFT OUTER JOIN (SELECT distinct(St_ChargeExam) FROM  Es_Charge) as CH ");
            strSql.Append("ON CH.St_ChargeExam=S.St_Exam LEFT OUTER JOIN Es_Class AS CL ON S.St_Student_Class=CL.St_ClassId ");
           // A blank condition lists every paying student; otherwise the text is appended as raw
           // SQL.
           if (strcharge.Trim() != "")
            {
                strSql.Append(" where " + strcharge);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
         /// <summary>
        /// 获取学生列表list
        /// </summary>
        public DataSet GetstuList(string strWheret)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds one row per student with both specialities; St_Brith1 and St_Time1 are
            // style-23 text versions of the stored values.
            strSql.Append("select stu1.St_StudentId,stu1.St_Exam,stu1.St_Name,stu1.St_Student_Temp1,convert(VarChar(100),stu1.St_Brith,23) as St_Brith1 ,stu1.St_Sex,stu1.St_SchoolLog,stu1.St_School_Remarks,stu1.St_Phone,stu1.St_IdentityCard,");
            strSql.Append("stu1.St_SpecialityClassName,stu1.St_SpecialityName,speclass,spe,A.St_AreaName,");
            strSql.Append("convert(VarChar(100),stu1.St_Time,23) as St_Time1,stu1.St_Live,stu1.St_GoverFace,stu1.St_Long,stu1.St_Address,stu1.St_Code,stu1.St_ParentAppellation,stu1.St_ParentsAppellation,stu1.St_ParentName,stu1.St_ParentsName,stu1.St_ParentWork,stu1.St_ParentsWork,");
            strSql.Append("stu1.St_ParentPhone,stu1.St_ParentsPhone,stu1.St_GradeAll,stu1.St_GradeChinese,stu1.St_GradeMath,stu1.St_GradeEnglish,stu1.St_GradePhysics,");
            strSql.Append("stu1.St_GradeChymist,stu1.St_GradePolity,stu1.St_GradeHistroy,stu1.St_GradeOther,stu1.St_Charge_All,stu1.St_derate,stu1.St_Actual,stu1.St_Charge_State");
            // stu1 resolves the first speciality through St_SpecialityLog and St_Speciality; its
            // columns keep their table names, such as St_SpecialityName.
            strSql.Append(" from(SELECT *  FROM Es_Student left OUTER JOIN Es_Speciality  ON St_SpecialityLog = St_SpecialityId LEFT OUTER JOIN Es_SpecialityClass as speclass ON speclass.St_SpecialityClassId=St_Speciality )as stu1 ");
            // stu2 resolves the second speciality through St_SpecialityLogs and St_Specialitys,
            // renaming the results speclass and spe, which is where the outer speclass and spe
            // columns come from.
            strSql.Append("left OUTER JOIN (SELECT St_StudentId,St_SpecialityClassName speclass,St_SpecialityName spe  FROM Es_Student left OUTER JOIN Es_Speciality  ON St_SpecialityLogs = St_SpecialityId LEFT OUTER JOIN Es_SpecialityClass as speclass ON speclass.St_SpecialityClassId=St_Specialitys)as stu2 ");
            // stu2 is keyed by St_StudentId, so each stu1 row finds its own second-speciality row.
            strSql.Append("on stu1.St_StudentId=stu2.St_StudentId ");
            strSql.Append(" LEFT OUTER JOIN Es_Shool AS SH ON stu1.St_School = SH.St_SchoolId  LEFT OUTER JOIN Es_Area AS A ON SH.St_SchoolPopedom = A.St_AreaId ");
            // The outer query sees only the aliases stu1, stu2, SH and A, so the conditions must
            // use them, for example "stu1.St_Sex='x'".
            if (strWheret.Trim() != "")
            {
                strSql.Append(" where " + strWheret);
            }
            return DbHelperSQL.Query(strSql.ToString());
        }
         /// <summary>
        /// 生成学号
        /// </summary>
        public string CreateNum()
        {
            // The prefix is the 4-digit current year, and the sequence is kept in
            // St_Student_Temp1; MAX compares strings, so it picks the highest four-digit suffix.
            string studentNo = string.Format("{0:yyyy}", DateTime.Now);
            string sql = "SELECT MAX(St_Student_Temp1) FROM Es_Student WHERE St_Student_Temp1 LIKE '" + studentNo + "%'";
            using SqlDataReader dr = DbHelperSQL.ExecuteReader(sql.ToString());
            string curIndex = "0000";
            // When no value carries this year's prefix, MAX returns NULL and the sequence restarts
            // from "0000".
            if (dr.Read())
            {
                // Characters 4 to 7 follow the year; a stored max of prefix+"0041" gives "0041",
                // so the next number ends "0042". A matching value shorter than 8 characters makes
                // Substring throw.
                curIndex = dr.IsDBNull(0) ? "0000" : dr.GetString(0).Substring(4, 4);
            }
            int maxIndex = 1;
            maxIndex = int.Parse(curIndex) + 1;
            // Padded to four digits, so the first number of a year ends "0001"; as with CreateId,
            // nothing is reserved until a row stores the value.
            studentNo += string.Format("{0:0000}", maxIndex);
            return studentNo;
        }
         #endregion  BasicMethod
    }
}
