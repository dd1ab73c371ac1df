/*
 * Plain data holder for one Es_Shool record: each property reads and writes its own private field
 * with no checks or conversion, so values stay null until set and any string, including an empty
 * one, is accepted.
 */
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// Es_Shool:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Es_Shool
	{
		public Es_Shool()
		{}
		#region Model
		/// <summary>
		/// The fields hold every value as text; even St_SchoolYear is a string, so ordering years
		/// or validating them is left to callers.
		/// </summary>
		private string _st_schoolid;
		private string _st_schoolname;
		private string _st_schoolpopedom;
		private string _st_specialityremarks;
		private string _st_schoolyear;
		private string _st_schooltemp;
		public string St_SchoolId
		{
			set{ _st_schoolid=value;}
			get{return _st_schoolid;}
		}
		/// <summary>
		/// 学校名称
		/// </summary>
		public string St_SchoolName
		{
			set{ _st_schoolname=value;}
			get{return _st_schoolname;}
		}
		/// <summary>
		/// 学校职权
		/// </summary>
		public string St_SchoolPopedom
		{
			set{ _st_schoolpopedom=value;}
			get{return _st_schoolpopedom;}
		}
		/// <summary>
		/// 学校备注
		/// </summary>
		public string St_SpecialityRemarks
		{
			set{ _st_specialityremarks=value;}
			get{return _st_specialityremarks;}
		}
		/// <summary>
		/// 学校年份
		/// </summary>
		public string St_SchoolYear
		{
			set{ _st_schoolyear=value;}
			get{return _st_schoolyear;}
		}
		/// <summary>
		/// 暂用
		/// </summary>
		public string St_SchoolTemp
		{
			set{ _st_schooltemp=value;}
			get{return _st_schooltemp;}
		}
		#endregion Model

	}
}
