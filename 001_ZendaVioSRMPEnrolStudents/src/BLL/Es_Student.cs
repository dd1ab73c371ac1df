/*
 * Business-layer facade for student records: every method forwards to one DAL Es_Student instance,
 * and only two add work of their own. GetModelByCache puts a read-through cache in front of
 * GetModel, keyed by student id. GetModelList turns the DataSet from the DAL list query into model
 * objects by copying each row column by column. The remaining methods pass their arguments through
 * unchanged, so their filters, results and ID formats are set entirely in the DAL.
 */
using System;
using System.Data;
using System.Collections.Generic;
using ZendaVio.SRMP.EnrolStudents.Model;
namespace ZendaVio.SRMP.EnrolStudents.BLL
{
	/// <summary>
    /// Es_Student
	/// </summary>
	public class Es_Student
	{
        /// <summary>
        /// Created with each BLL object and used by every method; the class keeps no other state,
        /// so all reads and writes go straight to this DAL instance.
        /// </summary>
        private readonly ZendaVio.SRMP.EnrolStudents.DAL.Es_Student dal = new ZendaVio.SRMP.EnrolStudents.DAL.Es_Student();
		public Es_Student()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string St_StudentId)
		{
			return dal.Exists(St_StudentId);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public void Add(ZendaVio.SRMP.EnrolStudents.Model.Es_Student model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public void Update(ZendaVio.SRMP.EnrolStudents.Model.Es_Student model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string St_StudentId)
		{
			
			dal.Delete(St_StudentId);
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public ZendaVio.SRMP.EnrolStudents.Model.Es_Student GetModel(string St_StudentId)
		{
			
			return dal.GetModel(St_StudentId);
		}

		/// <summary>
		/// 得到一个对象实体，从缓存中
		/// </summary>
        public ZendaVio.SRMP.EnrolStudents.Model.Es_Student GetModelByCache(string St_StudentId)
		{
			
			// The key joins a fixed prefix and the id, so id S001 is cached under
			// Es_StudentModel-S001; entries for other entities need a different prefix to stay
			// apart.
			string CacheKey = "Es_StudentModel-" + St_StudentId;
			object objModel = LTP.Common.DataCache.GetCache(CacheKey);
			// On a miss the DAL is queried; a null result is not stored, so a student with no row
			// is looked up again on every call.
			if (objModel == null)
			{
				objModel = dal.GetModel(St_StudentId);
				if (objModel != null)
				{
					// ModelCache is read from configuration as a number of minutes; with a value
					// of 30 the entry gets an expiry 30 minutes after now, passed together with a
					// zero TimeSpan.
					int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
					LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
				}
			}
            // The cast expects a student model under this key; when nothing is cached and the DAL
            // returns null, null is returned.
            return (ZendaVio.SRMP.EnrolStudents.Model.Es_Student)objModel;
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
        public List<ZendaVio.SRMP.EnrolStudents.Model.Es_Student> GetModelList(string strWhere)
		{
			// Only the first table of the DataSet is read; an empty table gives an empty list,
			// never null.
			DataSet ds = dal.GetList(strWhere);
            List<ZendaVio.SRMP.EnrolStudents.Model.Es_Student> modelList = new List<ZendaVio.SRMP.EnrolStudents.Model.Es_Student>();
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
                ZendaVio.SRMP.EnrolStudents.Model.Es_Student model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new ZendaVio.SRMP.EnrolStudents.Model.Es_Student();
                    // Each column is read by name, so a column missing from the query result
                    // throws; DBNull values become empty strings through ToString.
                    model.St_StudentId = ds.Tables[0].Rows[n]["St_StudentId"].ToString();
					model.St_Exam = ds.Tables[0].Rows[n]["St_Exam"].ToString();
					model.St_Name = ds.Tables[0].Rows[n]["St_Name"].ToString();
					model.St_Brith = ds.Tables[0].Rows[n]["St_Brith"].ToString();
					model.St_Sex = ds.Tables[0].Rows[n]["St_Sex"].ToString();
					model.St_School = ds.Tables[0].Rows[n]["St_School"].ToString();
					model.St_SchoolLog = ds.Tables[0].Rows[n]["St_SchoolLog"].ToString();
					model.St_School_Remarks = ds.Tables[0].Rows[n]["St_School_Remarks"].ToString();
					model.St_Phone = ds.Tables[0].Rows[n]["St_Phone"].ToString();
					model.St_State = ds.Tables[0].Rows[n]["St_State"].ToString();
					model.St_IdentityCard = ds.Tables[0].Rows[n]["St_IdentityCard"].ToString();
					model.St_Speciality = ds.Tables[0].Rows[n]["St_Speciality"].ToString();
					model.St_Specialitys = ds.Tables[0].Rows[n]["St_Specialitys"].ToString();
					model.St_SpecialityLog = ds.Tables[0].Rows[n]["St_SpecialityLog"].ToString();
					model.St_SpecialityLogs = ds.Tables[0].Rows[n]["St_SpecialityLogs"].ToString();
					model.St_User = ds.Tables[0].Rows[n]["St_User"].ToString();
					// St_Time is parsed only when non-empty, so a null time leaves the model's
					// default; the text is parsed with DateTime.Parse under the current culture.
					if(ds.Tables[0].Rows[n]["St_Time"].ToString()!="")
					{
						model.St_Time=DateTime.Parse(ds.Tables[0].Rows[n]["St_Time"].ToString());
					}
					model.St_Live = ds.Tables[0].Rows[n]["St_Live"].ToString();
					model.St_GoverFace = ds.Tables[0].Rows[n]["St_GoverFace"].ToString();
					model.St_Long = ds.Tables[0].Rows[n]["St_Long"].ToString();
					model.St_Address = ds.Tables[0].Rows[n]["St_Address"].ToString();
					model.St_Code = ds.Tables[0].Rows[n]["St_Code"].ToString();
					model.St_ParentAppellation = ds.Tables[0].Rows[n]["St_ParentAppellation"].ToString();
					model.St_ParentsAppellation = ds.Tables[0].Rows[n]["St_ParentsAppellation"].ToString();
					model.St_ParentName = ds.Tables[0].Rows[n]["St_ParentName"].ToString();
					model.St_ParentsName = ds.Tables[0].Rows[n]["St_ParentsName"].ToString();
					model.St_ParentWork = ds.Tables[0].Rows[n]["St_ParentWork"].ToString();
					model.St_ParentsWork = ds.Tables[0].Rows[n]["St_ParentsWork"].ToString();
					model.St_ParentPhone = ds.Tables[0].Rows[n]["St_ParentPhone"].ToString();
					model.St_ParentsPhone = ds.Tables[0].Rows[n]["St_ParentsPhone"].ToString();
					model.St_GradeAll = ds.Tables[0].Rows[n]["St_GradeAll"].ToString();
					model.St_GradeChinese = ds.Tables[0].Rows[n]["St_GradeChinese"].ToString();
					model.St_GradeMath = ds.Tables[0].Rows[n]["St_GradeMath"].ToString();
					model.St_GradeEnglish = ds.Tables[0].Rows[n]["St_GradeEnglish"].ToString();
					model.St_GradePhysics = ds.Tables[0].Rows[n]["St_GradePhysics"].ToString();
					model.St_GradeChymist = ds.Tables[0].Rows[n]["St_GradeChymist"].ToString();
					model.St_GradePolity = ds.Tables[0].Rows[n]["St_GradePolity"].ToString();
					model.St_GradeHistroy = ds.Tables[0].Rows[n]["St_GradeHistroy"].ToString();
					model.St_GradeOther = ds.Tables[0].Rows[n]["St_GradeOther"].ToString();
					model.St_Charge_All = ds.Tables[0].Rows[n]["St_Charge_All"].ToString();
					model.St_Actual = ds.Tables[0].Rows[n]["St_Actual"].ToString();
					model.St_derate = ds.Tables[0].Rows[n]["St_derate"].ToString();
					model.St_Charge_State = ds.Tables[0].Rows[n]["St_Charge_State"].ToString();
					model.St_Student_Class = ds.Tables[0].Rows[n]["St_Student_Class"].ToString();
					model.St_StudentYear = ds.Tables[0].Rows[n]["St_StudentYear"].ToString();
					model.St_Student_Temp1 = ds.Tables[0].Rows[n]["St_Student_Temp1"].ToString();
					model.St_Student_Temp2 = ds.Tables[0].Rows[n]["St_Student_Temp2"].ToString();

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
			// Passes an empty condition, so the result is whatever dal.GetList returns when given
			// no filter text.
			return GetList("");
		}

		/// <summary>
		/// 创建ID
		/// </summary>
		public string CreateExcelId(int i)
		{
			return dal.CreateExcelId(i);
		}
		//创建ID
		public string CreateId()
		{
			return dal.CreateId();

		}
		//创建号
		public string Services(string[] ExamNo, string[] ClassNo, int k)
		{
			return dal.Services(ExamNo, ClassNo, k);
		}


		//根据角色类型来调出相应的班级

		public DataSet BaStuList(string strstu)
		{
			// BaStuList and BaStuList1 return DataSets straight from the DAL's stulist and
			// stulist1, handing the strings over unchanged.
			return dal.stulist(strstu);

		}
		//跟据权限加载班级
		public DataSet BaStuList1(string strstu1)
		{
			return dal.stulist1(strstu1);

		}
        //根据报名处理缴费
        public DataSet StuCharge(string strcharge)
        {
            
            return dal.strChargeList(strcharge);

        }
        //根据学号批量查询学生
        public DataSet GetstuList(string strWheret)
        {
            return dal.GetstuList(strWheret);
        }
        //创建编号
        public string CreateNum()
        {
            return dal.CreateNum();
        }
		#endregion  BasicMethod
	}
}
