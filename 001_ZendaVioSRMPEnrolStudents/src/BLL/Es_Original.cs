/*
 * Business-layer class for Es_Original records that hands each call to a DAL.Es_Original object it
 * creates for itself. GetModelByCache puts a shared cache in front of GetModel. GetModelList maps
 * the rows from GetList into typed models, including the date and the binary file column. Update
 * and Delete leave the cache alone, so a cached model can lag the table until it expires.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
	/// Es_Original
	/// </summary>
	public class Es_Original
	{
		/// <summary>
		/// Created along with the business object; every method below goes through it without
		/// further checks.
		/// </summary>
		private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Original dal=new ZendaVio.SRMP.EnrolStudents.DAL.Es_Original();
		public Es_Original()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_OriginalId)
		{
			return dal.Exists(St_OriginalId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Original model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Original model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_OriginalId)
		{
			
			dal.Delete(St_OriginalId);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Original GetModel(string St_OriginalId)
		{
			
			return dal.GetModel(St_OriginalId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Original GetModelByCache(string St_OriginalId)
		{
			
			// The prefix keeps these entries apart from other record types' entries that share the
			// cache.
			string CacheKey = "Es_OriginalModel-" + St_OriginalId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			// A null from the cache is a miss and falls through to GetModel.
			if (objModel == null)
			{
				objModel = dal.GetModel(St_OriginalId);
				// Records that are not found are not cached, so a missing id is queried again on
				// each call.
				if (objModel != null)
				{
					// The expiry is absolute, ModelCache minutes after this call; for example, 10
					// gives ten minutes.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP.EnrolStudents.Model.Es_Original)objModel;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 获得对象列表
		/// </summary>
		public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Original> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP.EnrolStudents.Model.Es_Original> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Original>();
			// Only the first table is read; with no rows the method returns an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP.EnrolStudents.Model.Es_Original model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Original();
					model.St_OriginalId=ds.Tables[0].Rows[n]["St_OriginalId"].ToString();
					model.St_OriginalName=ds.Tables[0].Rows[n]["St_OriginalName"].ToString();
					// Empty text, which includes a database null, leaves the date at the model's
					// default; other text that is not a date makes DateTime.Parse throw.
					if(ds.Tables[0].Rows[n]["St_OriginalDate"].ToString()!="")
					{
						model.St_OriginalDate=DateTime.Parse(ds.Tables[0].Rows[n]["St_OriginalDate"].ToString());
					}
					model.St_OriginalRemark=ds.Tables[0].Rows[n]["St_OriginalRemark"].ToString();
					// The file is cast only when its text form is not empty. A database null
					// prints as empty and is skipped, while any byte array, even a zero-length
					// one, prints as its type name and passes.
					if(ds.Tables[0].Rows[n]["St_OriginalFile"].ToString()!="")
					{
						// The cast requires the column to arrive as a byte array; any other type
						// throws InvalidCastException.
						model.St_OriginalFile=(byte[])ds.Tables[0].Rows[n]["St_OriginalFile"];
					}
					model.St_OriginalTemp=ds.Tables[0].Rows[n]["St_OriginalTemp"].ToString();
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
		#region  ExtensionMethod

		/// <summary>
		/// 创建一条记录ID
		/// </summary>
		public string CreateId()
		{
			return dal.CreateId();
		}

		#endregion  ExtensionMethod
	}
}
