/*
 * Business-layer wrapper for repair detail records, passing each call to a DAL instance that
 * builds and runs the SQL. Single-record reads can go through a cache keyed by record id. Lists
 * come back either as a raw DataSet or as model objects filled from the first result table.
 * GetList1 exposes a second list query that joins each detail to the Os_Structure table through
 * its department value.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP_PPM.Model;
namespace ZendaVio.SRMP_PPM.BLL
{
	/// <summary>
	/// PPM_repairdetail
	/// </summary>
	public class PPM_repairdetail
	{
		/// <summary>
		/// Holds no state between calls; each method is a direct pass-through or builds on the
		/// DAL's GetModel and GetList.
		/// </summary>
		private readonly ZendaVio.SRMP_PPM.DAL.PPM_repairdetail dal=new ZendaVio.SRMP_PPM.DAL.PPM_repairdetail();
		public PPM_repairdetail()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string tb_repairdetailId)
		{
			return dal.Exists(tb_repairdetailId);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(ZendaVio.SRMP_PPM.Model.PPM_repairdetail model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(ZendaVio.SRMP_PPM.Model.PPM_repairdetail model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string tb_repairdetailId)
		{
			
			dal.Delete(tb_repairdetailId);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public ZendaVio.SRMP_PPM.Model.PPM_repairdetail GetModel(string tb_repairdetailId)
		{
			
			return dal.GetModel(tb_repairdetailId);
		}
        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public ZendaVio.SRMP_PPM.Model.PPM_repairdetail GetModelByCache(string tb_repairdetailId)
        { 
            
			// The key is a fixed prefix plus the id, e.g. id "D7" gives
			// "PPM_repairdetailModel-D7", which keeps it apart from the repair category keys.
			string CacheKey = "PPM_repairdetailModel-" + tb_repairdetailId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			if (objModel == null)
			{
				objModel = dal.GetModel(tb_repairdetailId);
				// A null result from GetModel is not stored, so an unknown id reaches the database
				// on every call.
				if (objModel != null)
				{
					// The ModelCache setting gives the lifetime in minutes, and the entry expires
					// that long after it is stored.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
			return (ZendaVio.SRMP_PPM.Model.PPM_repairdetail)objModel;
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
                public DataSet GetList1(string strWhere)
                {
                    // The result has two extra columns, StructureName and StructureNo, and drops
                    // details whose department matches no structure row.
                    return dal.GetList1(strWhere);
                }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			return dal.GetList(Top,strWhere,filedOrder);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZendaVio.SRMP_PPM.Model.PPM_repairdetail> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Built from GetList, not GetList1, so the models never carry the joined structure
            // columns.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<ZendaVio.SRMP_PPM.Model.PPM_repairdetail> DataTableToList(DataTable dt)
        {
            List<ZendaVio.SRMP_PPM.Model.PPM_repairdetail> modelList = new List<ZendaVio.SRMP_PPM.Model.PPM_repairdetail>();
			// An empty table yields an empty list, never null.
			int rowsCount=dt.Rows.Count;
			if(rowsCount>0)
			{
				ZendaVio.SRMP_PPM.Model.PPM_repairdetail model;
				for (int n=0;n<rowsCount;n++)
				{
					model=new ZendaVio.SRMP_PPM.Model.PPM_repairdetail();
					// All sixteen columns, including the time, are copied as strings; a database
					// null becomes an empty string through ToString.
					model.tb_repairdetailId=dt.Rows[n]["tb_repairdetailId"].ToString();
					model.tb_repairtime=dt.Rows[n]["tb_repairtime"].ToString();
					model.tb_repairdepartment=dt.Rows[n]["tb_repairdepartment"].ToString();
					model.tb_repairclass=dt.Rows[n]["tb_repairclass"].ToString();
					model.tb_address=dt.Rows[n]["tb_address"].ToString();
					model.tb_grade=dt.Rows[n]["tb_grade"].ToString();
					model.tb_repaircontent=dt.Rows[n]["tb_repaircontent"].ToString();
					model.tb_repairreason=dt.Rows[n]["tb_repairreason"].ToString();
					model.tb_repaircompensation=dt.Rows[n]["tb_repaircompensation"].ToString();
					model.tb_repairpersonNo=dt.Rows[n]["tb_repairpersonNo"].ToString();
					model.tb_repaircontact=dt.Rows[n]["tb_repaircontact"].ToString();
					model.tb_repairremark=dt.Rows[n]["tb_repairremark"].ToString();
					model.tb_repairreverse=dt.Rows[n]["tb_repairreverse"].ToString();
					model.tb_repairreversestate=dt.Rows[n]["tb_repairreversestate"].ToString();
					model.tb_repairresolvestate=dt.Rows[n]["tb_repairresolvestate"].ToString();
					model.tb_repairclassId=dt.Rows[n]["tb_repairclassId"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得全部数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// An empty filter makes the DAL leave out the where clause, so every row is returned.
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
