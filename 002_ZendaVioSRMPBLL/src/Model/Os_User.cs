/*
 * Serializable holder for one user row: eight string fields, each behind a plain get/set property
 * with no validation or conversion. Values pass through exactly as assigned, including null.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// 用户
	/// </summary>
	[Serializable]
	public class Os_User
	{
		public Os_User()
		{}
		#region Model
		private string _eo_userid;
		private string _eo_userlog;
		/// <summary>
		/// Eo_UserPwd holds whatever string it is given, with no transformation here. Because the
		/// class is marked Serializable, serializers that honour the attribute include this field
		/// along with all the others.
		/// </summary>
		private string _eo_userpwd;
		private string _eo_username;
		private string _eo_userpopedom;
		private string _eo_userstate;
		private string _eo_userweave;
		private string _eo_userremarks;
		/// <summary>
		/// 用户编号
		/// </summary>
		public string Eo_UserId
		{
			set{ _eo_userid=value;}
			get{return _eo_userid;}
		}
		/// <summary>
		/// 用户账号
		/// </summary>
		public string Eo_UserLog
		{
			set{ _eo_userlog=value;}
			get{return _eo_userlog;}
		}
		/// <summary>
		/// 用户密码
		/// </summary>
		public string Eo_UserPwd
		{
			set{ _eo_userpwd=value;}
			get{return _eo_userpwd;}
		}
		/// <summary>
		/// 用户姓名
		/// </summary>
		public string Eo_UserName
		{
			set{ _eo_username=value;}
			get{return _eo_username;}
		}
		/// <summary>
		/// 用户权限
		/// </summary>
		public string Eo_UserPopedom
		{
			set{ _eo_userpopedom=value;}
			get{return _eo_userpopedom;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public string Eo_UserState
		{
			set{ _eo_userstate=value;}
			get{return _eo_userstate;}
		}
		/// <summary>
		/// 所属
		/// </summary>
		public string Eo_UserWeave
		{
			set{ _eo_userweave=value;}
			get{return _eo_userweave;}
		}
		/// <summary>
		/// 备注
		/// </summary>
		public string Eo_UserRemarks
		{
			set{ _eo_userremarks=value;}
			get{return _eo_userremarks;}
		}
		#endregion Model

	}
}
