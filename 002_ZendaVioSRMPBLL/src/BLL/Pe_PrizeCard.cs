/*
 * Business-layer class for Pe_PrizeCard records, built on one data-access object. The basic
 * methods and every extension method forward their arguments to it and return its result without
 * change. The two exceptions are GetModelByCache, which keeps found models in a shared cache for a
 * configured number of minutes, and GetModelList, which maps the rows of dal.GetList to models. No
 * state is kept besides dal.
 */
using System;
using System.Data; 
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Pe_PrizeCard
	/// </summary>
	public class Pe_PrizeCard
	{
		/// <summary>
		/// One data-access object per instance; every method uses it.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Pe_PrizeCard dal=new ZendaVio.SRMP_BLL.DAL.Pe_PrizeCard();
		public Pe_PrizeCard()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Id)
		{
			return dal.Exists(Id);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_PrizeCard model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_PrizeCard model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Id)
		{
			
			dal.Delete(Id);
		}
		
		/// <summary>
		/// 自动生成编码
		/// </summary>
		public string CreateId()
		{
			return dal.CreateId();
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PrizeCard GetModel(string Id)
		{
			
			return dal.GetModel(Id);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PrizeCard GetModelByCache(string Id)
		{
			
			// Example key for Id "P5": "Pe_PrizeCardModel-P5".
			string CacheKey = "Pe_PrizeCardModel-" + Id;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(Id);
				// A missing Id is not cached and returns null.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// With ModelCache at 15, the entry expires 15 minutes after it was loaded.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Pe_PrizeCard)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// 获得成绩列表
        /// </summary>
        public DataSet GetRuselt(string strWhere)
        {
            // Returns the DataSet from dal.GetRuselt for the filter; its rows are not mapped to
            // models.
            return dal.GetRuselt(strWhere);
        }

        /// <summary>
        /// 根据条件查询获取列表
        /// Id=1 or Id=2 or Id=3 ，此类的写法
        /// </summary>
        public List<Model.Pe_PrizeCard> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Model.Pe_PrizeCard> modelList = new List<Model.Pe_PrizeCard>();
            // Reads table 0 only; an empty table gives an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            Model.Pe_PrizeCard model;
            if (rowsCount > 0)
            {
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Model.Pe_PrizeCard();
                    // All six columns are read as strings; NULLs map to empty strings, and a
                    // missing column throws.
                    model.Id = ds.Tables[0].Rows[i]["Id"].ToString();
                    model.TeachersNo = ds.Tables[0].Rows[i]["TeachersNo"].ToString();
                    model.CardNo = ds.Tables[0].Rows[i]["CardNo"].ToString();
                    model.TypeNo = ds.Tables[0].Rows[i]["TypeNo"].ToString();
                    model.State = ds.Tables[0].Rows[i]["State"].ToString();
                    model.Remarks = ds.Tables[0].Rows[i]["Remarks"].ToString();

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
			return GetList("");
		}

		#endregion  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// Hands the three arrays, the TypeNo and State values, and k to dal.Services unchanged and
        /// returns its string; nothing is checked here.
        /// </summary>
        public string Services(string[] Id, string[] TeachersNo, string[] CardNo, string TypeNo, string State, int k)
        {
            return dal.Services(Id, TeachersNo, CardNo, TypeNo, State, k);
        }

        /// <summary>
        /// 自动生成编码
        /// </summary>
        public string CreateExcelId(int i)
        {
            // Forwards i to dal.CreateExcelId and returns the id it builds, separate from
            // CreateId.
            return dal.CreateExcelId(i);
        }


        /// <summary>
        /// 查询不需要系主任审批的上报记录
        /// </summary>
        public DataSet GetfiveResult(string OrganizationalStructureId)
        {
            // The DataSet comes straight from dal.GetfiveResult for the given
            // OrganizationalStructureId.
            return dal.GetfiveResult(OrganizationalStructureId);
        }

        /// <summary>
        /// 查询教师的学号
        /// </summary>
        public DataSet GetthreeResult(string UserLog)
        {
            // Pass-through to dal.GetthreeResult keyed by UserLog.
            return dal.GetthreeResult(UserLog);
        }

        #endregion  ExtensionMethod

    }
}
