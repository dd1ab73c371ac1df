/*
 * Business-layer wrapper over the data-access class of the same name for Eo_SetStaff records. Most
 * methods pass their arguments to the one dal object and return its result as is. GetModelByCache
 * puts a shared cache in front of dal.GetModel, and GetModelList maps the rows of dal.GetList onto
 * typed models. The only state is the dal field, so calls may come in any order.
 */
using System;
using System.Data; 
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Eo_SetStaff
	/// </summary>
	public class Eo_SetStaff
	{
		/// <summary>
		/// Each instance of this class creates and keeps its own data-access object.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Eo_SetStaff dal=new ZendaVio.SRMP_BLL.DAL.Eo_SetStaff();
		public Eo_SetStaff()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_SetStaffId)
		{
			return dal.Exists(Eo_SetStaffId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_SetStaff model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_SetStaff model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_SetStaffId)
		{
			
			dal.Delete(Eo_SetStaffId);
		}
		
		/// <summary>
		/// 自动生成编码
		/// </summary>
		public string CreateId()
		{
			return dal.CreateId();
		}

        /// <summary>
        /// 获取报表
        /// </summary>
        public DataSet GetReport(string TermId, string strWhere)
        {
            return dal.GetReport(TermId, strWhere);
        }

        /// <summary>
        /// 获取分配教师页面
        /// </summary>
        public DataSet GetSetStaffLook(string strWhere)
        {
            return dal.GetSetStaffLook(strWhere);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_SetStaff GetModel(string Eo_SetStaffId)
		{
			
			return dal.GetModel(Eo_SetStaffId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_SetStaff GetModelByCache(string Eo_SetStaffId)
		{
			
			// The prefix plus the id keeps these keys apart from other record types: id "A1" gives
			// "Eo_SetStaffModel-A1".
			string CacheKey = "Eo_SetStaffModel-" + Eo_SetStaffId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(Eo_SetStaffId);
				// Misses are not cached, so an unknown id reaches dal on every call and yields
				// null.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// Expiry is absolute: with ModelCache at 30, the entry goes 30 minutes after
					// this load, however often it is read.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Eo_SetStaff)objModel;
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
        public List<Model.Eo_SetStaff> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Model.Eo_SetStaff> modelList = new List<Model.Eo_SetStaff>();
            // Only the first table is read; no rows gives an empty list, never null.
            int rowsCount = ds.Tables[0].Rows.Count;
            Model.Eo_SetStaff model;
            if (rowsCount > 0)
            {
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Model.Eo_SetStaff();
                    // A database NULL turns into an empty string through ToString.
                    model.Eo_SetStaffId = ds.Tables[0].Rows[i]["Eo_SetStaffId"].ToString();
                    model.Eo_UserId = ds.Tables[0].Rows[i]["Eo_UserId"].ToString();
                    model.Eo_Rating = ds.Tables[0].Rows[i]["Eo_Rating"].ToString();
                    model.Eo_Reviews = ds.Tables[0].Rows[i]["Eo_Reviews"].ToString();
                    model.Eo_OpenDivisionId = ds.Tables[0].Rows[i]["Eo_OpenDivisionId"].ToString();
                    // An empty or NULL Eo_Time leaves the property unset; other text goes to
                    // DateTime.Parse under the current culture, which throws if the text is not a
                    // date.
                    if(ds.Tables[0].Rows[i]["Eo_Time"].ToString()!="")
                    {
                        model.Eo_Time = DateTime.Parse(ds.Tables[0].Rows[i]["Eo_Time"].ToString());
                    }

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
