/*
 * Business-layer front for Pe_DepartmentPeizeExtend records that forwards each call to one
 * data-access object created with the instance. Besides single-record operations, it offers a
 * cached lookup and a conversion of the list query into model objects, parsing the nullable
 * AllMoney amount and keeping AuditingTime as text. The summary, detail and export methods take a
 * PrizeExtendId and pass it, with any filter, straight to the data layer, which builds their
 * result sets.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Pe_DepartmentPeizeExtend
	/// </summary>
	public class Pe_DepartmentPeizeExtend
	{
		/// <summary>
		/// A single data-access instance used by every method of this object.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Pe_DepartmentPeizeExtend dal=new ZendaVio.SRMP_BLL.DAL.Pe_DepartmentPeizeExtend();
		public Pe_DepartmentPeizeExtend()
		{}

        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DepartmentExtendId)
        {
            return dal.Exists(DepartmentExtendId);
        }



        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string DepartmentExtendId)
        {

            dal.Delete(DepartmentExtendId);
        }

        #region 自定义
     

        /// <summary>
        /// 创建自动编号
        /// </summary>
        /// <returns>返回编号</returns>
        public string CreateId()
        {
            // Whatever numbering rule applies lives in the data layer; this method adds nothing to
            // it.
            return dal.CreateId();
        }

        #endregion
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend GetModel(string DepartmentExtendId)
        {

            return dal.GetModel(DepartmentExtendId);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend GetModelByCache(string DepartmentExtendId)
        {

            // Per-record cache key; for example, DepartmentExtendId D gives
            // Pe_DepartmentPeizeExtendModel-D, which keeps these entries apart from those of other
            // entity types.
            string CacheKey = "Pe_DepartmentPeizeExtendModel-" + DepartmentExtendId;
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                objModel = dal.GetModel(DepartmentExtendId);
                // Null results are not stored, so an unknown id queries the database each time.
                if (objModel != null)
                {
                    int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                    // The entry expires ModelCache minutes after it is stored, however often it is
                    // read, because the sliding interval is zero.
                    LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                }
            }
            return (ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend)objModel;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend> modelList = new List<ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend>();
            // The data layer must return at least one table; zero rows yields an empty list rather
            // than null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new ZendaVio.SRMP_BLL.Model.Pe_DepartmentPeizeExtend();
                    model.DepartmentExtendId = ds.Tables[0].Rows[n]["DepartmentExtendId"].ToString();
                    model.DepartmentId = ds.Tables[0].Rows[n]["DepartmentId"].ToString();
                    model.PrizeExtendId = ds.Tables[0].Rows[n]["PrizeExtendId"].ToString();
                    // Empty text means the column was DBNull, which leaves AllMoney null.
                    // Otherwise decimal.Parse reads it in the current culture, so the text 12.50
                    // gives 12.50m.
                    if (ds.Tables[0].Rows[n]["AllMoney"].ToString() != "")
                    {
                        model.AllMoney = decimal.Parse(ds.Tables[0].Rows[n]["AllMoney"].ToString());
                    }
                    model.AuditingState = ds.Tables[0].Rows[n]["AuditingState"].ToString();
                    // Copied as the column's text form rather than parsed as a date, matching the
                    // string property on the model.
                    model.AuditingTime = ds.Tables[0].Rows[n]["AuditingTime"].ToString();
                    model.Remarks = ds.Tables[0].Rows[n]["Remarks"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Delegates to GetList with an empty filter string; the result depends on how the data
            // layer treats an empty condition.
            return GetList("");
        }
        #endregion  BasicMethod
        
        
        #region  ExtensionMethod
        #region jw自定义方法

        /// <summary>
        /// 得到课程奖励情况汇总数据
        /// </summary>
        public System.Data.DataSet GetResult(string PrizeExtendId, string strWhere)
        {
            // PrizeExtendId and strWhere go to the data layer as separate arguments, so the id
            // does not have to be written into the filter.
            return dal.GetResult(PrizeExtendId, strWhere);
        }

        /// <summary>
        /// 得到明细数据
        /// </summary>
        public DataSet GetDetail(string PrizeExtendId, string strWhere)
        {
            return dal.GetDetail(PrizeExtendId, strWhere);
        }

        /// <summary>
        /// 导出课程奖励情况汇总数据
        /// </summary>
        public DataSet ExportResult(string PrizeExtendId)
        {
            // Takes only the id with no extra filter, so the export covers whatever the data layer
            // links to that id.
            return dal.ExportResult(PrizeExtendId);
        }
        #endregion
        #endregion  ExtensionMethod
	}
}
