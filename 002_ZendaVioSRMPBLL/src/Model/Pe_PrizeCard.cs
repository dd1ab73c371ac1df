/*
 * Serializable data holder for a prize-card record. It has six string properties, each a plain
 * get/set over its own private field with no checks or default values. [Serializable] lets
 * serializers that require the attribute handle instances.
 */
using System;
namespace ZendaVio.SRMP_BLL.Model
{
    /// <summary>
    /// Pe_PrizeCard:实体类
    /// </summary>
    [Serializable]
    public class Pe_PrizeCard
    {
        /// <summary>
        /// The empty constructor leaves all six fields null until they are set.
        /// </summary>
        public Pe_PrizeCard()
        { }
        #region Model
        private string _id;
        private string _teachersno;
        private string _cardno;
        private string _typeno;
        private string _state;
        private string _remarks;
        /// <summary>
        /// 编号
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 教师编号
        /// </summary>
        public string TeachersNo
        {
            set { _teachersno = value; }
            get { return _teachersno; }
        }
        /// <summary>
        /// 卡片编号
        /// </summary>
        public string CardNo
        {
            set { _cardno = value; }
            get { return _cardno; }
        }
        /// <summary>
        /// 卡片种类
        /// </summary>
        public string TypeNo
        {
            // TypeNo has the same name as the key that the Pe_CardType classes use in Exists and
            // GetModel.
            set { _typeno = value; }
            get { return _typeno; }
        }

        /// <summary>
        /// 使用状态
        /// </summary>
        public string State
        {
            // State is stored as free text; no values are checked here.
            set { _state = value; }
            get { return _state; }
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
