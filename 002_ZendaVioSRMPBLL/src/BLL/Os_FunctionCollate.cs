/*
 * Business-layer class for Os_FunctionCollate rows keyed by ConstrastId and holding RoleId and
 * FunctionNum. Its basic methods pass straight through to one data-access object. GetModelByCache
 * adds a time-limited shared cache in front of dal.GetModel, and GetModelList turns each row of
 * dal.GetList into a model with those three string fields.
 */
using System;
using System.Data; 
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Os_FunctionCollate
	/// </summary>
	public class Os_FunctionCollate
	{
		/// <summary>
		/// Created with each instance and used by every method below.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Os_FunctionCollate dal=new ZendaVio.SRMP_BLL.DAL.Os_FunctionCollate();
		public Os_FunctionCollate()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string ConstrastId)
		{
			return dal.Exists(ConstrastId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_FunctionCollate model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_FunctionCollate model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string ConstrastId)
		{
			
			dal.Delete(ConstrastId);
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
		public ZendaVio.SRMP_BLL.Model.Os_FunctionCollate GetModel(string ConstrastId)
		{
			
			return dal.GetModel(ConstrastId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_FunctionCollate GetModelByCache(string ConstrastId)
		{
			
			// For example, ConstrastId "C9" maps to the cache key "Os_FunctionCollateModel-C9".
			string CacheKey = "Os_FunctionCollateModel-" + ConstrastId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(ConstrastId);
				// Only a found model is cached; a null is returned straight to the caller.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// The absolute expiry is now plus ModelCache minutes, e.g. 10 gives ten
					// minutes from this load, regardless of reads.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Os_FunctionCollate)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}


        /// <summary>
        /// 根据条件查询获取列表
        /// Id=1 or Id=2 or Id=3 ，此类的写法
        /// </summary>
        public List<Model.Os_FunctionCollate> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Model.Os_FunctionCollate> modelList = new List<Model.Os_FunctionCollate>();
            // Rows come from the first table only; with none, the method returns an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            Model.Os_FunctionCollate model;
            if (rowsCount > 0)
            {
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Model.Os_FunctionCollate();
                    // Each of the three columns must be present in the list query; NULLs become
                    // empty strings.
                    model.ConstrastId = ds.Tables[0].Rows[i]["ConstrastId"].ToString();
                    model.RoleId = ds.Tables[0].Rows[i]["RoleId"].ToString();
                    model.FunctionNum = ds.Tables[0].Rows[i]["FunctionNum"].ToString();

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
			// Same result as GetList with an empty filter string.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
