/*
 * Wraps the year-record data-access object in the same pass-through pattern as the school wrapper.
 * It has one data-access object per instance, a cache-first GetModelByCache, and GetModelList,
 * which rebuilds model objects from the first table of a query result. Unlike the school list
 * conversion, this one parses two date columns and leaves them unset when the column text is
 * empty. GetDescList is a further pass-through that returns the raw DataSet.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
    /// <summary>
    /// 业务逻辑类Es_Year 的摘要说明。
    /// </summary>
    public class Es_Year
    {
        /// <summary>
        /// The single data-access object behind every method of this instance.
        /// </summary>
        private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Year dal = new ZendaVio.SRMP.EnrolStudents.DAL.Es_Year();
        public Es_Year()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string St_YearId)
        {
            return dal.Exists(St_YearId);
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Year model)
        {
            dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Year model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(string St_YearId)
        {

            dal.Delete(St_YearId);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public ZendaVio.SRMP.EnrolStudents.Model.Es_Year GetModel(string St_YearId)
        {

            return dal.GetModel(St_YearId);
        }

        /// <summary>
        /// 得到一个对象实体，从缓存中。
        /// </summary>
        public ZendaVio.SRMP.EnrolStudents.Model.Es_Year GetModelByCache(string St_YearId)
        {

            // Year entries use their own prefix so they cannot collide with school entries; for id
            // "Y1" the key is "Es_YearModel-Y1".
            string CacheKey = "Es_YearModel-" + St_YearId;
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            // A miss falls back to the database, and only non-null results are stored, so an
            // absent id is queried again on each call.
            if (objModel == null)
            {
                objModel = dal.GetModel(St_YearId);
                if (objModel != null)
                {
                    // Expiry is an absolute time of now plus the configured minutes; TimeSpan.Zero
                    // means reads do not extend it.
                    int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                    LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                }
            }
            // Returns null when no record exists; a cached object of another type under this key
            // would fail the cast.
            return (ZendaVio.SRMP.EnrolStudents.Model.Es_Year)objModel;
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
        public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Year> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<ZendaVio.SRMP.EnrolStudents.Model.Es_Year> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Year>();
            // Only the first table is used, and zero rows give an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                ZendaVio.SRMP.EnrolStudents.Model.Es_Year model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Year();
                    model.St_YearId = ds.Tables[0].Rows[n]["St_YearId"].ToString();
                    model.St_YearName = ds.Tables[0].Rows[n]["St_YearName"].ToString();
                    // DBNull renders as an empty string, so a null start date skips parsing and
                    // the property keeps its model default. Otherwise the value is round-tripped
                    // through text with DateTime.Parse in the current culture.
                    if (ds.Tables[0].Rows[n]["St_YearTimeStart"].ToString() != "")
                    {
                        model.St_YearTimeStart = DateTime.Parse(ds.Tables[0].Rows[n]["St_YearTimeStart"].ToString());
                    }
                    // The end date follows the same rule: it is parsed only when the column text
                    // is non-empty.
                    if (ds.Tables[0].Rows[n]["St_YearTimeEnd"].ToString() != "")
                    {
                        model.St_YearTimeEnd = DateTime.Parse(ds.Tables[0].Rows[n]["St_YearTimeEnd"].ToString());
                    }
                    // The remaining columns are copied as text, with DBNull becoming an empty
                    // string.
                    model.St_YearUserStates = ds.Tables[0].Rows[n]["St_YearUserStates"].ToString();
                    model.St_YearStates = ds.Tables[0].Rows[n]["St_YearStates"].ToString();
                    model.St_Choose = ds.Tables[0].Rows[n]["St_Choose"].ToString();
                    model.St_YearSort = ds.Tables[0].Rows[n]["St_YearSort"].ToString();
                    model.St_Change = ds.Tables[0].Rows[n]["St_Change"].ToString();
                    model.St_YearRemark = ds.Tables[0].Rows[n]["St_YearRemark"].ToString();
                    model.St_YearTemp = ds.Tables[0].Rows[n]["St_YearTemp"].ToString();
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
            // Uses this class's GetList with an empty filter string.
            return GetList("");
        }

        /// <summary>
        /// 年级表名称创建一个id
        /// </summary>
        /// <returns></returns>
        public string CreateId()
        {
            // ID generation is left entirely to the data-access layer.
            return dal.CreateId();
        }
        #endregion  BasicMethod


        /// <summary>
        /// 获得数据列表年级倒叙
        /// </summary>
        public DataSet GetDescList(string strWhere)
        {
            // The filter string is passed through unchanged; ordering is applied by the
            // data-access query.
            return dal.GetDescList(strWhere);
        }
        #region  ExtensionMethod

        #endregion  ExtensionMethod
    }
}
