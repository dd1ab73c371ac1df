using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using BLL = ZendaVio.SRMP_BLL.BLL;
using Model = ZendaVio.SRMP_BLL.Model;

namespace SRMP.Tests
{
    [Collection("Database")]
    public class EoOsTests
    {
        readonly BLL.Eo_Term terms = new BLL.Eo_Term();
        readonly BLL.Os_User users = new BLL.Os_User();
        readonly BLL.Os_OrganizationalStructure types = new BLL.Os_OrganizationalStructure();
        readonly BLL.Os_Structure structures = new BLL.Os_Structure();
        readonly BLL.Os_StructureTeacher assignments = new BLL.Os_StructureTeacher();
        readonly BLL.Eo_OpenDivision courses = new BLL.Eo_OpenDivision();
        readonly BLL.Eo_SetStaff observers = new BLL.Eo_SetStaff();

        /// <summary>a department (Administrator '是') and a teaching office ('教研室'), a teacher and an observer in both</summary>
        class Org
        {
            public string DeptType, OfficeType, Dept, Office, Teacher, TeacherLog, Observer, ObserverLog, Term;
        }

        string AddTerm(string name, DateTime start)
        {
            string id = terms.CreateId();
            terms.Add(new Model.Eo_Term { Eo_TermId = id, Eo_TermName = name, Eo_TermStart = start, Eo_TermEnd = start.AddMonths(5), Eo_TermState = "激活" });
            return id;
        }

        string AddUser(string name, string state, out string log)
        {
            string id = users.CreateId();
            log = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            users.Add(new Model.Os_User { Eo_UserId = id, Eo_UserLog = log, Eo_UserPwd = "pw", Eo_UserName = name, Eo_UserState = state, Eo_UserWeave = "在编", Eo_UserRemarks = name + "备注" });
            return id;
        }

        string AddType(string name, string administrator)
        {
            string id = types.CreateId();
            types.Add(new Model.Os_OrganizationalStructure { OrganizationalStructureNo = id, OrganizationalStructureName = name, Administrator = administrator });
            return id;
        }

        string AddStructure(string type, string name)
        {
            string id = structures.CreateId();
            structures.Add(new Model.Os_Structure { StructureNo = id, OrganizationalStructureNo = type, StructureName = name, Established = new DateTime(2020, 9, 1), History = "否" });
            return id;
        }

        string Assign(string structure, string log, string position, string history = "否")
        {
            string id = assignments.CreateId();
            assignments.Add(new Model.Os_StructureTeacher { StructureTeacherId = id, StructureNo = structure, TeachersNo = log, Position = position, AddTime = new DateTime(2021, 3, 1, 8, 30, 0), LeaveTime = history == "是" ? new DateTime(2022, 7, 1) : (DateTime?)null, History = history });
            return id;
        }

        string AddCourse(string name, string teacher, string term, string type)
        {
            string id = courses.CreateId();
            courses.Add(new Model.Eo_OpenDivision { Eo_OpenDivisionId = id, Eo_OpenDivisionName = name, Eo_OpenDivisionTer = teacher, Eo_OpenDivisionPlace = "A101", Eo_TermId = term, Eo_OpenDivisionType = type, Eo_ClassNum = "2", Eo_OpenDivisionTime = "第3周周二" });
            return id;
        }

        string Observe(string user, string course, string rating)
        {
            string id = observers.CreateId();
            observers.Add(new Model.Eo_SetStaff { Eo_SetStaffId = id, Eo_UserId = user, Eo_Rating = rating, Eo_Reviews = "评语" + rating, Eo_OpenDivisionId = course, Eo_Time = new DateTime(2026, 3, 10) });
            return id;
        }

        Org AddOrg()
        {
            Org o = new Org();
            o.DeptType = AddType("系部", "是");
            o.OfficeType = AddType("教研室", "教研室");
            o.Dept = AddStructure(o.DeptType, "数学系");
            o.Office = AddStructure(o.OfficeType, "代数教研室");
            o.Teacher = AddUser("张老师", "在职", out o.TeacherLog);
            o.Observer = AddUser("李老师", "在职", out o.ObserverLog);
            Assign(o.Dept, o.TeacherLog, "主任");
            Assign(o.Office, o.TeacherLog, "组长");
            Assign(o.Dept, o.ObserverLog, "教师");
            Assign(o.Office, o.ObserverLog, "教师");
            o.Term = AddTerm("2025-2026学年第二学期", new DateTime(2026, 2, 20));
            return o;
        }

