/*
 * Business-layer wrapper over a data-access Eo_Term object: most calls pass straight through to
 * it, and two methods add work on top. GetModelByCache keeps fetched entities in a cache keyed by
 * ID, and GetModelList turns the DataSet from GetList into typed entities.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Eo_Term
	/// </summary>
	public class Eo_Term
	{
		/// <summary>
		/// Every database call made by this class goes through this one instance.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Eo_Term dal=new ZendaVio.SRMP_BLL.DAL.Eo_Term();
		public Eo_Term()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_TermId)
		{
			return dal.Exists(Eo_TermId);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_Term model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_Term model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_TermId)
		{
			
			dal.Delete(Eo_TermId);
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
		public ZendaVio.SRMP_BLL.Model.Eo_Term GetModel(string Eo_TermId)
		{
			
			return dal.GetModel(Eo_TermId);
		}

		/// <summary>
		/// 得到一个对象实体，缓存。
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_Term GetModelByCache(string Eo_TermId)
		{
			
			// The key joins a fixed prefix with the ID, so each term gets its own entry; ID X is
			// stored under Eo_TermModel-X.
			string CacheKey = "Eo_TermModel-" + Eo_TermId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(Eo_TermId);
				// Only non-null results are cached, so an ID that is not found is queried again on
				// every call. The expiry is now plus the ModelCache config value in minutes,
				// passed with a zero TimeSpan.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Eo_Term)objModel;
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
		public List<ZendaVio.SRMP_BLL.Model.Eo_Term> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Eo_Term> modelList = new List<ZendaVio.SRMP_BLL.Model.Eo_Term>();
			// Only the first table of the DataSet is read; zero rows give an empty list, not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP_BLL.Model.Eo_Term model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Eo_Term();
					model.Eo_TermId = ds.Tables[0].Rows[n]["Eo_TermId"].ToString();
					model.Eo_TermName = ds.Tables[0].Rows[n]["Eo_TermName"].ToString();
					// A null column converts to an empty string, so null or empty dates are
					// skipped and the entity keeps its default for that field. Any other text is
					// parsed with DateTime.Parse under the current culture.
					if (ds.Tables[0].Rows[n]["Eo_TermStart"].ToString() != "")
					{
						model.Eo_TermStart = DateTime.Parse(ds.Tables[0].Rows[n]["Eo_TermStart"].ToString());
					}
					if (ds.Tables[0].Rows[n]["Eo_TermEnd"].ToString() != "")
					{
						model.Eo_TermEnd = DateTime.Parse(ds.Tables[0].Rows[n]["Eo_TermEnd"].ToString());
					}
					model.Eo_TermState = ds.Tables[0].Rows[n]["Eo_TermState"].ToString();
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
	}
}
