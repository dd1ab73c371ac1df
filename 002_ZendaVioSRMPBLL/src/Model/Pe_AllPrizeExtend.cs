/*
 * Data holder for one prize-payment record: ten private fields, each exposed by a get/set property
 * that stores the value unchanged. Only AllMoney has a numeric type, and months, times, states and
 * check flags are all kept as strings, so any parsing or validation is left to the code that fills
 * or reads the object.
 */
using System;

namespace ZendaVio.SRMP_BLL.Model
{
    public class Pe_AllPrizeExtend
    {

        private string _prizeextendid;
        private string _extendmonth;
        private string _accounttime;
        private string _prizetypeid;
        private string _cardtypeid;
        /// <summary>
        /// Nullable, so a record can carry no total at all; null here is different from zero.
        /// </summary>
        private Decimal? _allmoney;
        private string _weave;
        private string _auditingstate;
        private string _remarks;
        private string _departmentcheck;

        /// <summary>
        /// The constructor sets nothing, so every field starts as null.
        /// </summary>
        public Pe_AllPrizeExtend() { }

        public string PrizeExtendId
        {
            get { return _prizeextendid; }
            set { _prizeextendid = value; }
        }
        public string ExtendMonth
        {
            get { return _extendmonth; }
            set { _extendmonth = value; }
        }
        public string AccountTime
        {
            get { return _accounttime; }
            set { _accounttime = value; }
        }
        public string PrizeTypeId
        {
            get { return _prizetypeid; }
            set { _prizetypeid = value; }
        }
        public string CardTypeId
        {
            get { return _cardtypeid; }
            set { _cardtypeid = value; }
        }
        public Decimal? AllMoney
        {
            get { return _allmoney; }
            set { _allmoney = value; }
        }
        public string Weave
        {
            get { return _weave; }
            set { _weave = value; }
        }
        public string AuditingState
        {
            get { return _auditingstate; }
            set { _auditingstate = value; }
        }
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }
        public string DepartmentCheck
        {
            get { return _departmentcheck; }
            set { _departmentcheck = value; }
        }
    }
}