        static string In(params string[] ids)
        {
            return "('" + string.Join("','", ids) + "')";
        }

        static DataRow[] Rows(DataSet ds, string sort)
        {
            return ds.Tables[0].Select("", sort);
        }

        // job 24
        [Fact]
        public void FileRecords()
        {
            BLL.Eo_File files = new BLL.Eo_File();
            byte[] plan = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            byte[] slides = Enumerable.Range(0, 3000).Select(i => (byte)(i % 251)).ToArray();
            string id = files.CreateId();
            files.Add(new Model.Eo_File { Eo_FileId = id, Eo_TeachingPlan = plan, Eo_OpenDivision = "C1", Eo_TeaPlanType = ".doc" });
            Assert.True(files.Exists(id));
            Model.Eo_File m = files.GetModel(id);
            Assert.Equal(plan, m.Eo_TeachingPlan);
            Assert.Null(m.Eo_ClassFile);
            Assert.Equal(".doc", m.Eo_TeaPlanType);

            m.Eo_ClassFile = slides;
            m.Eo_ClassType = ".ppt";
            files.Update(m);
            Model.Eo_File read = files.GetModelList("Eo_FileId='" + id + "'").Single();
            Assert.Equal(plan, read.Eo_TeachingPlan);
            Assert.Equal(slides, read.Eo_ClassFile);
            Assert.Equal(".ppt", files.GetModelByCache(id).Eo_ClassType);
            files.Delete(id);
            Assert.False(files.Exists(id));
        }

        // job 25
        [Fact]
        public void OpenDivisionRecords()
        {
            string first = AddCourse("函数", "U1", "T1", "公开课");
            string second = courses.CreateId();
            Assert.Equal(int.Parse(first.Substring(8)) + 1, int.Parse(second.Substring(8)));
            Assert.True(courses.Exists(first));
            Model.Eo_OpenDivision m = courses.GetModel(first);
            Assert.Equal(new[] { "函数", "U1", "A101", "T1", "公开课", "2", "第3周周二" }, new[] { m.Eo_OpenDivisionName, m.Eo_OpenDivisionTer, m.Eo_OpenDivisionPlace, m.Eo_TermId, m.Eo_OpenDivisionType, m.Eo_ClassNum, m.Eo_OpenDivisionTime });
            m.Eo_OpenDivisionType = "非公开课";
            courses.Update(m);
            Assert.Equal("非公开课", courses.GetModelList("Eo_OpenDivisionId='" + first + "'").Single().Eo_OpenDivisionType);
            Assert.Equal("函数", courses.GetModelByCache(first).Eo_OpenDivisionName);
            courses.Delete(first);
            Assert.False(courses.Exists(first));
        }

