/*
 * Passes area records between callers and the data layer, with one DAL object per instance doing
 * all database work. Most methods hand their arguments straight through. GetModelByCache puts a
 * per-id cache in front of GetModel, and GetModelList turns the first table of the returned
 * DataSet into a list of models. Where texts given to the list and query methods reach the DAL
 * unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
	/// Es_Area
	/// </summary>
	public class Es_Area
	{
		/// <summary>
		/// Every database call from this class goes through this instance, which is created along
		/// with the business object.
		/// </summary>
		private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Area dal=new ZendaVio.SRMP.EnrolStudents.DAL.Es_Area();
		public Es_Area()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_AreaId)
		{
			return dal.Exists(St_AreaId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Area model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Area model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_AreaId)
		{
			
			dal.Delete(St_AreaId);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Area GetModel(string St_AreaId)
		{
			
			return dal.GetModel(St_AreaId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Area GetModelByCache(string St_AreaId)
		{
			
			// The key is a fixed prefix plus the id, so id A1 becomes Es_AreaModel-A1. It cannot
			// clash with the entries of the other tables, which use other prefixes.
			string CacheKey = "Es_AreaModel-" + St_AreaId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(St_AreaId);
				// Only a found record is cached; a missing id goes to the database again on each
				// call, and null comes back.
				if (objModel != null)
				{
					// The entry lapses ModelCache minutes after it was set, however often it is
					// read, since the sliding span is zero; with 30, an entry stored at 10:00
					// expires at 10:30.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP.EnrolStudents.Model.Es_Area)objModel;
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
		public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Area> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP.EnrolStudents.Model.Es_Area> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Area>();
			// With no rows the loop is skipped, and an empty list, not null, is returned.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP.EnrolStudents.Model.Es_Area model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Area();
					// ToString turns a database null into empty text, so every field comes back as
					// a non-null string.
					model.St_AreaId = ds.Tables[0].Rows[n]["St_AreaId"].ToString();
					model.St_AreaName = ds.Tables[0].Rows[n]["St_AreaName"].ToString();
					model.St_AreaRemark = ds.Tables[0].Rows[n]["St_AreaRemark"].ToString();
					model.St_AreaYear = ds.Tables[0].Rows[n]["St_AreaYear"].ToString();
					model.St_AreaTemp = ds.Tables[0].Rows[n]["St_AreaTemp"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}
        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// 产生Id
        /// </summary>
        public string CreateId()
        {
            return dal.CreateId();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetSYAList(string strWhere)
        {
            return dal.GetSYAList(strWhere);
        }
		#endregion  BasicMethod
        /// <summary>
        /// 查询
        /// </summary>
        public DataSet BaAreaList(string strAre, string strare)
        {
            return dal.Arealist(strAre, strare);

       }
        /// <summary>
        /// 绑定地区信息
        /// </summary>
        public DataSet Arealing(string strAre)
        {
            return dal.Arealing(strAre);
        }

        
    }
}
