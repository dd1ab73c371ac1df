using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// 卡片类型
	/// </summary>
	[Serializable]
	public class Pe_CardType
	{
		public Pe_CardType()
		{}
		#region Model
		/// <summary>
		/// The properties accept any value, including null. TypeNo is not checked for format or
		/// uniqueness here.
		/// </summary>
		private string _typeno;
		private string _typename;
		private string _remarks;
		/// <summary>
		/// 编码
		/// </summary>
		public string TypeNo
		{
			set{ _typeno=value;}
			get{return _typeno;}
		}
		/// <summary>
		/// 名称
		/// </summary>
		public string TypeName
		{
			set{ _typename=value;}
			get{return _typename;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Remarks
		{
			set{ _remarks=value;}
			get{return _remarks;}
		}
		#endregion Model

	}
}