        // jobs 26, 27, 28
        [Fact]
        public void OpenDivisionResults()
        {
            Org o = AddOrg();
            string course = AddCourse("导数", o.Teacher, o.Term, "公开课");
            Observe(o.Observer, course, "优");

            DataRow r = courses.GetOpenDivisionResult("T11.Eo_UserId='" + o.Teacher + "'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "导数", "张老师", o.TeacherLog, "代数教研室", o.Office, "数学系", o.Dept, "2025-2026学年第二学期" },
                new[] { r["Eo_OpenDivisionName"], r["Eo_UserName"], r["TeachersNo"], r["TeachingName"], r["TeachingId"], r["DepartmentName"], r["DepartmentId"], r["Eo_TermName"] });

            r = courses.GetUpPlanResult("T1.Eo_OpenDivisionId='" + course + "'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { "导数", "张老师", o.TeacherLog }, new[] { r["Eo_OpenDivisionName"], r["Eo_UserName"], r["Eo_UserLog"] });

            r = courses.GetRuselt("T1.Eo_OpenDivisionId='" + course + "'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { o.Teacher, "张老师", "导数", o.Term, "优", "评语优" }, new[] { r["Eo_UserId"], r["Eo_UserName"], r["Eo_OpenDivisionName"], r["Eo_TermId"], r["Eo_Rating"], r["Eo_Reviews"] });
        }

        // job 29
        [Fact]
        public void SetStaffRecords()
        {
            string id = Observe("U2", "C2", "良");
            Assert.True(observers.Exists(id));
            Model.Eo_SetStaff m = observers.GetModel(id);
            Assert.Equal(new[] { "U2", "良", "评语良", "C2" }, new[] { m.Eo_UserId, m.Eo_Rating, m.Eo_Reviews, m.Eo_OpenDivisionId });
            Assert.Equal(new DateTime(2026, 3, 10), m.Eo_Time);
            m.Eo_Rating = "优";
            m.Eo_Time = new DateTime(2026, 3, 11, 14, 5, 0);
            observers.Update(m);
            Model.Eo_SetStaff read = observers.GetModelList("Eo_SetStaffId='" + id + "'").Single();
            Assert.Equal("优", read.Eo_Rating);
            Assert.Equal(new DateTime(2026, 3, 11, 14, 5, 0), read.Eo_Time);
            Assert.Equal("C2", observers.GetModelByCache(id).Eo_OpenDivisionId);
            observers.Delete(id);
            Assert.False(observers.Exists(id));
        }

        // job 30
        [Fact]
        public void SetStaffReport()
        {
            Org o = AddOrg();
            string other = AddTerm("2025-2026学年第一学期", new DateTime(2025, 9, 1));
            string open1 = AddCourse("极限", o.Teacher, o.Term, "公开课");
            string open2 = AddCourse("积分", o.Teacher, o.Term, "公开课");
            string closed = AddCourse("复习", o.Teacher, o.Term, "非公开课");
            string old = AddCourse("数列", o.Teacher, other, "公开课");
            Observe(o.Observer, open1, "优");
            Observe(o.Observer, open2, "良");
            Observe(o.Observer, closed, "优");
            Observe(o.Observer, old, "优");
            Observe(o.Teacher, AddCourse("几何", o.Observer, other, "公开课"), "优");

            DataRow[] rows = Rows(observers.GetReport(o.Term, "T9.Eo_UserId in " + In(o.Teacher, o.Observer)), "Eo_UserName");
            Assert.Equal(new object[] { o.TeacherLog, "张老师", "数学系", o.Dept, "代数教研室", o.Office, o.Teacher, 0, 0, 2 }, rows[0].ItemArray);
            Assert.Equal(new object[] { o.ObserverLog, "李老师", "数学系", o.Dept, "代数教研室", o.Office, o.Observer, 2, 1, 0 }, rows[1].ItemArray);
            Assert.Equal(2, rows.Length);
            rows = Rows(observers.GetReport(other, "T9.Eo_UserId in " + In(o.Teacher, o.Observer)), "Eo_UserName");
            Assert.Equal(new[] { 1, 0, 1, 1, 0, 1 }, rows.SelectMany(r => new[] { r["听公开课次数"], r["听非公开课次数"], r["开课次数"] }).Cast<int>().ToArray());
        }

        // job 31
        [Fact]
        public void SetStaffLook()
        {
            Org o = AddOrg();
            string course = AddCourse("概率", o.Teacher, o.Term, "公开课");
            Observe(o.Observer, course, "良");
            DataRow r = observers.GetSetStaffLook("T10.Eo_OpenDivisionId='" + course + "'").Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { o.Observer, "李老师", o.ObserverLog, "代数教研室", "数学系", "在职", "良", "评语良" },
                new[] { r["Eo_UserId"], r["Eo_UserName"], r["TeachersNo"], r["TeachingName"], r["DepartmentName"], r["Eo_UserState"], r["Eo_Rating"], r["Eo_Reviews"] });
        }

        // job 32
        [Fact]
        public void TermRecords()
        {
            string id = AddTerm("2024-2025学年第一学期", new DateTime(2024, 9, 2));
            Assert.True(terms.Exists(id));
            Assert.Equal(new DateTime(2024, 9, 2), terms.GetModel(id).Eo_TermStart);
            DataRow r = terms.GetList("Eo_TermId='" + id + "'").Tables[0].Rows[0];
            Assert.Equal(new object[] { "2024-09-02", "2025-02-02" }, new[] { r["Eo_TermStart"], r["Eo_TermEnd"] });
            Model.Eo_Term m = terms.GetModelList("Eo_TermId='" + id + "'").Single();
            Assert.Equal(new DateTime(2025, 2, 2), m.Eo_TermEnd);
            m.Eo_TermState = "未激活";
            terms.Update(m);
            Assert.Equal("未激活", terms.GetModelByCache(id).Eo_TermState);
            terms.Delete(id);
            Assert.False(terms.Exists(id));
        }
    }
}
