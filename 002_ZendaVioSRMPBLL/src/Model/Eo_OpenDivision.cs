/*
 * Plain data holder for one course offering. Each value, including the class count and the time,
 * is a string kept in a private field behind a get/set property. Setters do no checking or
 * conversion, so any text, including null, is stored exactly as given.
 */
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// 开课信息表
	/// </summary>
	public class Eo_OpenDivision
	{
		public Eo_OpenDivision()
		{}
		#region Model
		private string _eo_opendivisionid;
		private string _eo_opendivisionname;
		private string _eo_opendivisionter;
		private string _eo_opendivisionplace;
		/// <summary>
		/// Holds a term id as text; nothing in this class checks that it matches an existing term.
		/// </summary>
		private string _eo_termid;
		private string _eo_opendivisiontype;
		/// <summary>
		/// Class count is text, so callers must parse it before doing arithmetic.
		/// </summary>
		private string _eo_classnum;
		/// <summary>
		/// Time is kept as free text, in no fixed date format.
		/// </summary>
		private string _eo_opendivisiontime;
		/// <summary>
		/// 开课信息Id
		/// </summary>
		public string Eo_OpenDivisionId
		{
			set{ _eo_opendivisionid=value;}
			get{return _eo_opendivisionid;}
		}
		/// <summary>
		/// 开课课程名称
		/// </summary>
		public string Eo_OpenDivisionName
		{
			set{ _eo_opendivisionname=value;}
			get{return _eo_opendivisionname;}
		}
		/// <summary>
		/// 开课课程任课教师
		/// </summary>
		public string Eo_OpenDivisionTer
		{
			set{ _eo_opendivisionter=value;}
			get{return _eo_opendivisionter;}
		}
		/// <summary>
		/// 开课课程上课地点
		/// </summary>
		public string Eo_OpenDivisionPlace
		{
			set{ _eo_opendivisionplace=value;}
			get{return _eo_opendivisionplace;}
		}
		/// <summary>
		/// 关联学期Id
		/// </summary>
		public string Eo_TermId
		{
			set{ _eo_termid=value;}
			get{return _eo_termid;}
		}
		/// <summary>
		/// 课程类型 
		/// </summary>
		public string Eo_OpenDivisionType
		{
			set{ _eo_opendivisiontype=value;}
			get{return _eo_opendivisiontype;}
		}
		/// <summary>
		/// 班级数量
		/// </summary>
		public string Eo_ClassNum
		{
			set{ _eo_classnum=value;}
			get{return _eo_classnum;}
		}
		/// <summary>
		/// 开课时间
		/// </summary>
		public string Eo_OpenDivisionTime
		{
			set{ _eo_opendivisiontime=value;}
			get{return _eo_opendivisiontime;}
		}
		#endregion Model

	}
}
