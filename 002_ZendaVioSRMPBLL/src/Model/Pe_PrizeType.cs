/*
 * Serializable holder for a Pe_PrizeType record with three string properties, each a plain get and
 * set over its own field with no validation.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
	[Serializable]
	public class Pe_PrizeType
	{
		public Pe_PrizeType()
		{}
		#region Model
		private string _prizeno;
		private string _prizename;
		private string _remakes;
		public string PrizeNo
		{
			set{ _prizeno=value;}
			get{return _prizeno;}
		}
		public string PrizeName
		{
			set{ _prizename=value;}
			get{return _prizename;}
		}
		public string Remakes
		{
			set{ _remakes=value;}
			get{return _remakes;}
		}
		#endregion Model
	}
}
