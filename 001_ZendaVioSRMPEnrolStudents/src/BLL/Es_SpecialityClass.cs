/*
 * Mediates between callers and the data layer for speciality class records, holding one DAL object
 * per instance. Reads, writes and deletes pass straight through. The exceptions are
 * GetModelByCache, which serves repeat lookups from a time-limited cache, and GetModelList, which
 * maps rows of the first result table to models field by field.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
	/// Es_SpecialityClass
	/// </summary>
	public class Es_SpecialityClass
	{
		/// <summary>
		/// Shared by all data calls of this instance and created with it.
		/// </summary>
		private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_SpecialityClass dal=new ZendaVio.SRMP.EnrolStudents.DAL.Es_SpecialityClass();
		public Es_SpecialityClass()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_SpecialityClassId)
		{
			return dal.Exists(St_SpecialityClassId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_SpecialityClassId)
		{
			
			dal.Delete(St_SpecialityClassId);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass GetModel(string St_SpecialityClassId)
		{
			
			return dal.GetModel(St_SpecialityClassId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass GetModelByCache(string St_SpecialityClassId)
		{
			
			// The class-specific prefix keeps these entries apart from area and speciality ones;
			// id C3 maps to Es_SpecialityClassModel-C3.
			string CacheKey = "Es_SpecialityClassModel-" + St_SpecialityClassId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				// On a miss the database is read; a null result skips caching and is returned as
				// null.
				objModel = dal.GetModel(St_SpecialityClassId);
				if (objModel != null)
				{
					// Lifetime is fixed at ModelCache minutes from the time of storing; with 15, a
					// model cached at 09:00 is reloaded on the first call after 09:15.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass)objModel;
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
		public List<ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass>();
			int rowsCount = ds.Tables[0].Rows.Count;
			// No rows means the loop never runs, and the caller gets an empty list.
			if (rowsCount > 0)
			{
				ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP.EnrolStudents.Model.Es_SpecialityClass();
					// Database nulls read as empty strings, so none of the five fields is left
					// null.
					model.St_SpecialityClassId = ds.Tables[0].Rows[n]["St_SpecialityClassId"].ToString();
					model.St_SpecialityClassName = ds.Tables[0].Rows[n]["St_SpecialityClassName"].ToString();
					model.St_SpecialityClassNameRemarks = ds.Tables[0].Rows[n]["St_SpecialityClassNameRemarks"].ToString();
					model.St_SpecialityClassYear = ds.Tables[0].Rows[n]["St_SpecialityClassYear"].ToString();
					model.St_SpecialityClassTemp = ds.Tables[0].Rows[n]["St_SpecialityClassTemp"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}
        public DataSet GetAllList()
        {
            // Same as GetList with an empty where text.
            return GetList("");
        }

        /// <summary>
        /// 产生Id
        /// </summary>
        public string CreateId()
        {
            return dal.CreateId();
        }
		#endregion  BasicMethod
	}
}
