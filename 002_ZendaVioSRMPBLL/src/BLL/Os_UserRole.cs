/*
 * Business-layer class for user-role records keyed by PdmId. Each method forwards to the
 * data-access object in dal. GetModelByCache keeps a per-record cache in front of GetModel.
 * GetModelList maps the first table returned by GetList into typed models, filling PdmId, PdmName
 * and Remarks.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Os_UserRoleBLL
	///<summary>
	public class Os_UserRole
	{
		/// <summary>
		/// The single data-access instance used by every method; the class keeps no other state.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Os_UserRole dal=new ZendaVio.SRMP_BLL.DAL.Os_UserRole();
		public Os_UserRole()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string PdmId)
		{
			return dal.Exists(PdmId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_UserRole model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_UserRole model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string PdmId)
		{
			
			dal.Delete(PdmId);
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
		public ZendaVio.SRMP_BLL.Model.Os_UserRole GetModel(string PdmId)
		{
			
			return dal.GetModel(PdmId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_UserRole GetModelByCache(string PdmId)
		{
			
			// Example: PdmId "R7" gives the key "Os_UserRoleModel-R7", so roles are cached one by
			// one.
			string CacheKey = "Os_UserRoleModel-" + PdmId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(PdmId);
				// Null results are not stored, so a role that isn't found is looked up in the
				// database on every call.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// Entries expire absolutely after the configured ModelCache minutes; the
					// second argument passes a zero sliding window.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Os_UserRole)objModel;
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
		public List<ZendaVio.SRMP_BLL.Model.Os_UserRole> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Os_UserRole> modelList = new List<ZendaVio.SRMP_BLL.Model.Os_UserRole>();
			// Only Tables[0] is read; with no rows the result is an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			ZendaVio.SRMP_BLL.Model.Os_UserRole model;
			if (rowsCount > 0)
			{
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Os_UserRole();
					// ToString turns a DBNull column into an empty string, never null.
					model.PdmId = ds.Tables[0].Rows[n]["PdmId"].ToString();
					model.PdmName = ds.Tables[0].Rows[n]["PdmName"].ToString();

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
			// Empty filter through GetList; the result stays an untyped DataSet rather than a
			// model list.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
