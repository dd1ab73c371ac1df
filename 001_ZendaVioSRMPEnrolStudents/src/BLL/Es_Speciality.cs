/*
 * Forwards speciality records between callers and the data layer, with each call going through one
 * DAL object held per instance. Beyond plain pass-through, GetModelByCache keeps looked-up models
 * in a shared cache keyed by id, and GetModelList copies each row of the first result table into a
 * model. GetSpYear, GetspeList and speling are further DAL queries that this layer neither checks
 * nor reshapes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
	/// Es_Speciality
	/// </summary>
	public class Es_Speciality
	{
		/// <summary>
		/// Built with the business object; all database access below uses it.
		/// </summary>
		private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Speciality dal=new ZendaVio.SRMP.EnrolStudents.DAL.Es_Speciality();
		public Es_Speciality()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_SpecialityId)
		{
			return dal.Exists(St_SpecialityId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_SpecialityId)
		{
			
			dal.Delete(St_SpecialityId);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality GetModel(string St_SpecialityId)
		{
			
			return dal.GetModel(St_SpecialityId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality GetModelByCache(string St_SpecialityId)
		{
			
			// Cache keys carry this class's own prefix, so id S7 gives Es_SpecialityModel-S7 and
			// stays apart from area and class entries.
			string CacheKey = "Es_SpecialityModel-" + St_SpecialityId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(St_SpecialityId);
				// Null results are not stored, so an unknown id costs a database query on every
				// call.
				if (objModel != null)
				{
					// ModelCache is read from configuration in minutes and sets an absolute
					// expiry; a zero sliding span means reads do not extend it.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality)objModel;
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
		public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality>();
			// Only the first table is read, and an empty result gives an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Speciality();
					// All six columns are copied as text, with a database null becoming an empty
					// string.
					model.St_SpecialityId = ds.Tables[0].Rows[n]["St_SpecialityId"].ToString();
					model.St_SpecialityName = ds.Tables[0].Rows[n]["St_SpecialityName"].ToString();
					model.St_SpecialityRemarks = ds.Tables[0].Rows[n]["St_SpecialityRemarks"].ToString();
					model.St_SpecialityClass = ds.Tables[0].Rows[n]["St_SpecialityClass"].ToString();
					model.St_SpecialityYear = ds.Tables[0].Rows[n]["St_SpecialityYear"].ToString();
					model.St_SpecialityTemp = ds.Tables[0].Rows[n]["St_SpecialityTemp"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}
        public DataSet GetAllList()
        {
            // Returns the same DataSet as GetList called with an empty where text.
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

        /// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetSpYear(string strWhere)
		{
			return dal.GetSpYear( strWhere);
		}
        /// <summary>
        /// 查专业
        /// </summary>
        public DataSet GetspeList(string strWhere,string strthere)
        {
            // Both texts reach the DAL unchanged; any meaning they carry is given there.
            return dal.GetspeList(strWhere, strthere);
        }
        /// <summary>
        /// 绑定专业信息
        /// </summary>
        public DataSet speling(string strWhere)
        {
            return dal.speling(strWhere);
        }
	}
}
