/*
 * A serializable plain data holder with five string values and one optional DateTime. Each value
 * sits in a private field and is read and written through a property with no checks, so any value,
 * null included, passes through unchanged.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
    [Serializable]
    public class Eo_SetStaff
    {
        public Eo_SetStaff()
        { }
        #region Model
        private string _eo_setstaffid;
        private string _eo_userid;
        private string _eo_rating;
        private string _eo_reviews;
        private string _eo_opendivisionid;
        /// <summary>
        /// Nullable, so a record with no time keeps null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _eo_time;
        public string Eo_SetStaffId
        {
            set { _eo_setstaffid = value; }
            get { return _eo_setstaffid; }
        }
        public string Eo_UserId
        {
            set { _eo_userid = value; }
            get { return _eo_userid; }
        }
        public string Eo_Rating
        {
            set { _eo_rating = value; }
            get { return _eo_rating; }
        }
        public string Eo_Reviews
        {
            set { _eo_reviews = value; }
            get { return _eo_reviews; }
        }
        public string Eo_OpenDivisionId
        {
            set { _eo_opendivisionid = value; }
            get { return _eo_opendivisionid; }
        }
        public DateTime? Eo_Time
        {
            set { _eo_time = value; }
            get { return _eo_time; }
        }
        #endregion Model

    }
}
