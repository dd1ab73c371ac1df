/*
 * Serializable holder for one Os_FunctionCollate row: three strings behind get/set properties that
 * store values unchecked, filled by the business-layer GetModelList from columns of the same
 * names.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// 功能选择
	/// </summary>
	[Serializable]
	public class Os_FunctionCollate
	{
		public Os_FunctionCollate()
		{}
		#region Model
		private string _constrastid;
		private string _roleid;
		private string _functionnum;
		/// <summary>
		/// 对照编码
		/// </summary>
		public string ConstrastId
		{
			set{ _constrastid=value;}
			get{return _constrastid;}
		}
		/// <summary>
		/// 角色编码
		/// </summary>
		public string RoleId
		{
			set{ _roleid=value;}
			get{return _roleid;}
		}
		/// <summary>
		/// 功能编码
		/// </summary>
		public string FunctionNum
		{
			set{ _functionnum=value;}
			get{return _functionnum;}
		}
		#endregion Model

	}
}
