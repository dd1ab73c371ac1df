/*
 * Business layer for Os_User records that forwards nearly every call to its data-access object:
 * existence checks, insert, update, delete, id creation and a range of filtered queries that
 * return DataSets. GetModelByCache serves single users from LTP.Common.DataCache and loads and
 * caches them on a miss. GetModelList builds typed Os_User objects from the rows that GetList
 * returns. The data-access instance is the only state the class holds.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Os_User
	/// </summary>
	public class Os_User
	{
		/// <summary>
		/// Every method routes its database work through this instance.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Os_User dal=new ZendaVio.SRMP_BLL.DAL.Os_User();
		public Os_User()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_UserId)
		{
			return dal.Exists(Eo_UserId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_User model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_User model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_UserId)
		{
			
			dal.Delete(Eo_UserId);
		}
		/// <summary>
		/// 生成编号
		/// </summary>
		public string CreateId()
		{
			return dal.CreateId();
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZendaVio.SRMP_BLL.Model.Os_User GetModel(string Eo_UserId)
        {

            return dal.GetModel(Eo_UserId);
        }

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_User GetModelByCache(string Eo_UserId)
		{
			
			// The key is "Os_UserModel-" followed by the user id, so each user has its own cache
			// entry.
			string CacheKey = "Os_UserModel-" + Eo_UserId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(Eo_UserId);
				// Null results are never stored, so repeated lookups of an unknown id each reach
				// the database.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// Expiry is absolute, ModelCache minutes after loading, with no sliding
					// renewal.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Os_User)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// 用户人员明细表
        /// </summary>
        public DataSet GetUserDpResult(string strWhere)
        {
            return dal.GetUserDpResult(strWhere);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<ZendaVio.SRMP_BLL.Model.Os_User> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Os_User> modelList = new List<ZendaVio.SRMP_BLL.Model.Os_User>();
			// Only Tables[0] is read; an empty table yields an empty list rather than null.
			int rowsCount = ds.Tables[0].Rows.Count;
			ZendaVio.SRMP_BLL.Model.Os_User model;
			if (rowsCount > 0)
			{
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Os_User();
					// Every column is copied as text, and DBNull values become empty strings
					// rather than null.
					model.Eo_UserId=ds.Tables[0].Rows[n]["Eo_UserId"].ToString();
					model.Eo_UserLog=ds.Tables[0].Rows[n]["Eo_UserLog"].ToString();
					model.Eo_UserPwd=ds.Tables[0].Rows[n]["Eo_UserPwd"].ToString();
					model.Eo_UserName=ds.Tables[0].Rows[n]["Eo_UserName"].ToString();
					model.Eo_UserPopedom=ds.Tables[0].Rows[n]["Eo_UserPopedom"].ToString();
					model.Eo_UserState=ds.Tables[0].Rows[n]["Eo_UserState"].ToString();
					model.Eo_UserWeave=ds.Tables[0].Rows[n]["Eo_UserWeave"].ToString();
					model.Eo_UserRemarks=ds.Tables[0].Rows[n]["Eo_UserRemarks"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有人员
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty filter string to GetList.
			return GetList("");
		}

		public DataSet GetTList(string strWhere)
		{
			return dal.GetTList(strWhere);
		}

        /// <summary>
        /// 工作经历
        /// </summary>
        public DataSet GetTTList(string strWhere)
        {
            return dal.GetTTList(strWhere);
        }

        /// <summary>
        /// 获取服务器端信息
        /// </summary>
        public string Services(string[] UserId, string[] UserLog, string[] UserName, string[] UserSta, string[] UserSzb, string[] UserRemark, int k)
        {
            // All six arrays and k go to the data layer as given; this method adds no checks of
            // its own.
            return dal.Services( UserId,  UserLog,  UserName,  UserSta,  UserSzb,  UserRemark,  k);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetResult(string OrganizationalStructure, string strWhere)
		{
            // OrganizationalStructure and strWhere pass through unchanged to the data layer.
            return dal.GetResult(OrganizationalStructure, strWhere);
		}

        /// <summary>
        /// 获得教研室人员
        /// </summary>
        public DataSet GetDepartmentPeople(string strWhere)
        {
            return dal.GetDepartmentPeople(strWhere);
        }


        public DataSet GetUserResult(string strWhere)
        {
            return dal.GetUserResult(strWhere);
        }


		/// <summary>
		/// 获得师资表所有人员信息
		/// </summary>
		public DataSet GetStructureTeacherResult(string strWhere)
		{
			return dal.GetStructureTeacherResult(strWhere);
		}

		#endregion  BasicMethod
	}
}
