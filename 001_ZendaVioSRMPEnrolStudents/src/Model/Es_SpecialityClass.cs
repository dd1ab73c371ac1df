/*
 * Holds one Es_SpecialityClass record as five string properties, each a plain get/set over its own
 * private field with no checks or conversions. St_SpecialityClassId is the id code that an
 * Es_Speciality refers to through its St_SpecialityClass property.
 */
namespace ZendaVio.SRMP.EnrolStudents.Model
{
    /// <summary>
	/// 实体类Es_SpecialityClass 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Es_SpecialityClass
	{
		public Es_SpecialityClass()
		{}
		#region Model
		/// <summary>
		/// No field has an initializer and the constructor is empty, so any property that is never
		/// assigned reads back as null.
		/// </summary>
		private string _st_specialityclassid;
		private string _st_specialityclassname;
		private string _st_specialityclassnameremarks;
		private string _st_specialityclassyear;
		private string _st_specialityclasstemp;
		/// <summary>
		/// 专业大类ID代码
		/// </summary>
		public string St_SpecialityClassId
		{
			set{ _st_specialityclassid=value;}
			get{return _st_specialityclassid;}
		}
		/// <summary>
		/// 专业大类名称
		/// </summary>
		public string St_SpecialityClassName
		{
			set{ _st_specialityclassname=value;}
			get{return _st_specialityclassname;}
		}
		/// <summary>
		/// 专业大类名称语义
		/// </summary>
		public string St_SpecialityClassNameRemarks
		{
			set{ _st_specialityclassnameremarks=value;}
			get{return _st_specialityclassnameremarks;}
		}
		/// <summary>
		/// 年度
		/// </summary>
		public string St_SpecialityClassYear
		{
			set{ _st_specialityclassyear=value;}
			get{return _st_specialityclassyear;}
		}
		/// <summary>
		/// 临时
		/// </summary>
		public string St_SpecialityClassTemp
		{
			set{ _st_specialityclasstemp=value;}
			get{return _st_specialityclasstemp;}
		}
		#endregion Model
	}
}
