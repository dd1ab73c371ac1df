/*
 * Business-layer class for Es_Charge records that hands every call to a DAL.Es_Charge object it
 * creates for itself. Most methods return the data layer's result unchanged. GetModelByCache puts
 * a shared cache in front of GetModel. GetModelList turns the untyped DataSet from GetList into
 * typed models, one column at a time. Update and Delete never touch the cache, so a model read
 * through GetModelByCache can differ from the table until its entry expires.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
	/// Es_Charge
	/// </summary>
	public class Es_Charge
	{
		/// <summary>
		/// Created along with the business object and used by every method below; this class adds
		/// no checks of its own before it delegates.
		/// </summary>
		private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Charge dal=new ZendaVio.SRMP.EnrolStudents.DAL.Es_Charge();
		public Es_Charge()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_ChargeId)
		{
			return dal.Exists(St_ChargeId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Charge model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Charge model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_ChargeId)
		{
			
			dal.Delete(St_ChargeId);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Charge GetModel(string St_ChargeId)
		{
			
			return dal.GetModel(St_ChargeId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
		public ZendaVio.SRMP.EnrolStudents.Model.Es_Charge GetModelByCache(string St_ChargeId)
		{
			
			// The fixed prefix keeps charge entries apart from other record types in the same
			// cache even when ids coincide; for example, id X gives the key Es_ChargeModel-X.
			string CacheKey = "Es_ChargeModel-" + St_ChargeId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			// A null from the cache counts as a miss, and the record is then read from the
			// database.
			if (objModel == null)
			{
				objModel = dal.GetModel(St_ChargeId);
				// Only found records are cached, so an id with no record returns null and goes
				// back to the database on every call.
				if (objModel != null)
				{
					// The entry gets an absolute expiry the configured number of minutes from now;
					// with ModelCache set to 30 it lasts until 30 minutes after this call.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			// The cast assumes that whatever is stored under this key is an Es_Charge model.
			return (ZendaVio.SRMP.EnrolStudents.Model.Es_Charge)objModel;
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
		public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Charge> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<ZendaVio.SRMP.EnrolStudents.Model.Es_Charge> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Charge>();
			// Only the first table of the DataSet is read; an empty table yields an empty list,
			// not null.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				ZendaVio.SRMP.EnrolStudents.Model.Es_Charge model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Charge();
					model.St_ChargeId=ds.Tables[0].Rows[n]["St_ChargeId"].ToString();
					model.St_ChargeExam=ds.Tables[0].Rows[n]["St_ChargeExam"].ToString();
					model.St_ChargeNames=ds.Tables[0].Rows[n]["St_ChargeNames"].ToString();
					model.St_Charge=ds.Tables[0].Rows[n]["St_Charge"].ToString();
					model.St_ChargeNum=ds.Tables[0].Rows[n]["St_ChargeNum"].ToString();
					// An empty column, including a database null (whose ToString is empty), leaves
					// St_ChargeTime at the new model's default. Any other text must parse as a
					// date in the current culture, or DateTime.Parse throws and no list is
					// returned.
					if(ds.Tables[0].Rows[n]["St_ChargeTime"].ToString()!="")
					{
						model.St_ChargeTime=DateTime.Parse(ds.Tables[0].Rows[n]["St_ChargeTime"].ToString());
					}
					model.St_ChargeSort=ds.Tables[0].Rows[n]["St_ChargeSort"].ToString();
					model.St_ChargeTemp=ds.Tables[0].Rows[n]["St_ChargeTemp"].ToString();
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

		/// <summary>
		/// These three list methods pass the filter to the data-access methods of the same name and
		/// return their DataSet as it comes.
		/// </summary>
		public DataSet GetclassList(string strWhere)
		{
			return dal.GetclassList(strWhere);
		}
		public DataSet GetargeList(string strWhere)
		{
			return dal.GetargeList(strWhere);
		}
			public DataSet GetdaoageList(string strWhere)
		{
			return dal.GetdaoageList(strWhere);
		}
		#endregion  ExtensionMethod
	}
}
