/*
 * Plain data holder for one structure record: each property stores and returns its private field
 * unchanged. The two dates are nullable, so null can mark a date that was never set.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// Os_Structure:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	public class Os_Structure
	{
		public Os_Structure()
		{}
		#region Model
		private string _structureno;
		private string _organizationalstructureno;
		private string _structurename;
		/// <summary>
		/// Nullable, so a record can exist before either date is known.
		/// </summary>
		private DateTime? _established;
		/// <summary>
		/// No rule here makes EndTime later than Established.
		/// </summary>
		private DateTime? _endtime;
		private string _history;
		private string _remarks;
		public string StructureNo
		{
			set{ _structureno=value;}
			get{return _structureno;}
		}
		public string OrganizationalStructureNo
		{
			set{ _organizationalstructureno=value;}
			get{return _organizationalstructureno;}
		}
		public string StructureName
		{
			set{ _structurename=value;}
			get{return _structurename;}
		}
		public DateTime? Established
		{
			set{ _established=value;}
			get{return _established;}
		}
		public DateTime? EndTime
		{
			set{ _endtime=value;}
			get{return _endtime;}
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
