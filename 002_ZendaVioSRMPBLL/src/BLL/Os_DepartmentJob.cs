/*
 * Business-layer class for Os_DepartmentJob records; the create, read, update and delete methods
 * forward to one data-access object and return its results unchanged. GetModelByCache serves
 * models from a shared cache keyed by JobId, and GetModelList converts each row of dal.GetList
 * into a model. Apart from dal it keeps no state.
 */
using System;
using System.Data; 
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Os_DepartmentJob
	/// </summary>
	public class Os_DepartmentJob
	{
		/// <summary>
		/// One data-access object per instance, created with the class.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Os_DepartmentJob dal=new ZendaVio.SRMP_BLL.DAL.Os_DepartmentJob();
		public Os_DepartmentJob()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string JobId)
		{
			return dal.Exists(JobId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_DepartmentJob model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_DepartmentJob model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string JobId)
		{
			
			dal.Delete(JobId);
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
		public ZendaVio.SRMP_BLL.Model.Os_DepartmentJob GetModel(string JobId)
		{
			
			return dal.GetModel(JobId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_DepartmentJob GetModelByCache(string JobId)
		{
			
			string CacheKey = "Os_DepartmentJobModel-" + JobId;
			// Key example: JobId "J01" reads and writes the entry "Os_DepartmentJobModel-J01".
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(JobId);
				// A null from dal is returned without being cached, so a missing JobId costs a
				// database call each time.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// ModelCache is read from configuration on each miss and counts minutes from
					// the moment of loading, e.g. 20 keeps the model until 20 minutes after this
					// call.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Os_DepartmentJob)objModel;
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
        public List<Model.Os_DepartmentJob> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Model.Os_DepartmentJob> modelList = new List<Model.Os_DepartmentJob>();
            // The DataSet from dal must hold at least one table; zero rows give an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            Model.Os_DepartmentJob model;
            if (rowsCount > 0)
            {
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Model.Os_DepartmentJob();
                    // Column names must match the query's result columns exactly, or the indexer
                    // throws; NULL values map to empty strings.
                    model.JobId = ds.Tables[0].Rows[i]["JobId"].ToString();
                    model.JobName = ds.Tables[0].Rows[i]["JobName"].ToString();
                    model.JobState = ds.Tables[0].Rows[i]["JobState"].ToString();
                    model.JobDepartment = ds.Tables[0].Rows[i]["JobDepartment"].ToString();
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
	}
}
