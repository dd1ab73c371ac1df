/*
 * Business-layer access to class records: most methods forward to the single DAL Es_Class instance
 * held in dal. GetModelByCache consults LTP.Common.DataCache before reading through the DAL, and
 * GetModelList turns the DAL's DataSet into Model.Es_Class objects.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
	/// Es_Class
	/// </summary>
	public class Es_Class
	{
		private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Class dal=new ZendaVio.SRMP.EnrolStudents.DAL.Es_Class();
		public Es_Class()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_ClassId)
		{
			return dal.Exists(St_ClassId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Class model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Class model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_ClassId)
		{
			
			dal.Delete(St_ClassId);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Class GetModel(string St_ClassId)
		{
			
			return dal.GetModel(St_ClassId);
		}

		/// <summary>
		/// 得到一个对象实体，为了表与表之间的关联状态避免重复数据库查询，请使用缓存
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Class GetModelByCache(string St_ClassId)
		{
			
			// The key is the fixed prefix plus the id, so id "A1" gives "Es_ClassModel-A1" and
			// each id has its own entry.
			string CacheKey = "Es_ClassModel-" + St_ClassId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(St_ClassId);
				// Only found records are cached, so a missing id returns null and reaches the DAL
				// again on every call.
				if (objModel != null)
				{
					// The ModelCache config value is a lifetime in minutes; the entry gets an
					// absolute expiry of now plus that many minutes and a zero sliding span.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP.EnrolStudents.Model.Es_Class)objModel;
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
		public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Class> GetModelList(string strWhere)
		{
			DataSet ds=dal.GetList(strWhere);
			List<ZendaVio.SRMP.EnrolStudents.Model.Es_Class> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Class>();
			// Only the first table is read, and an empty result yields an empty list rather than
			// null.
			int rowsCount=ds.Tables[0].Rows.Count;
			if(rowsCount>0)
			{
				ZendaVio.SRMP.EnrolStudents.Model.Es_Class model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new ZendaVio.SRMP.EnrolStudents.Model.Es_Class();
					// Each column goes through ToString, so a DBNull field becomes an empty string
					// rather than null.
					model.St_ClassId=ds.Tables[0].Rows[n]["St_ClassId"].ToString();
					model.St_ClassName=ds.Tables[0].Rows[n]["St_ClassName"].ToString();
					model.St_ClassYear=ds.Tables[0].Rows[n]["St_ClassYear"].ToString();
					model.St_ClassState=ds.Tables[0].Rows[n]["St_ClassState"].ToString();
					model.St_ClassRemark=ds.Tables[0].Rows[n]["St_ClassRemark"].ToString();
					model.St_ClassTemp=ds.Tables[0].Rows[n]["St_ClassTemp"].ToString();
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
			return GetList("");
		}

		#endregion  BasicMethod
		#region ExtensionMethod
		public string CreateId()
		{
			return dal.CreateId();
		}
		#endregion
	}
}
