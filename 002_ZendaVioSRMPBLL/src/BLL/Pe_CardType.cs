/*
 * Business-layer class for card-type records keyed by TypeNo. Every operation is passed to the
 * data-access object in dal. GetModelByCache adds a cache, keyed per TypeNo, in front of GetModel.
 * GetModelList converts the first table from GetList into typed models holding TypeNo, TypeName
 * and Remarks.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Pe_CardTypeBLL
	///<summary>
	public class Pe_CardType
	{
		/// <summary>
		/// One data-access instance per business object, shared by all methods.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Pe_CardType dal=new ZendaVio.SRMP_BLL.DAL.Pe_CardType();
		public Pe_CardType()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string TypeNo)
		{
			return dal.Exists(TypeNo);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Pe_CardType model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Pe_CardType model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string TypeNo)
		{
			
			dal.Delete(TypeNo);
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
		public ZendaVio.SRMP_BLL.Model.Pe_CardType GetModel(string TypeNo)
		{
			
			return dal.GetModel(TypeNo);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Pe_CardType GetModelByCache(string TypeNo)
		{
			
			// Example: TypeNo "T3" gives the key "Pe_CardTypeModel-T3".
			string CacheKey = "Pe_CardTypeModel-" + TypeNo;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(TypeNo);
				// When GetModel returns null nothing is cached, so repeated lookups of a missing
				// type each hit the database.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// Expiry is absolute, ModelCache minutes after this call, with no sliding
					// renewal.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Pe_CardType)objModel;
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
		public List<ZendaVio.SRMP_BLL.Model.Pe_CardType> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Pe_CardType> modelList = new List<ZendaVio.SRMP_BLL.Model.Pe_CardType>();
			// Only the first table is used; zero rows return an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			ZendaVio.SRMP_BLL.Model.Pe_CardType model;
			if (rowsCount > 0)
			{
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Pe_CardType();
					// DBNull values become empty strings through ToString.
					model.TypeNo = ds.Tables[0].Rows[n]["TypeNo"].ToString();
					model.TypeName = ds.Tables[0].Rows[n]["TypeName"].ToString();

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
			// Empty filter passed to GetList, returning all rows the data layer gives for it as a
			// DataSet.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
