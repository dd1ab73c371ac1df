/*
 * Plain data holder for one Es_Year record: each public property reads or writes one private field
 * with no checks or conversions.
 */
using System;
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// Es_Year:实体类
	/// </summary>
	public class Es_Year
	{
		public Es_Year()
		{}
		#region Model
		private string _st_yearid;
		private string _st_yearname;
		/// <summary>
		/// The two DateTime fields are value types, so an unset start or end reads as
		/// DateTime.MinValue, while unset string fields read as null.
		/// </summary>
		private DateTime _st_yeartimestart;
		private DateTime _st_yeartimeend;
		private string _st_yearuserstates;
		private string _st_yearstates;
		private string _st_choose;
		private string _st_yearsort;
		private string _st_change;
		private string _st_yearremark;
		private string _st_yeartemp;
		public string St_YearId
		{
			set{ _st_yearid=value;}
			get{return _st_yearid;}
		}
		public string St_YearName
		{
			set{ _st_yearname=value;}
			get{return _st_yearname;}
		}
		public DateTime St_YearTimeStart
		{
			set{ _st_yeartimestart=value;}
			get{return _st_yeartimestart;}
		}
		public DateTime St_YearTimeEnd
		{
			set{ _st_yeartimeend=value;}
			get{return _st_yeartimeend;}
		}
		public string St_YearUserStates
		{
			set{ _st_yearuserstates=value;}
			get{return _st_yearuserstates;}
		}
		public string St_YearStates
		{
			set{ _st_yearstates=value;}
			get{return _st_yearstates;}
		}
		public string St_Choose
		{
			set{ _st_choose=value;}
			get{return _st_choose;}
		}
		public string St_YearSort
		{
			set{ _st_yearsort=value;}
			get{return _st_yearsort;}
		}
		public string St_Change
		{
			set{ _st_change=value;}
			get{return _st_change;}
		}
		public string St_YearRemark
		{
			set{ _st_yearremark=value;}
			get{return _st_yearremark;}
		}
		public string St_YearTemp
		{
			set{ _st_yeartemp=value;}
			get{return _st_yeartemp;}
		}
		#endregion Model

	}
}
