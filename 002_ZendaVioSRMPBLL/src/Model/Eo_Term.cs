/*
 * Holds one term record: a string id, name and state, plus nullable start and end dates. Each
 * value is a plain property over a private field with no checks, and the class is serializable.
 */
using System;
using System.Data.SqlTypes;
namespace ZendaVio.SRMP_BLL.Model
{
	/// <summary>
	/// Eo_Term:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public partial class Eo_Term
	{
		public Eo_Term()
		{}
		#region Model
		private string _eo_termid;
		private string _eo_termname;
		/// <summary>
		/// Nullable, so a term can have no start or end date set; nothing here checks that the
		/// start comes before the end.
		/// </summary>
		private DateTime? _eo_termstart;
		private DateTime? _eo_termend;
		private string _eo_termstate;
		public string Eo_TermId
		{
			set{ _eo_termid=value;}
			get{return _eo_termid;}
		}
		public string Eo_TermName
		{
			set{ _eo_termname=value;}
			get{return _eo_termname;}
		}
		public DateTime? Eo_TermStart
		{
			set{ _eo_termstart=value;}
			get{return _eo_termstart;}
		}
		public DateTime? Eo_TermEnd
		{
			set{ _eo_termend=value;}
			get{return _eo_termend;}
		}
		public string Eo_TermState
		{
			set{ _eo_termstate=value;}
			get{return _eo_termstate;}
		}
		#endregion Model

	}
}
