/*
 * Business-layer wrapper for repair category records. Each call is handed to the DAL instance held
 * in the dal field, which builds and runs the SQL. This class adds only two things: a cache in
 * front of single-record reads, and the conversion of a query's first table into model objects.
 * GetModelList and GetAllList reuse the DAL's filtered list query, so an empty filter returns
 * every row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_PPM.Model;
namespace ZendaVio.SRMP_PPM.BLL
{
	/// <summary>
	/// PPM_repairclass
	/// </summary>
	public class PPM_repairclass
	{
		/// <summary>
		/// Created once per instance; every method below goes through it, and it keeps no state
		/// between calls.
		/// </summary>
		private readonly ZendaVio.SRMP_PPM.DAL.PPM_repairclass dal=new ZendaVio.SRMP_PPM.DAL.PPM_repairclass();
		public PPM_repairclass()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string tb_repairclassId)
		{
			return dal.Exists(tb_repairclassId);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_PPM.Model.PPM_repairclass model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_PPM.Model.PPM_repairclass model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string tb_repairclassId)
		{
			
			dal.Delete(tb_repairclassId);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_PPM.Model.PPM_repairclass GetModel(string tb_repairclassId)
		{
			
			return dal.GetModel(tb_repairclassId);
		}
        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public ZendaVio.SRMP_PPM.Model.PPM_repairclass GetModelByCache(string tb_repairclassId)
        { 
            
			// The key joins a fixed prefix with the id, e.g. id "A1" gives
			// "PPM_repairclassModel-A1", so each record has its own cache entry.
			string CacheKey = "PPM_repairclassModel-" + tb_repairclassId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(tb_repairclassId);
				// GetModel returns null for a missing id and null is not cached, so later lookups
				// for that id query the database again until the row exists.
				if (objModel != null)
				{
					// The lifetime in minutes comes from the ModelCache config setting, and the
					// entry expires at that absolute time from now.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			// This is null when neither the cache nor the table holds the id.
			return (ZendaVio.SRMP_PPM.Model.PPM_repairclass)objModel;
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
        public DataSet GetList(int Top, string strWhere, string filedOrder)
        {
            return dal.GetList(Top, strWhere, filedOrder);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZendaVio.SRMP_PPM.Model.PPM_repairclass> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is read.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZendaVio.SRMP_PPM.Model.PPM_repairclass> DataTableToList(DataTable dt)
        {
            List<ZendaVio.SRMP_PPM.Model.PPM_repairclass> modelList = new List<ZendaVio.SRMP_PPM.Model.PPM_repairclass>();
			// An empty table skips the loop and yields an empty list, never null.
			int rowsCount=dt.Rows.Count;
			if(rowsCount>0)
			{
				ZendaVio.SRMP_PPM.Model.PPM_repairclass model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new ZendaVio.SRMP_PPM.Model.PPM_repairclass();
					// ToString turns a database null into an empty string, so model fields are
					// never null here.
					model.tb_repairclassId=dt.Rows[n]["tb_repairclassId"].ToString();
					model.tb_repairclass=dt.Rows[n]["tb_repairclass"].ToString();

					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// The DAL leaves out the where clause when the trimmed filter is empty, so this
			// returns all rows.
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
