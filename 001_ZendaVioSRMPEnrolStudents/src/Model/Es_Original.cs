/*
 * Carries one original-archive record, including its file as raw bytes, in a serializable object
 * whose properties simply get and set private fields.
 */
using System;
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// 原始档案
	/// </summary>
	[Serializable]
	public class Es_Original
	{
		public Es_Original()
		{}
		#region Model
		private string _st_originalid;
		private string _st_originalname;
		/// <summary>
		/// Left unset, the date holds DateTime.MinValue, since a DateTime cannot be null.
		/// </summary>
		private DateTime _st_originaldate;
		private string _st_originalremark;
		private byte[] _st_originalfile;
		private string _st_originaltemp;
		/// <summary>
		/// 原始档案Id
		/// </summary>
		public string St_OriginalId
		{
			set{ _st_originalid=value;}
			get{return _st_originalid;}
		}
		/// <summary>
		/// 原始档案名称
		/// </summary>
		public string St_OriginalName
		{
			set{ _st_originalname=value;}
			get{return _st_originalname;}
		}
		/// <summary>
		/// 制作时间
		/// </summary>
		public DateTime St_OriginalDate
		{
			set{ _st_originaldate=value;}
			get{return _st_originaldate;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string St_OriginalRemark
		{
			set{ _st_originalremark=value;}
			get{return _st_originalremark;}
		}
		/// <summary>
		/// 文件
		/// </summary>
		public byte[] St_OriginalFile
		{
			// The setter stores the caller's array itself, so later changes to that array show up
			// in the record; null means no file.
			set{ _st_originalfile=value;}
			get{return _st_originalfile;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string St_OriginalTemp
		{
			set{ _st_originaltemp=value;}
			get{return _st_originaltemp;}
		}
		#endregion Model

	}
}
