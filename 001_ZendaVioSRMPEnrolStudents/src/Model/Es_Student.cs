/*
 * Holds one student's enrolment record as plain get and set properties over private fields, with
 * no validation, conversion or rules between members. Almost every value is a string, including
 * the birth date, grades and fees; St_Time alone is a DateTime. The area statistics query columns
 * of the same names in the Es_Student table. St_State '是' marks a student as counted, St_Exam is
 * what gets counted, St_GradeAll is cast to int for the average, and St_School is matched to a
 * school id. Because flags are stored as given, callers must use exactly the text those queries
 * compare against.
 */
using System;
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// Model
	/// </summary>
	public class Es_Student
	{
		public Es_Student()
		{}
		#region Model
		/// <summary>
		/// Every string field starts as null, and nothing here trims, checks or converts assigned
		/// values.
		/// </summary>
		private string _st_studentid;
		private string _st_exam;
		private string _st_name;
		private string _st_brith;
		private string _st_sex;
		private string _st_school;
		private string _st_schoollog;
		private string _st_school_remarks;
		private string _st_phone;
		private string _st_state;
		private string _st_identitycard;
		private string _st_speciality;
		private string _st_specialitys;
		private string _st_specialitylog;
		private string _st_specialitylogs;
		private string _st_user;
		/// <summary>
		/// A DateTime cannot be null, so an unset St_Time holds DateTime.MinValue.
		/// </summary>
		private DateTime _st_time;
		private string _st_live;
		private string _st_goverface;
		private string _st_long;
		private string _st_address;
		private string _st_code;
		private string _st_parentappellation;
		private string _st_parentsappellation;
		private string _st_parentname;
		private string _st_parentsname;
		private string _st_parentwork;
		private string _st_parentswork;
		private string _st_parentphone;
		private string _st_parentsphone;
		private string _st_gradeall;
		private string _st_gradechinese;
		private string _st_grademath;
		private string _st_gradeenglish;
		private string _st_gradephysics;
		private string _st_gradechymist;
		private string _st_gradepolity;
		private string _st_gradehistroy;
		private string _st_gradeother;
		private string _st_charge_all;
		private string _st_actual;
		private string _st_derate;
		private string _st_charge_state;
		private string _st_student_class;
		private string _st_studentyear;
		private string _st_student_temp1;
		private string _st_student_temp2;
		/// <summary>
		/// 学生编号
		/// </summary>
		public string St_StudentId
		{
			set{ _st_studentid=value;}
			get{return _st_studentid;}
		}
		/// <summary>
		/// 中考号
		/// </summary>
		public string St_Exam
		{
			// In the area statistics, count(St_Exam) over the Es_Student column of this name skips
			// null values, so students without an exam number are left out of those counts.
			set{ _st_exam=value;}
			get{return _st_exam;}
		}
		/// <summary>
		/// 学生姓名
		/// </summary>
		public string St_Name
		{
			set{ _st_name=value;}
			get{return _st_name;}
		}
		/// <summary>
		/// 出生日期
		/// </summary>
		public string St_Brith
		{
			// Kept as free text; no date parsing happens here, so any format is accepted.
			set{ _st_brith=value;}
			get{return _st_brith;}
		}
		/// <summary>
		/// 性别
		/// </summary>
		public string St_Sex
		{
			set{ _st_sex=value;}
			get{return _st_sex;}
		}
		/// <summary>
		/// 升入学校
		/// </summary>
		public string St_School
		{
			// The area report joins the Es_Student column of this name to Es_Shool.St_SchoolId, so
			// a value matching no school id leaves the student out of every area row.
			set{ _st_school=value;}
			get{return _st_school;}
		}
		/// <summary>
		/// 备录升入学校
		/// </summary>
		public string St_SchoolLog
		{
			set{ _st_schoollog=value;}
			get{return _st_schoollog;}
		}
		/// <summary>
		/// 升入学校备注
		/// </summary>
		public string St_School_Remarks
		{
			set{ _st_school_remarks=value;}
			get{return _st_school_remarks;}
		}
		/// <summary>
		/// 家长1手机
		/// </summary>
		public string St_Phone
		{
			set{ _st_phone=value;}
			get{return _st_phone;}
		}
		/// <summary>
		/// 报名状态：是、否
		/// </summary>
		public string St_State
		{
			// The area statistics match only the exact literal '是'; any other text, such as "yes",
			// excludes the student.
			set{ _st_state=value;}
			get{return _st_state;}
		}
		/// <summary>
		/// 身份证
		/// </summary>
		public string St_IdentityCard
		{
			set{ _st_identitycard=value;}
			get{return _st_identitycard;}
		}
		/// <summary>
		/// 专业入学专业名字slid
		/// </summary>
		public string St_Speciality
		{
			set{ _st_speciality=value;}
			get{return _st_speciality;}
		}
		/// <summary>
		/// 二志愿专业入学专业slid
		/// </summary>
		public string St_Specialitys
		{
			set{ _st_specialitys=value;}
			get{return _st_specialitys;}
		}
		/// <summary>
		/// 专业入学专业slid
		/// </summary>
		public string St_SpecialityLog
		{
			set{ _st_specialitylog=value;}
			get{return _st_specialitylog;}
		}
		/// <summary>
		/// 二志愿专业slid
		/// </summary>
		public string St_SpecialityLogs
		{
			set{ _st_specialitylogs=value;}
			get{return _st_specialitylogs;}
		}
		/// <summary>
		/// 报名用户（水平）：userid number
		/// </summary>
		public string St_User
		{
			set{ _st_user=value;}
			get{return _st_user;}
		}
		/// <summary>
		/// 报名时间
		/// </summary>
		public DateTime St_Time
		{
			set{ _st_time=value;}
			get{return _st_time;}
		}
		/// <summary>
		/// 是否居住：是、否
		/// </summary>
		public string St_Live
		{
			set{ _st_live=value;}
			get{return _st_live;}
		}
		/// <summary>
		/// 政治面目
		/// </summary>
		public string St_GoverFace
		{
			set{ _st_goverface=value;}
			get{return _st_goverface;}
		}
		/// <summary>
		/// 特长
		/// </summary>
		public string St_Long
		{
			set{ _st_long=value;}
			get{return _st_long;}
		}
		/// <summary>
		/// 家庭地址
		/// </summary>
		public string St_Address
		{
			set{ _st_address=value;}
			get{return _st_address;}
		}
		/// <summary>
		/// 邮编
		/// </summary>
		public string St_Code
		{
			set{ _st_code=value;}
			get{return _st_code;}
		}
		/// <summary>
		/// 家长1称呼
		/// </summary>
		public string St_ParentAppellation
		{
			set{ _st_parentappellation=value;}
			get{return _st_parentappellation;}
		}
		/// <summary>
		/// 家长2称呼
		/// </summary>
		public string St_ParentsAppellation
		{
			set{ _st_parentsappellation=value;}
			get{return _st_parentsappellation;}
		}
		/// <summary>
		/// 家长1姓名
		/// </summary>
		public string St_ParentName
		{
			set{ _st_parentname=value;}
			get{return _st_parentname;}
		}
		/// <summary>
		/// 家长2姓名
		/// </summary>
		public string St_ParentsName
		{
			set{ _st_parentsname=value;}
			get{return _st_parentsname;}
		}
		/// <summary>
		/// 父亲工作单位
		/// </summary>
		public string St_ParentWork
		{
			set{ _st_parentwork=value;}
			get{return _st_parentwork;}
		}
		/// <summary>
		/// 母亲工作单位
		/// </summary>
		public string St_ParentsWork
		{
			set{ _st_parentswork=value;}
			get{return _st_parentswork;}
		}
		/// <summary>
		/// 父亲手机
		/// </summary>
		public string St_ParentPhone
		{
			set{ _st_parentphone=value;}
			get{return _st_parentphone;}
		}
		/// <summary>
		/// A plain string like the other contact fields, with no format check.
		/// </summary>
		public string St_ParentsPhone
		{
			set{ _st_parentsphone=value;}
			get{return _st_parentsphone;}
		}
		/// <summary>
		/// 总分
		/// </summary>
		public string St_GradeAll
		{
			// The area report casts this column to int, so text that is not a whole number makes
			// that query fail.
			set{ _st_gradeall=value;}
			get{return _st_gradeall;}
		}
		/// <summary>
		/// 语文
		/// </summary>
		public string St_GradeChinese
		{
			set{ _st_gradechinese=value;}
			get{return _st_gradechinese;}
		}
		/// <summary>
		/// The grade properties below are stored as text like the others, and nothing in this class
		/// sums them into St_GradeAll.
		/// </summary>
		public string St_GradeMath
		{
			set{ _st_grademath=value;}
			get{return _st_grademath;}
		}
		public string St_GradeEnglish
		{
			set{ _st_gradeenglish=value;}
			get{return _st_gradeenglish;}
		}
		public string St_GradePhysics
		{
			set{ _st_gradephysics=value;}
			get{return _st_gradephysics;}
		}
		public string St_GradeChymist
		{
			set{ _st_gradechymist=value;}
			get{return _st_gradechymist;}
		}
		/// <summary>
		/// 政治
		/// </summary>
		public string St_GradePolity
		{
			set{ _st_gradepolity=value;}
			get{return _st_gradepolity;}
		}
		/// <summary>
		/// 历史
		/// </summary>
		public string St_GradeHistroy
		{
			set{ _st_gradehistroy=value;}
			get{return _st_gradehistroy;}
		}
		/// <summary>
		/// 体育
		/// </summary>
		public string St_GradeOther
		{
			set{ _st_gradeother=value;}
			get{return _st_gradeother;}
		}
		/// <summary>
		/// 总收费
		/// </summary>
		public string St_Charge_All
		{
			// The total, actual and reduced fee fields are independent strings; this class keeps
			// no relation between them.
			set{ _st_charge_all=value;}
			get{return _st_charge_all;}
		}
		/// <summary>
		/// 实收费用
		/// </summary>
		public string St_Actual
		{
			set{ _st_actual=value;}
			get{return _st_actual;}
		}
		/// <summary>
		/// 减免费用
		/// </summary>
		public string St_derate
		{
			set{ _st_derate=value;}
			get{return _st_derate;}
		}
		/// <summary>
		/// 收费状态：是、否
		/// </summary>
		public string St_Charge_State
		{
			set{ _st_charge_state=value;}
			get{return _st_charge_state;}
		}
		/// <summary>
		/// 班级slid
		/// </summary>
		public string St_Student_Class
		{
			set{ _st_student_class=value;}
			get{return _st_student_class;}
		}
		/// <summary>
		/// A plain string with no link to any other member enforced here.
		/// </summary>
		public string St_StudentYear
		{
			set{ _st_studentyear=value;}
			get{return _st_studentyear;}
		}
		/// <summary>
		/// 备用1
		/// </summary>
		public string St_Student_Temp1
		{
			set{ _st_student_temp1=value;}
			get{return _st_student_temp1;}
		}
		/// <summary>
		/// A second spare string, stored and returned unchanged.
		/// </summary>
		public string St_Student_Temp2
		{
			set{ _st_student_temp2=value;}
			get{return _st_student_temp2;}
		}
		#endregion Model

	}
}
