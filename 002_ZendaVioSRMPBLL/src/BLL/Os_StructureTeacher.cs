/*
 * Business layer for Os_StructureTeacher rows that forwards CRUD, id generation and several query
 * methods to a matching data-access object. GetModelByCache adds a read-through cache in
 * LTP.Common.DataCache keyed by record id. GetModelList converts the rows of the data layer's
 * DataSet into typed models, parsing dates and leaving empty ones unset. The query methods in the
 * extension region take filter strings built by the caller and pass them on unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Os_StructureTeacher
	/// </summary>
	public class Os_StructureTeacher
	{
		/// <summary>
		/// All database access for this class goes through this single instance.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Os_StructureTeacher dal=new ZendaVio.SRMP_BLL.DAL.Os_StructureTeacher();
		public Os_StructureTeacher()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string StructureTeacherId)
		{
			return dal.Exists(StructureTeacherId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Os_StructureTeacher model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Os_StructureTeacher model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string StructureTeacherId)
		{
			
			dal.Delete(StructureTeacherId);
		}

		/// <summary>
		/// 生成编号
		/// </summary>
		public string CreateId()
		{
			return dal.CreateId();
		}
		#region  扩展方法
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetResult(string strWhere)
		{
			return dal.GetResult(strWhere);
		}

        /// <summary>
        /// 获得结果集
        /// </summary>
        public DataSet GetResultAllTer(string StructureNo, string strWhere)
        {
            // StructureNo and strWhere are handed over untouched; the data layer decides how they
            // are combined.
            return dal.GetResultAllTer(StructureNo, strWhere);
        }


        /// <summary>
        /// 获得教师结果集
        /// </summary>
        public DataSet GetResultSelectionTeacher(string OrganizationalStructureNo)
        {
            return dal.GetResultSelectionTeacher(OrganizationalStructureNo);
        }

        /// <summary>
        /// 获得结果集
        /// </summary>
        public DataSet GetResultStrTer(string StructureNo, string strWhere)
        {
            return dal.GetResultStrTer(StructureNo, strWhere);
        }
		#endregion
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_StructureTeacher GetModel(string StructureTeacherId)
		{
			
			return dal.GetModel(StructureTeacherId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Os_StructureTeacher GetModelByCache(string StructureTeacherId)
		{
			
			// The key is the prefix plus the id; for example, id "T9" becomes
			// "Os_StructureTeacherModel-T9".
			string CacheKey = "Os_StructureTeacherModel-" + StructureTeacherId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(StructureTeacherId);
				// Only found records are cached, so a missing id is queried again on every call.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// The entry lives ModelCache minutes from now however often it is read,
					// because the sliding expiry is zero.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Os_StructureTeacher)objModel;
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
		public List<ZendaVio.SRMP_BLL.Model.Os_StructureTeacher> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Os_StructureTeacher> modelList = new List<ZendaVio.SRMP_BLL.Model.Os_StructureTeacher>();
			// Only the first table of the DataSet is read; an empty table yields an empty list,
			// not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			ZendaVio.SRMP_BLL.Model.Os_StructureTeacher model;
			if (rowsCount > 0)
			{
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Os_StructureTeacher();
					model.StructureTeacherId=ds.Tables[0].Rows[n]["StructureTeacherId"].ToString();
					model.StructureNo=ds.Tables[0].Rows[n]["StructureNo"].ToString();
					model.TeachersNo=ds.Tables[0].Rows[n]["TeachersNo"].ToString();
					model.Position=ds.Tables[0].Rows[n]["Position"].ToString();
					// Empty text means DBNull, so AddTime keeps its default; otherwise
					// DateTime.Parse reads the text under the current culture and throws on text
					// it cannot read.
					if(ds.Tables[0].Rows[n]["AddTime"].ToString()!="")
					{
						model.AddTime=DateTime.Parse(ds.Tables[0].Rows[n]["AddTime"].ToString());
					}
					// The same rule applies to LeaveTime, which stays unset when the column is
					// null.
					if(ds.Tables[0].Rows[n]["LeaveTime"].ToString()!="")
					{
						model.LeaveTime=DateTime.Parse(ds.Tables[0].Rows[n]["LeaveTime"].ToString());
					}
					// Text columns are copied as strings, and DBNull becomes an empty string
					// rather than null.
					model.History=ds.Tables[0].Rows[n]["History"].ToString();
					model.Remarks=ds.Tables[0].Rows[n]["Remarks"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有师资队伍
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty filter string to GetList.
			return GetList("");
		}

        /// <summary>
        /// 获得审核师资
        /// </summary>
        public DataSet GetShenList(string strWhere)
        {
            // strWhere is passed on as given.
            return dal.GetShenList(strWhere);
        }

		#endregion  BasicMethod
	}
}
