/*
 * Passes school-record operations straight through to a data-access object of the same name. It
 * adds two pieces of logic of its own: a cache-first lookup, and a conversion of the query DataSet
 * into model objects. Each instance creates its own data-access object, and every method here goes
 * through that one field. GetModelByCache stores only records that were found, under a key built
 * from the id, and the entry expires at an absolute time taken from the ModelCache setting.
 * GetModelList reads only the first table of the result and copies six columns per row as strings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
	/// 业务逻辑类Es_Shool 的摘要说明。
	/// </summary>
	public class Es_Shool
	{
		/// <summary>
		/// Created once per business object and never reassigned, so all calls on one instance
		/// share this data-access object.
		/// </summary>
		private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Shool dal=new ZendaVio.SRMP.EnrolStudents.DAL.Es_Shool();
		public Es_Shool()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_SchoolId)
		{
			return dal.Exists(St_SchoolId);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Shool model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Shool model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_SchoolId)
		{
			
			dal.Delete(St_SchoolId);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Shool GetModel(string St_SchoolId)
		{
			
			return dal.GetModel(St_SchoolId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中。
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Shool GetModelByCache(string St_SchoolId)
		{
			
			// The type prefix keeps school entries apart from the other model caches; for id "S1"
			// the key is "Es_ShoolModel-S1".
			string CacheKey = "Es_ShoolModel-" + St_SchoolId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			// On a miss the database is queried; a null result is never cached, so lookups for an
			// absent id reach the database on every call.
			if (objModel == null)
			{
				objModel = dal.GetModel(St_SchoolId);
				if (objModel != null)
				{
					// The minute count is read from configuration on each miss; expiry is absolute
					// at now plus that many minutes, and TimeSpan.Zero turns off sliding expiry.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			// Null when the record is absent; the cast requires whatever sits under this key to be
			// a school model.
			return (ZendaVio.SRMP.EnrolStudents.Model.Es_Shool)objModel;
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
		public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Shool> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP.EnrolStudents.Model.Es_Shool> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Shool>();
			// Only the first table is read; a query with no rows gives an empty list, not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP.EnrolStudents.Model.Es_Shool model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Shool();
					// ToString on a DBNull column yields an empty string, so none of these six
					// properties ends up null.
					model.St_SchoolId=ds.Tables[0].Rows[n]["St_SchoolId"].ToString();
					model.St_SchoolName=ds.Tables[0].Rows[n]["St_SchoolName"].ToString();
					model.St_SchoolPopedom=ds.Tables[0].Rows[n]["St_SchoolPopedom"].ToString();
					model.St_SpecialityRemarks=ds.Tables[0].Rows[n]["St_SpecialityRemarks"].ToString();
					model.St_SchoolYear=ds.Tables[0].Rows[n]["St_SchoolYear"].ToString();
					model.St_SchoolTemp=ds.Tables[0].Rows[n]["St_SchoolTemp"].ToString();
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
			// Calls this class's own GetList with an empty filter string.
			return GetList("");
		}

		/// <summary>
		/// 学校表名称创建一个id
		/// </summary>
		/// <returns></returns>
		public string CreateId()
		{ 
             return dal.CreateId();
		}
		#endregion  BasicMethod

        #region  ExtensionMethod
		/// <summary>
		/// 获得数据列表(行政区学校联合查询)
		/// </summary>
        public DataSet GetshoolList(string strWhere,string strthere)
		{
            // Both filter strings are handed over unchanged; their placement in the joined query
            // is decided by the data-access layer.
            return dal.GetshoolList(strWhere, strthere);
		}
        /// <summary>
        /// 得到统计的人数
        /// </summary>
        public DataSet shoolling(string strWhere)
        {
            return dal.shoolling(strWhere);
        }
        #endregion  ExtensionMethod
	}
}
