/*
 * Business-layer wrapper for open-division records. Almost every method passes its argument
 * unchanged to one data-access instance and returns that result. Two methods do work of their own:
 * GetModelByCache puts an in-memory cache in front of the single-record lookup, and GetModelList
 * turns the DataSet from GetList into a list of model objects. No method checks its input.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Eo_OpenDivision
	/// </summary>
	public class Eo_OpenDivision
	{
		/// <summary>
		/// One data-access object is created with this instance and shared by all methods; the
		/// class holds no other state.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Eo_OpenDivision dal=new ZendaVio.SRMP_BLL.DAL.Eo_OpenDivision();
		public Eo_OpenDivision()
		{}
 

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_OpenDivisionId)
		{
			return dal.Exists(Eo_OpenDivisionId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_OpenDivision model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_OpenDivision model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_OpenDivisionId)
		{
			
			dal.Delete(Eo_OpenDivisionId);
		}

        /// <summary>
        /// 创建学期计划的Id
        /// </summary>
        public string CreateId()
        {
            return dal.CreateId();
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_OpenDivision GetModel(string Eo_OpenDivisionId)
		{
			
			return dal.GetModel(Eo_OpenDivisionId);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetRuselt(string strWhere)
        {
            return dal.GetRuselt(strWhere);
        }

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_OpenDivision GetModelByCache(string Eo_OpenDivisionId)
		{
			
			// The key joins a fixed prefix and the id, so each record is cached on its own; an id
			// of "A1" uses the key "Eo_OpenDivisionModel-A1".
			string CacheKey = "Eo_OpenDivisionModel-" + Eo_OpenDivisionId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(Eo_OpenDivisionId);
				// Only records that are found get stored, so a missing id is never cached and goes
				// to the data layer again on every call.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// Expiry is absolute: the "ModelCache" setting gives minutes from now, and
					// TimeSpan.Zero turns off sliding renewal, so with a setting of 30 the entry
					// is dropped 30 minutes after it is stored, however often it is read.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Eo_OpenDivision)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// 查询该学期开课计划
        /// </summary>
        public DataSet GetOpenDivisionResult(string strWhere)
        {
            return dal.GetOpenDivisionResult(strWhere);
        }

        /// <summary>
        /// 查询培养方案
        /// </summary>
        public DataSet GetUpPlanResult(string strWhere)
        {
            return dal.GetUpPlanResult(strWhere);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ZendaVio.SRMP_BLL.Model.Eo_OpenDivision> GetModelList(string strWhere)
		{
			DataSet ds= dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Eo_OpenDivision> modelList = new List<ZendaVio.SRMP_BLL.Model.Eo_OpenDivision>();
			// Only the first table of the returned DataSet is read. Each row becomes one model,
			// and every column goes through ToString, so database nulls become empty strings.
			DataTable dt = ds.Tables[0];
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				foreach (DataRow row in dt.Rows)
				{
					ZendaVio.SRMP_BLL.Model.Eo_OpenDivision model = new ZendaVio.SRMP_BLL.Model.Eo_OpenDivision();
					model.Eo_OpenDivisionId = row["Eo_OpenDivisionId"].ToString();
					model.Eo_OpenDivisionName = row["Eo_OpenDivisionName"].ToString();
					model.Eo_OpenDivisionTer = row["Eo_OpenDivisionTer"].ToString();
					model.Eo_OpenDivisionPlace = row["Eo_OpenDivisionPlace"].ToString();
					model.Eo_TermId = row["Eo_TermId"].ToString();
					model.Eo_OpenDivisionType = row["Eo_OpenDivisionType"].ToString();
					model.Eo_ClassNum = row["Eo_ClassNum"].ToString();
					model.Eo_OpenDivisionTime = row["Eo_OpenDivisionTime"].ToString();
					modelList.Add(model);
				}
			}
			// With no rows the list comes back empty, never null.
			return modelList;
		}
			
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}


    }
}
