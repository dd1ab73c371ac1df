/*
 * Wraps a data-access object for Eo_File records and offers existence checks, insert, update,
 * delete, id creation and listing, most of which forward straight to it. Two methods add work of
 * their own: GetModelByCache keeps loaded records in LTP.Common.DataCache under a key for each id,
 * and GetModelList turns the DataSet from the data layer into typed Eo_File objects, including the
 * two binary columns.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LTP.Common;
using ZendaVio.SRMP_BLL.Model;
namespace ZendaVio.SRMP_BLL.BLL
{
	/// <summary>
	/// Eo_File
	/// </summary>
	public class Eo_File
	{
		/// <summary>
		/// Every method in this class does its database work through this one data-access instance.
		/// </summary>
		private readonly ZendaVio.SRMP_BLL.DAL.Eo_File dal=new ZendaVio.SRMP_BLL.DAL.Eo_File();
		public Eo_File()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Eo_FileId)
		{
			return dal.Exists(Eo_FileId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_BLL.Model.Eo_File model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_BLL.Model.Eo_File model)
		{
			dal.Update(model);
		}


        /// <summary>
        /// 生成编号
        /// </summary>
        public string CreateId()
        {
            return dal.CreateId();
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string Eo_FileId)
		{
			
			dal.Delete(Eo_FileId);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_File GetModel(string Eo_FileId)
		{
			
			return dal.GetModel(Eo_FileId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP_BLL.Model.Eo_File GetModelByCache(string Eo_FileId)
		{
			
			// The key is a fixed prefix plus the id, so id "A1" is cached as "Eo_FileModel-A1" and
			// stays apart from other entity types, which use their own prefixes.
			string CacheKey = "Eo_FileModel-" + Eo_FileId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(Eo_FileId);
				// A null result is not cached, so each lookup of a missing id goes to the database
				// again.
				if (objModel != null)
				{
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					// The entry expires ModelCache minutes after it is stored, and the zero
					// sliding window means frequent reads do not extend that.
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_BLL.Model.Eo_File)objModel;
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
		public List<ZendaVio.SRMP_BLL.Model.Eo_File> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP_BLL.Model.Eo_File> modelList = new List<ZendaVio.SRMP_BLL.Model.Eo_File>();
			int rowsCount = ds.Tables[0].Rows.Count;
			ZendaVio.SRMP_BLL.Model.Eo_File model;
			if (rowsCount > 0)
			{
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP_BLL.Model.Eo_File();
					model.Eo_FileId=ds.Tables[0].Rows[n]["Eo_FileId"].ToString();
					// A DBNull value converts to an empty string, so this test leaves the byte
					// array unset for null columns and casts only real binary data.
					if(ds.Tables[0].Rows[n]["Eo_TeachingPlan"].ToString()!="")
					{
						model.Eo_TeachingPlan=(byte[])ds.Tables[0].Rows[n]["Eo_TeachingPlan"];
					}
					if(ds.Tables[0].Rows[n]["Eo_ClassFile"].ToString()!="")
					{
						model.Eo_ClassFile=(byte[])ds.Tables[0].Rows[n]["Eo_ClassFile"];
					}
					model.Eo_OpenDivision=ds.Tables[0].Rows[n]["Eo_OpenDivision"].ToString();
					model.Eo_TeaPlanType=ds.Tables[0].Rows[n]["Eo_TeaPlanType"].ToString();
					model.Eo_ClassType=ds.Tables[0].Rows[n]["Eo_ClassType"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得所有文件
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty filter string to GetList.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
