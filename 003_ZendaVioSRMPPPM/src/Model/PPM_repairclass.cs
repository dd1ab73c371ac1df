/*
 * Serializable record holding a repair class id and name as plain strings; both start null, and
 * the accessors store and return values without checks.
 */
using System;

namespace ZendaVio.SRMP_PPM.Model
{
	/// <summary>
	/// PPM_repairclass:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class PPM_repairclass
	{
		#region Model
		private string _tb_repairclassid;
		private string _tb_repairclass;
		public string tb_repairclassId
		{
			set{ _tb_repairclassid=value;}
			get{return _tb_repairclassid;}
		}
		public string tb_repairclass
		{
			set{ _tb_repairclass=value;}
			get{return _tb_repairclass;}
		}
		#endregion Model

	}
}
