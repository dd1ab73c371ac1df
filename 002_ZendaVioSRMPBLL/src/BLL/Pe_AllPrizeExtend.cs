/*
 * Business-layer wrapper for prize-extension records. Most members pass their arguments to one
 * shared data-access instance and return its result unchanged. Three members do more:
 * GetModelByCache puts an in-memory cache in front of GetModel, GetModelList turns the DataSet
 * from the data layer's GetList into typed models, and GetAllList reuses GetList with an empty
 * filter. The only state is the data-access object, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Pe_AllPrizeExtend
	/// </summary>
	public class Pe_AllPrizeExtend
	{
		/// <summary>
		/// Created with each instance and used by every method; being readonly, it cannot be
		/// replaced after construction.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Pe_AllPrizeExtend dal=new ZendaVio.SRMP_BLL.DAL.Pe_AllPrizeExtend();
		public Pe_AllPrizeExtend()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PrizeExtendId)
		{
			return dal.Exists(PrizeExtendId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		///</summary>
		public void Delete(string PrizeExtendId)
		{
			
			dal.Delete(PrizeExtendId);
		}
        ///<summary>
        /// 生成的编ID
        /// </summary>
        public string CreateId()
        {
            return dal.CreateId();
        }

		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend GetModel(string PrizeExtendId)
		{
			return dal.GetModel(PrizeExtendId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend GetModelByCache(string PrizeExtendId)
		{
			
			// The key ends with the id, so each record gets its own cache entry; for id "X" the
			// key is "Pe_AllPrizeExtendModel-X".
			string CacheKey = "Pe_AllPrizeExtendModel-" + PrizeExtendId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			// A hit returns the cached object without touching the database; only a miss falls
			// through to GetModel.
			if (objModel == null)
			{
				objModel = dal.GetModel(PrizeExtendId);
				// A missing record is not cached, so every lookup of an absent id reaches the
				// database again.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// The entry expires ModelCache minutes after it is stored, however often it is
					// read (a setting of 30 drops it 30 minutes after storing). Update and Delete
					// in this class do not remove it, so until then a cached read returns the
					// values held before a change.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList1(string strWhere)
		{
			return dal.GetList1(strWhere);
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
		public List<ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend> GetModelList(string strWhere)
		{
			// Rows come from GetList, not GetList1, so that query must return every column read
			// below. When no rows match, the result is an empty list, not null.
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend> modelList = new List<ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Pe_AllPrizeExtend();
					model.PrizeExtendId=ds.Tables[0].Rows[n]["PrizeExtendId"].ToString();
					model.ExtendMonth=ds.Tables[0].Rows[n]["ExtendMonth"].ToString();
					model.AccountTime=ds.Tables[0].Rows[n]["AccountTime"].ToString();
					model.PrizeTypeId=ds.Tables[0].Rows[n]["PrizeTypeId"].ToString();
					model.CardTypeId=ds.Tables[0].Rows[n]["CardTypeId"].ToString();
					// DBNull prints as an empty string, so an empty value leaves AllMoney at the
					// model's default. Any other text that is not a decimal makes decimal.Parse
					// throw.
					if(ds.Tables[0].Rows[n]["AllMoney"].ToString()!="")
					{
						model.AllMoney=decimal.Parse(ds.Tables[0].Rows[n]["AllMoney"].ToString());
					}
					model.Weave=ds.Tables[0].Rows[n]["Weave"].ToString();
					model.AuditingState=ds.Tables[0].Rows[n]["AuditingState"].ToString();
					model.Remarks=ds.Tables[0].Rows[n]["Remarks"].ToString();
					model.DepartmentCheck=ds.Tables[0].Rows[n]["DepartmentCheck"].ToString();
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
			// Goes through GetList with an empty filter string, so it shares that method's query
			// path.
			return GetList("");
		}
		//汇总结果
		public DataSet GetResult(string PrizeExtendId,string strWhere)
		{
			return dal.GetResult(PrizeExtendId,strWhere);
		}
		//构造记录
		public DataSet GetBuildRecord()
		{
			return dal.GetBuildRecord();
		}
        //获取详情信息
		public DataSet GetDetail(string PrizeExtendId)
		{
			return dal.GetDetail(PrizeExtendId);
		}

		// 获取详情信息
		public DataSet GetD_Detail(string PrizeExtendId,string strWhere)
		{
			return dal.GetD_Detail(PrizeExtendId,strWhere);
		}
		
		//按PrizeExtendId查询
		public DataSet GetPrizeExtendId(string PrizeExtendId)
		{
			return dal.GetPrizeExtendId(PrizeExtendId);
		}
		
		public DataSet ExportResult(string PrizeExtendId)
		{
			return dal.ExportResult(PrizeExtendId);
		}
		
		#endregion  BasicMethod
	}
}
