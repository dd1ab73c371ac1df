/*
 * Serializable data holder for an area record with five string properties. Each property stores to
 * and reads from its own private field, with no checks or conversion. Every property is null until
 * it is set.
 */
using System;
namespace ZendaVio.SRMP.EnrolStudents.Model
{
	/// <summary>
	/// Es_Area:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class Es_Area
	{
		public Es_Area()
		{}
		#region Model
		private string _st_areaid;
		private string _st_areaname;
		private string _st_arearemark;
		private string _st_areayear;
		private string _st_areatemp;
		public string St_AreaId
		{
			set{ _st_areaid=value;}
			get{return _st_areaid;}
		}
		public string St_AreaName
		{
			set{ _st_areaname=value;}
			get{return _st_areaname;}
		}
		public string St_AreaRemark
		{
			set{ _st_arearemark=value;}
			get{return _st_arearemark;}
		}
		public string St_AreaYear
		{
			set{ _st_areayear=value;}
			get{return _st_areayear;}
		}
		public string St_AreaTemp
		{
			set{ _st_areatemp=value;}
			get{return _st_areatemp;}
		}
		#endregion Model

	}
}
