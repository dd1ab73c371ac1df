/*
 * Serializable entity for one Pe_PopPrize row. In the department-extension queries,
 * BoonDepartmentId links it to Pe_DepartmentPeizeExtend.DepartmentExtendId, and TeacherId is
 * matched against Os_User.Eo_UserLog.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// Pe_PopPrize:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Pe_PopPrize
	{
		public Pe_PopPrize()
		{}
		#region Model
		private string _prizeid;
		private string _teacherid;
		private string _boondepartmentid;
		private string _prizeextendid;
		/// <summary>
		/// Nullable, so a row with no amount stays null instead of reading as zero.
		/// </summary>
		private decimal? _money;
		private string _specialpeople;
		private string _remarks;
		public string PrizeId
		{
			set{ _prizeid=value;}
			get{return _prizeid;}
		}
		public string TeacherId
		{
			set{ _teacherid=value;}
			get{return _teacherid;}
		}
		public string BoonDepartmentId
		{
			set{ _boondepartmentid=value;}
			get{return _boondepartmentid;}
		}
		public string PrizeExtendId
		{
			set{ _prizeextendid=value;}
			get{return _prizeextendid;}
		}
		public decimal? Money
		{
			set{ _money=value;}
			get{return _money;}
		}
		public string SpecialPeople
		{
			set{ _specialpeople=value;}
			get{return _specialpeople;}
		}
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		#endregion Model

	}
}
