using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// 用户角色
	/// </summary>
	[Serializable]
	public class Os_UserRole
	{
		public Os_UserRole()
		{}
		#region Model
		/// <summary>
		/// A plain holder: the properties accept any string, including null, with no checks.
		/// </summary>
		private string _pdmid;
		private string _pdmname;
		private string _remarks;
		/// <summary>
		/// 角色编码
		/// </summary>
		public string PdmId
		{
			set{ _pdmid=value;}
			get{return _pdmid;}
		}
		/// <summary>
		/// 角色名称
		/// </summary>
		public string PdmName
		{
			set{ _pdmname=value;}
			get{return _pdmname;}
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
