/*
 * Business-layer class for organizational-structure records. Each call is passed to the one
 * data-access object held in dal. GetModelByCache puts a per-record cache in front of GetModel.
 * GetModelList turns the DataSet from dal.GetList into a typed list. GetAllList calls GetList with
 * an empty filter, so all three list methods end in dal.GetList.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Os_OrganizationalStructureBLL
	///<summary>
	public class Os_OrganizationalStructure
	{
		/// <summary>
		/// Created once with the business object and reused by every method. The class holds no
		/// other state.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Os_OrganizationalStructure dal=new ZendaVio.SRMP_BLL.DAL.Os_OrganizationalStructure();
		public Os_OrganizationalStructure()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string OrganizationalStructureNo)
		{
			return dal.Exists(OrganizationalStructureNo);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string OrganizationalStructureNo)
		{
			
			dal.Delete(OrganizationalStructureNo);
		}
        /// <summary>
        /// 自动生成ID
        /// </summary>
        /// <returns></returns>
        public string CreateId()
        {
            return dal.CreateId();
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure GetModel(string OrganizationalStructureNo)
		{
			
			return dal.GetModel(OrganizationalStructureNo);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure GetModelByCache(string OrganizationalStructureNo)
		{
			
			// The key joins a fixed prefix to the record number. For example, number "A01" gives
			// "Os_OrganizationalStructureModel-A01", so each record is cached on its own.
			string CacheKey = "Os_OrganizationalStructureModel-" + OrganizationalStructureNo;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(OrganizationalStructureNo);
				// A null result from GetModel is not cached, so a record that isn't found is
				// queried again on each call, and null is returned.
				if (objModel != null)
				{
					// ModelCache is read from configuration on every miss, so a change to it
					// applies to the next entry stored.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// Absolute expiry ModelCache minutes from now, with a zero sliding window. A
					// configured value of 0 sets the expiry to the current moment.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure)objModel;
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
		public List<ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure> modelList = new List<ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure>();
			// Only the first table is read. With no rows the loop is skipped and an empty list,
			// not null, is returned.
			int rowsCount = ds.Tables[0].Rows.Count;
			ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure model;
			if (rowsCount > 0)
			{
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Os_OrganizationalStructure();
					// Each column is copied with ToString, so a DBNull value becomes an empty
					// string rather than null.
					model.OrganizationalStructureNo = ds.Tables[0].Rows[n]["OrganizationalStructureNo"].ToString();
					model.OrganizationalStructureName = ds.Tables[0].Rows[n]["OrganizationalStructureName"].ToString();
					model.Administrator = ds.Tables[0].Rows[n]["Administrator"].ToString();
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
			// Passes an empty filter down the same GetList path that filtered lists use.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
