/*
 * Serializable data holder for one file record: an id, two binary contents as byte arrays and
 * three text fields, each exposed through a plain get/set property with no checks.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// 文件
	/// </summary>
	[Serializable]
	public class Eo_File
	{
		public Eo_File()
		{}
		#region Model
		private string _eo_fileid;
		/// <summary>
		/// The byte-array setters store the caller's array itself, not a copy, so changing that
		/// array later also changes the model's content; null is accepted.
		/// </summary>
		private byte[] _eo_teachingplan;
		private byte[] _eo_classfile;
		private string _eo_opendivision;
		private string _eo_teaplantype;
		private string _eo_classtype;
		/// <summary>
		/// 文件编号
		/// </summary>
		public string Eo_FileId
		{
			set{ _eo_fileid=value;}
			get{return _eo_fileid;}
		}
		/// <summary>
		/// 教案文件
		/// </summary>
		public byte[] Eo_TeachingPlan
		{
			set{ _eo_teachingplan=value;}
			get{return _eo_teachingplan;}
		}
		/// <summary>
		/// 课件
		/// </summary>
		public byte[] Eo_ClassFile
		{
			set{ _eo_classfile=value;}
			get{return _eo_classfile;}
		}
		/// <summary>
		/// 开课编号
		/// </summary>
		public string Eo_OpenDivision
		{
			set{ _eo_opendivision=value;}
			get{return _eo_opendivision;}
		}
		/// <summary>
		/// 教案类型
		/// </summary>
		public string Eo_TeaPlanType
		{
			set{ _eo_teaplantype=value;}
			get{return _eo_teaplantype;}
		}
		/// <summary>
		/// 课件类型
		/// </summary>
		public string Eo_ClassType
		{
			set{ _eo_classtype=value;}
			get{return _eo_classtype;}
		}
		#endregion Model

	}
}
