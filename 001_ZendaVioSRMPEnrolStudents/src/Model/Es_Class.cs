/*
 * Holds one class record as six string properties, each a plain get and set over a private field,
 * with no validation or conversion.
 */
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// Model
	/// </summary>
	public class Es_Class
	{
		public Es_Class()
		{}
		#region Model
		/// <summary>
		/// The backing fields stay null until set, and whatever text is assigned is returned
		/// unchanged.
		/// </summary>
		private string _st_classid;
		private string _st_classname;
		private string _st_classyear;
		private string _st_classstate;
		private string _st_classremark;
		private string _st_classtemp;
		/// <summary>
		/// 班级编码
		/// </summary>
		public string St_ClassId
		{
			set{ _st_classid=value;}
			get{return _st_classid;}
		}
		/// <summary>
		/// 班级名称
		/// </summary>
		public string St_ClassName
		{
			set{ _st_classname=value;}
			get{return _st_classname;}
		}
		/// <summary>
		/// 年级stid
		/// </summary>
		public string St_ClassYear
		{
			set{ _st_classyear=value;}
			get{return _st_classyear;}
		}
		/// <summary>
		/// 开启状态：是、否
		/// </summary>
		public string St_ClassState
		{
			set{ _st_classstate=value;}
			get{return _st_classstate;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string St_ClassRemark
		{
			set{ _st_classremark=value;}
			get{return _st_classremark;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string St_ClassTemp
		{
			set{ _st_classtemp=value;}
			get{return _st_classtemp;}
		}
		#endregion Model

	}
}
