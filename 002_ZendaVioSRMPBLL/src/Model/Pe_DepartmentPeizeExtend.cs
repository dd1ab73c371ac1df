/*
 * Serializable data holder for one Pe_DepartmentPeizeExtend row; each property reads and writes
 * its own private field with no checks.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// 实体类Pe_DepartmentPeizeExtend 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Pe_DepartmentPeizeExtend
	{
		public Pe_DepartmentPeizeExtend()
		{}
		#region Model
		private string _departmentextendid;
		private string _departmentid;
		private string _prizeextendid;
		/// <summary>
		/// Nullable, so a missing amount stays null instead of becoming zero; the business layer
		/// sets it only when the column has text.
		/// </summary>
		private decimal? _allmoney;
		private string _auditingstate;
		/// <summary>
		/// Kept as a string, so no date parsing happens when rows are loaded.
		/// </summary>
		private string _auditingtime;
		private string _remarks;
		public string DepartmentExtendId
		{
			set{ _departmentextendid=value;}
			get{return _departmentextendid;}
		}
		public string DepartmentId
		{
			set{ _departmentid=value;}
			get{return _departmentid;}
		}
		public string PrizeExtendId
		{
			set{ _prizeextendid=value;}
			get{return _prizeextendid;}
		}
		public decimal? AllMoney
		{
			set{ _allmoney=value;}
			get{return _allmoney;}
		}
		public string AuditingState
		{
			set{ _auditingstate=value;}
			get{return _auditingstate;}
		}
		public string AuditingTime
		{
			set{ _auditingtime=value;}
			get{return _auditingtime;}
		}
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		#endregion Model

	}
}
