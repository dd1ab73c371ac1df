/*
 * Business-layer access to prize-distribution records. Each method hands its work to one
 * data-access instance. Only GetModelByCache and GetModelList add logic of their own: the first
 * puts a cache in front of GetModel, and the second turns the DataSet from GetList into typed
 * models. Both depend on the column names and row shape that the data layer returns.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Pe_PopPrize
	/// </summary>
	public class Pe_PopPrize
	{
		/// <summary>
		/// One data-access object is created with each instance, and every method shares it. The
		/// data-access class shown keeps no fields, so sharing it carries no state between calls.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Pe_PopPrize dal=new ZendaVio.SRMP_BLL.DAL.Pe_PopPrize();
		public Pe_PopPrize()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PrizeId)
		{
			// The data layer runs a parameterised count(1) on PrizeId, and the helper turns the
			// count into the boolean.
			return dal.Exists(PrizeId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_PopPrize model)
		{
			// The model is inserted as given. PrizeId must already be set, for example from
			// CreateId.
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_PopPrize model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string PrizeId)
		{
			
			dal.Delete(PrizeId);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PopPrize GetModel(string PrizeId)
		{
			
			return dal.GetModel(PrizeId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_PopPrize GetModelByCache(string PrizeId)
		{
			
			// The key is a fixed prefix plus the id, so each prize id gets its own cache entry.
			string CacheKey = "Pe_PopPrizeModel-" + PrizeId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			// On a miss the row is loaded from the database. A null result is not stored, so
			// repeated lookups of an id that doesn't exist reach the database every time.
			if (objModel == null)
			{
				objModel = dal.GetModel(PrizeId);
				if (objModel != null)
				{
					// Expiry is absolute: now plus the configured number of minutes. TimeSpan.Zero
					// gives no sliding window. For example, a ModelCache of 30 keeps the entry
					// until 30 minutes after it was stored, however often it is read.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			// A cached object is returned as stored, so callers on the same key receive that
			// instance until it expires.
			return (ZendaVio.SRMP_BLL.Model.Pe_PopPrize)objModel;
		}
        /// <summary>
        ///及时获得调资报表信息
        /// </summary>
        public DataSet GetList1(string strWhere)
        {
            return dal.GetList1(strWhere);
        }

        /// <summary>
        ///及时获得调资报表信息
        /// </summary>
        public DataSet GetPopExtendResports(string strWhere)
        {
            // Delegates to the data-layer report that sums Money per month and teacher.
            return dal.GetPopExtendReports(strWhere);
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
		public List<ZendaVio.SRMP_BLL.Model.Pe_PopPrize> GetModelList(string strWhere)
		{
			// Builds one model per row of the first table. An empty result gives an empty list,
			// never null.
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Pe_PopPrize> modelList = new List<ZendaVio.SRMP_BLL.Model.Pe_PopPrize>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP_BLL.Model.Pe_PopPrize model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Pe_PopPrize();
					model.PrizeId = ds.Tables[0].Rows[n]["PrizeId"].ToString();
					model.TeacherId = ds.Tables[0].Rows[n]["TeacherId"].ToString();
					model.BoonDepartmentId = ds.Tables[0].Rows[n]["BoonDepartmentId"].ToString();
					model.PrizeExtendId = ds.Tables[0].Rows[n]["PrizeExtendId"].ToString();
					// A NULL Money cell reads as an empty string. Money then keeps the model's
					// default, and decimal.Parse never sees the empty text.
					if(ds.Tables[0].Rows[n]["Money"].ToString()!="")
					{
						model.Money=decimal.Parse(ds.Tables[0].Rows[n]["Money"].ToString());
					}
					model.SpecialPeople = ds.Tables[0].Rows[n]["SpecialPeople"].ToString();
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
			// An empty filter makes GetList skip its where clause, so every row is returned.
			return GetList("");
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetPrizeRuselt(string strWhere)
        {
            return dal.GetPrizeRuselt(strWhere);
        }

        /// <summary>
        /// 查询报表的列表
        /// </summary>
        public DataSet GetResult(string PrizeId, string strWhere)
        {
            // The first argument is a condition fragment, not a bare id. The data layer places it
            // after " where ".
            return dal.GetResult(PrizeId, strWhere);
        }
		#endregion  BasicMethod

        #region  ExtensionMethod
        /// <summary>
        /// 批量保存奖励发放信息
        /// </summary>
        /// <param name="TeacherId">人员Id</param>
        public string Services(string[] TeacherId, string[] Money, string[] PrizeId, string PrizeExtendId, string SpecialPeople, object BoonDepartmentId, int k)
        {
            // Returns "1" when all k rows commit together and "0" when the batch is rolled back.
            return dal.Services(TeacherId, Money, PrizeId, PrizeExtendId, SpecialPeople, BoonDepartmentId, k);
        }

        /// <summary>
        /// 创建ID
        /// </summary>
        public string CreateId()
        {
            // Returns the next date-prefixed PrizeId from the data layer's daily counter.
            return dal.CreateId();
        }
        #endregion  ExtensionMethod
	}
}
