/*
 * Holds one job record with five string values: id, name, state, owning department and remarks.
 * Each is a plain property over a private field with no validation, and the serializable class has
 * no behavior of its own.
 */
using System;
using System.Data.SqlTypes;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// Os_DepartmentJob:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class Os_DepartmentJob
	{
		public Os_DepartmentJob()
		{}
		#region Model
		private string _jobid;
		private string _jobname;
		private string _jobstate;
		/// <summary>
		/// The department is kept as a plain string, and nothing here checks it against any
		/// department record.
		/// </summary>
		private string _jobdepartment;
		private string _remarks;
		/// <summary>
		/// 职位
		/// </summary>
		public string JobId
		{
			set{ _jobid=value;}
			get{return _jobid;}
		}
		/// <summary>
		/// 职位名称
		/// </summary>
		public string JobName
		{
			set{ _jobname=value;}
			get{return _jobname;}
		}
		/// <summary>
		/// 职务状态
		/// </summary>
		public string JobState
		{
			set{ _jobstate=value;}
			get{return _jobstate;}
		}
		/// <summary>
		/// 所属部门
		/// </summary>
		public string JobDepartment
		{
			set{ _jobdepartment=value;}
			get{return _jobdepartment;}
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
