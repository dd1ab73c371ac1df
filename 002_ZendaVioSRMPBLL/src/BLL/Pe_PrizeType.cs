/*
 * Business layer for Pe_PrizeType records. CRUD, id creation and list queries forward to the
 * data-access object, GetModelByCache adds a cache entry for each id in LTP.Common.DataCache, and
 * GetModelList maps each DataSet row to a model holding PrizeNo, PrizeName and Remakes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Pe_PrizeType
	/// </summary>
	public class Pe_PrizeType
	{
		private readonly ZendaVio.SRMP_BLL.DAL.Pe_PrizeType dal=new ZendaVio.SRMP_BLL.DAL.Pe_PrizeType();
		public Pe_PrizeType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PrizeNo)
		{
			return dal.Exists(PrizeNo);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_PrizeType model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_PrizeType model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string PrizeNo)
		{
			
			dal.Delete(PrizeNo);
		}

        /// <summary>
        /// 生成编号
        /// </summary>
        public string CreateId()
        {
            return dal.CreateId();
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PrizeType GetModel(string PrizeNo)
		{
			
			return dal.GetModel(PrizeNo);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PrizeType GetModelByCache(string PrizeNo)
		{
			
			// The key is "Pe_PrizeTypeModel-" plus PrizeNo, so PrizeNo "P01" is cached as
			// "Pe_PrizeTypeModel-P01".
			string CacheKey = "Pe_PrizeTypeModel-" + PrizeNo;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(PrizeNo);
				// Missing records are not cached, so they are queried again on each call.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// The cache entry lasts ModelCache minutes from now and is not extended by
					// reads.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Pe_PrizeType)objModel;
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
		public List<ZendaVio.SRMP_BLL.Model.Pe_PrizeType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Pe_PrizeType> modelList = new List<ZendaVio.SRMP_BLL.Model.Pe_PrizeType>();
			int rowsCount = ds.Tables[0].Rows.Count;
			ZendaVio.SRMP_BLL.Model.Pe_PrizeType model;
			if (rowsCount > 0)
			{
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Pe_PrizeType();
					// Columns are copied as text, and DBNull yields an empty string.
					model.PrizeNo=ds.Tables[0].Rows[n]["PrizeNo"].ToString();
					model.PrizeName=ds.Tables[0].Rows[n]["PrizeName"].ToString();
					model.Remakes=ds.Tables[0].Rows[n]["Remakes"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有款项类别
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty filter string to GetList.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
