/*
 * Holds one payment record as a serializable set of properties, each reading and writing its
 * private field with no checks or conversion. Amount and slip number are kept as strings, so any
 * numeric handling is left to callers.
 */
using System;
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// 缴费信息
	/// </summary>
	[Serializable]
	public class Es_Charge
	{
		public Es_Charge()
		{}
		#region Model
		private string _st_chargeid;
		private string _st_chargeexam;
		private string _st_chargenames;
		/// <summary>
		/// The amount is text, so a value such as 12.5 is kept exactly as entered and never rounded
		/// here.
		/// </summary>
		private string _st_charge;
		private string _st_chargenum;
		/// <summary>
		/// DateTime is a value type, so a payment time that was never set reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		private DateTime _st_chargetime;
		private string _st_chargesort;
		private string _st_chargetemp;
		/// <summary>
		/// 缴费信息Id
		/// </summary>
		public string St_ChargeId
		{
			set{ _st_chargeid=value;}
			get{return _st_chargeid;}
		}
		/// <summary>
		/// 考生
		/// </summary>
		public string St_ChargeExam
		{
			set{ _st_chargeexam=value;}
			get{return _st_chargeexam;}
		}
		/// <summary>
		/// 姓名
		/// </summary>
		public string St_ChargeNames
		{
			set{ _st_chargenames=value;}
			get{return _st_chargenames;}
		}
		/// <summary>
		/// 缴费金额
		/// </summary>
		public string St_Charge
		{
			set{ _st_charge=value;}
			get{return _st_charge;}
		}
		/// <summary>
		/// 缴费单号
		/// </summary>
		public string St_ChargeNum
		{
			set{ _st_chargenum=value;}
			get{return _st_chargenum;}
		}
		/// <summary>
		/// 缴费时间	
		/// </summary>
		public DateTime St_ChargeTime
		{
			set{ _st_chargetime=value;}
			get{return _st_chargetime;}
		}
		/// <summary>
		/// 录入人员
		/// </summary>
		public string St_ChargeSort
		{
			set{ _st_chargesort=value;}
			get{return _st_chargesort;}
		}
		/// <summary>
		/// 备用
		/// </summary>
		public string St_ChargeTemp
		{
			set{ _st_chargetemp=value;}
			get{return _st_chargetemp;}
		}
		#endregion Model

	}
}
