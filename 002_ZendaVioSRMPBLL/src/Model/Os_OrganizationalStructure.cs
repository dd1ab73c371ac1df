/*
 * Plain data holder for one organisational-structure row: four string properties, each reading and
 * writing its own private field with no checks or conversions.
 */
namespace ZendaVio.SRMP_BLL.Model
{
    /// <summary>
    ///组织结构表
    /// </summary>
    public class Os_OrganizationalStructure
    {
        public Os_OrganizationalStructure()
        { }
        #region Model
        /// <summary>
        /// The constructor assigns nothing, so every field stays null until it is set.
        /// </summary>
        private string _organizationalstructureno;
        private string _organizationalstructurename;
        private string _administrator;
        private string _remarks;

        /// <summary>
        /// 组织结构编号
        /// </summary>
        public string OrganizationalStructureNo
        {
            set { _organizationalstructureno = value; }
            get { return _organizationalstructureno; }
        }

        /// <summary>
        /// 组织结构名称
        /// </summary>
        public string OrganizationalStructureName
        {
            set { _organizationalstructurename = value; }
            get { return _organizationalstructurename; }
        }

        /// <summary>
        /// 用户管理员标识
        /// </summary>
        public string Administrator
        {
            // The value is stored as text; the GetfiveResult query in the data layer keeps only
            // organisations whose administrator column is '是'.
            set { _administrator = value; }
            get { return _administrator; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            set { _remarks = value; }
            get { return _remarks; }
        }
        #endregion Model
    }
}
