/*
 * Business-layer wrapper for structure records that forwards each call to the matching data-access
 * method on a single data-access instance it creates itself. Lookups by number can go through an
 * in-memory cache whose expiry is read from configuration. The list-to-object conversion reads the
 * first table of the returned DataSet row by row. Filters passed as strWhere reach the data layer
 * unchanged, so each data-access method decides how they are joined into its SQL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Os_Structure
	/// </summary>
	public class Os_Structure
	{
		/// <summary>
		/// Created once per business object and shared by all its methods; the data-access class it
		/// points to has no fields and builds a new command on each call.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Os_Structure dal=new ZendaVio.SRMP_BLL.DAL.Os_Structure();
		public Os_Structure()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string StructureNo)
		{
			return dal.Exists(StructureNo);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_Structure model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_Structure model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string StructureNo)
		{
			
			dal.Delete(StructureNo);
		}

        #region 自定义
        /// <summary>
        /// 创建自动编号
        /// </summary>
        /// <returns>返回编号</returns>
        public string CreateId()
        {
            // Returns the next number for today, computed from the table's current maximum; a
            // number only counts as taken once a row carrying it has been added.
            return dal.CreateId();
        }
        #endregion
        #region jw自定义方法
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetReuslt(string strWhere)
        {
            return dal.GetReuslt(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetResultStructure(string strWhere)
        {
            return dal.GetReusltStructure(strWhere);
        }

        /// <summary>
        /// 获得查审机构数据
        /// </summary>
        public DataSet GetShenStructure(string strWhere)
        {
            return dal.GetShenStructure(strWhere);
        }

        #endregion


        /// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_Structure GetModel(string StructureNo)
		{
			
			return dal.GetModel(StructureNo);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_Structure GetModelByCache(string StructureNo)
		{
			
			// The key includes the record number, so each structure is cached on its own; for
			// example, number X is stored under Os_StructureModel-X.
			string CacheKey = "Os_StructureModel-" + StructureNo;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(StructureNo);
				// Only found records are cached, so an unknown number goes to the database on
				// every call.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// Expiry is absolute, ModelCache minutes from now, with TimeSpan.Zero for the
					// sliding part. The Update and Delete methods here do not remove this entry,
					// so a cached copy can differ from the table until it expires.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			// When neither the cache nor the database has the record, objModel is null and the
			// cast returns null.
			return (ZendaVio.SRMP_BLL.Model.Os_Structure)objModel;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList1(string strWhere)
        {
            // The data-access version appends strWhere directly after its fixed Administrator
            // condition, so a filter here must begin with its own connective such as ' and '.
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
		public List<ZendaVio.SRMP_BLL.Model.Os_Structure> GetModelList(string strWhere)
		{
			// Reads only the first table, which must exist even when nothing matches; in that case
			// an empty list is returned, not null.
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Os_Structure> modelList = new List<ZendaVio.SRMP_BLL.Model.Os_Structure>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP_BLL.Model.Os_Structure model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Os_Structure();
					model.StructureNo=ds.Tables[0].Rows[n]["StructureNo"].ToString();
					model.OrganizationalStructureNo=ds.Tables[0].Rows[n]["OrganizationalStructureNo"].ToString();
					model.StructureName=ds.Tables[0].Rows[n]["StructureName"].ToString();
					// A DBNull column converts to an empty string, so empty means no date and the
					// property keeps its default; other text is read by DateTime.Parse in the
					// current culture.
					if(ds.Tables[0].Rows[n]["Established"].ToString()!="")
					{
						model.Established=DateTime.Parse(ds.Tables[0].Rows[n]["Established"].ToString());
					}
					if(ds.Tables[0].Rows[n]["EndTime"].ToString()!="")
					{
						model.EndTime=DateTime.Parse(ds.Tables[0].Rows[n]["EndTime"].ToString());
					}
					model.History=ds.Tables[0].Rows[n]["History"].ToString();
					model.Remarks=ds.Tables[0].Rows[n]["Remarks"].ToString();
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
			// An empty filter makes the data layer omit the where clause, so every row is
			// returned.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
