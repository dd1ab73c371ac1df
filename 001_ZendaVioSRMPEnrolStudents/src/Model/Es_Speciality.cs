/*
 * Holds one Es_Speciality record as six string properties, each a plain get/set over its own
 * private field with no checks or conversions. St_SpecialityClass carries a specialty-class id
 * code, the same kind of value as Es_SpecialityClass.St_SpecialityClassId, which links a specialty
 * to its class.
 */
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// 实体类Es_Speciality 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Es_Speciality
	{
		public Es_Speciality()
		{}
		#region Model
		/// <summary>
		/// No field has an initializer and the constructor is empty, so any property that is never
		/// assigned reads back as null.
		/// </summary>
		private string _st_specialityid;
		private string _st_specialityname;
		private string _st_specialityremarks;
		private string _st_specialityclass;
		private string _st_specialityyear;
		private string _st_specialitytemp;
		/// <summary>
		/// 专业科目ID代码
		/// </summary>
		public string St_SpecialityId
		{
			set{ _st_specialityid=value;}
			get{return _st_specialityid;}
		}
		/// <summary>
		/// 专业科目名称
		/// </summary>
		public string St_SpecialityName
		{
			set{ _st_specialityname=value;}
			get{return _st_specialityname;}
		}
		/// <summary>
		/// 专业科目名称语义
		/// </summary>
		public string St_SpecialityRemarks
		{
			set{ _st_specialityremarks=value;}
			get{return _st_specialityremarks;}
		}
		/// <summary>
		/// 专业大类ID代码
		/// </summary>
		public string St_SpecialityClass
		{
			set{ _st_specialityclass=value;}
			get{return _st_specialityclass;}
		}
		/// <summary>
		/// 年度
		/// </summary>
		public string St_SpecialityYear
		{
			set{ _st_specialityyear=value;}
			get{return _st_specialityyear;}
		}
		/// <summary>
		/// 临时
		/// </summary>
		public string St_SpecialityTemp
		{
			set{ _st_specialitytemp=value;}
			get{return _st_specialitytemp;}
		}
		#endregion Model

	}
}
