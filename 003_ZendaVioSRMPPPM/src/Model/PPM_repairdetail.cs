/*
 * Serializable record of one repair entry, with sixteen string fields, each exposed by a property
 * that stores and returns the value unchanged, without validation or conversion. Its
 * tb_repairclassId and tb_repairclass properties share their names with those on PPM_repairclass.
 */
using System;

namespace ZendaVio.SRMP_PPM.Model
{
	/// <summary>
	/// PPM_repairdetail:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class PPM_repairdetail
	{
		#region Model
		/// <summary>
		/// Fields stay null until set. Because of the Serializable attribute, binary serialization
		/// captures these private fields by name, so renaming one affects previously serialized
		/// data.
		/// </summary>
		private string _tb_repairdetailid;
		/// <summary>
		/// Time, like every other value here, is kept as text, so any format or parsing is left to
		/// the code that reads or writes it.
		/// </summary>
		private string _tb_repairtime;
		private string _tb_repairdepartment;
		private string _tb_repairclass;
		private string _tb_address;
		private string _tb_grade;
		private string _tb_repaircontent;
		private string _tb_repairreason;
		private string _tb_repaircompensation;
		/// <summary>
		/// Backs the property tb_repairpersonNo, whose capital N differs from this field's name.
		/// </summary>
		private string _tb_repairpersonno;
		private string _tb_repaircontact;
		private string _tb_repairremark;
		private string _tb_repairreverse;
		private string _tb_repairreversestate;
		private string _tb_repairresolvestate;
		private string _tb_repairclassid;
		public string tb_repairdetailId
		{
			set{ _tb_repairdetailid=value;}
			get{return _tb_repairdetailid;}
		}
		public string tb_repairtime
		{
			set{ _tb_repairtime=value;}
			get{return _tb_repairtime;}
		}
		public string tb_repairdepartment
		{
			set{ _tb_repairdepartment=value;}
			get{return _tb_repairdepartment;}
		}
		public string tb_repairclass
		{
			set{ _tb_repairclass=value;}
			get{return _tb_repairclass;}
		}
		public string tb_address
		{
			set{ _tb_address=value;}
			get{return _tb_address;}
		}
		public string tb_grade
		{
			set{ _tb_grade=value;}
			get{return _tb_grade;}
		}
		public string tb_repaircontent
		{
			set{ _tb_repaircontent=value;}
			get{return _tb_repaircontent;}
		}
		public string tb_repairreason
		{
			set{ _tb_repairreason=value;}
			get{return _tb_repairreason;}
		}
		public string tb_repaircompensation
		{
			set{ _tb_repaircompensation=value;}
			get{return _tb_repaircompensation;}
		}
		public string tb_repairpersonNo
		{
			set{ _tb_repairpersonno=value;}
			get{return _tb_repairpersonno;}
		}
		public string tb_repaircontact
		{
			set{ _tb_repaircontact=value;}
			get{return _tb_repaircontact;}
		}
		public string tb_repairremark
		{
			set{ _tb_repairremark=value;}
			get{return _tb_repairremark;}
		}
		public string tb_repairreverse
		{
			set{ _tb_repairreverse=value;}
			get{return _tb_repairreverse;}
		}
		public string tb_repairreversestate
		{
			set{ _tb_repairreversestate=value;}
			get{return _tb_repairreversestate;}
		}
		public string tb_repairresolvestate
		{
			set{ _tb_repairresolvestate=value;}
			get{return _tb_repairresolvestate;}
		}
		public string tb_repairclassId
		{
			set{ _tb_repairclassid=value;}
			get{return _tb_repairclassid;}
		}
		#endregion Model

	}
}
