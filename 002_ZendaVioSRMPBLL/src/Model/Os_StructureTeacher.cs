/*
 * Plain data holder for a row pairing a StructureNo with a TeachersNo, plus a position, two
 * nullable dates, history and remarks. Each property simply stores and returns its private field.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// Os_StructureTeacher:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Os_StructureTeacher
	{
		public Os_StructureTeacher()
		{}
		#region Model
		private string _structureteacherid;
		private string _structureno;
		private string _teachersno;
		private string _position;
		/// <summary>
		/// A null AddTime or LeaveTime means the date was not set.
		/// </summary>
		private DateTime? _addtime;
		/// <summary>
		/// Nothing here requires LeaveTime to come after AddTime.
		/// </summary>
		private DateTime? _leavetime;
		private string _history;
		private string _remarks;
		public string StructureTeacherId
		{
			set{ _structureteacherid=value;}
			get{return _structureteacherid;}
		}
		public string StructureNo
		{
			set{ _structureno=value;}
			get{return _structureno;}
		}
		public string TeachersNo
		{
			set{ _teachersno=value;}
			get{return _teachersno;}
		}
		public string Position
		{
			set{ _position=value;}
			get{return _position;}
		}
		public DateTime? AddTime
		{
			set{ _addtime=value;}
			get{return _addtime;}
		}
		public DateTime? LeaveTime
		{
			set{ _leavetime=value;}
			get{return _leavetime;}
		}
		public string History
		{
			set{ _history=value;}
			get{return _history;}
		}
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		#endregion Model

	}
}
