/*
 * Exercises the business-layer classes against a live database with xUnit. Small helpers insert
 * terms, users, structure types, structures, assignments, courses and observations under fresh
 * random ids, and AddOrg combines them into one department and one teaching office that share a
 * teacher and an observer. Record tests run an Add, Exists, GetModel, Update, GetModelList,
 * GetModelByCache and Delete round trip on one row. Query tests build an organisation first and
 * then check the joined DataSets column by column. Their filters are narrowed to the test's own
 * ids so that rows already in the database don't change the counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using BLL = ZendaVio.SRMP_BLL.BLL;
using Model = ZendaVio.SRMP_BLL.Model;

namespace SRMP.Tests
{
    /// <summary>
    /// xUnit runs test classes that share a collection name one after another, so these tests never
    /// run against the database in parallel with others in the "Database" collection.
    /// </summary>
    [Collection("Database")]
    public class EoOsTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so every test gets fresh
        /// business-layer objects.
        /// </summary>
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
            /// <summary>
            /// Teacher and Observer hold user ids, while TeacherLog and ObserverLog hold the
            /// logins. Assignments store the login in TeachersNo, so queries join users to
            /// structures through the login, not the id.
            /// </summary>
            public string DeptType, OfficeType, Dept, Office, Teacher, TeacherLog, Observer, ObserverLog, Term;
        }

        /// <summary>
        /// A caller can pass an id from CreateId to test the id generator; otherwise a random "T"
        /// id is used. The term ends five months after it starts, so 2024-09-02 gives 2025-02-02,
        /// which TermRecords checks.
        /// </summary>
        string AddTerm(string name, DateTime start, string id = null)
        {
            id = id ?? NewId("T");
            terms.Add(new Model.Eo_Term { Eo_TermId = id, Eo_TermName = name, Eo_TermStart = start, Eo_TermEnd = start.AddMonths(5), Eo_TermState = "激活" });
            return id;
        }

        string AddUser(string name, string state, out string log, string id = null)
        {
            id = id ?? NewId("U");
            // The login is "T" plus 10 hex digits of a new Guid, so repeated AddOrg calls get
            // logins that almost surely differ. The login is returned through the out parameter
            // because assignments need it.
            log = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            users.Add(new Model.Os_User { Eo_UserId = id, Eo_UserLog = log, Eo_UserPwd = "pw", Eo_UserName = name, Eo_UserState = state, Eo_UserWeave = "在编", Eo_UserRemarks = name + "备注" });
            return id;
        }

        string AddType(string name, string administrator, string id = null)
        {
            id = id ?? NewId("O");
            // The Administrator value separates the two kinds of type. Queries that filter on
            // Administrator='是' pick the department side, and the office type stores "教研室"
            // instead.
            types.Add(new Model.Os_OrganizationalStructure { OrganizationalStructureNo = id, OrganizationalStructureName = name, Administrator = administrator });
            return id;
        }

        string AddStructure(string type, string name, string id = null)
        {
            id = id ?? NewId("S");
            // The Established date is fixed and History is "否". StructureLists expects that date
            // back as the string "2020-09-01", and EndTime stays null until an update sets it.
            structures.Add(new Model.Os_Structure { StructureNo = id, OrganizationalStructureNo = type, StructureName = name, Established = new DateTime(2020, 9, 1), History = "否" });
            return id;
        }

        string Assign(string structure, string log, string position, string history = "否", string id = null)
        {
            id = id ?? NewId("A");
            // AddTime is always 2021-03-01 08:30. LeaveTime is set to 2022-07-01 only when history
            // is "是" and is null otherwise, which is why current assignments show DBNull in the
            // LeaveTime columns of the query results.
            assignments.Add(new Model.Os_StructureTeacher { StructureTeacherId = id, StructureNo = structure, TeachersNo = log, Position = position, AddTime = new DateTime(2021, 3, 1, 8, 30, 0), LeaveTime = history == "是" ? new DateTime(2022, 7, 1) : (DateTime?)null, History = history });
            return id;
        }

        string AddCourse(string name, string teacher, string term, string type, string id = null)
        {
            id = id ?? NewId("C");
            // Place, class count and time are constants that OpenDivisionRecords reads back field
            // by field.
            courses.Add(new Model.Eo_OpenDivision { Eo_OpenDivisionId = id, Eo_OpenDivisionName = name, Eo_OpenDivisionTer = teacher, Eo_OpenDivisionPlace = "A101", Eo_TermId = term, Eo_OpenDivisionType = type, Eo_ClassNum = "2", Eo_OpenDivisionTime = "第3周周二" });
            return id;
        }

        string Observe(string user, string course, string rating, string id = null)
        {
            id = id ?? NewId("E");
            // The review text is derived from the rating, so "优" gives "评语优", and the observation
            // time is fixed at 2026-03-10.
            observers.Add(new Model.Eo_SetStaff { Eo_SetStaffId = id, Eo_UserId = user, Eo_Rating = rating, Eo_Reviews = "评语" + rating, Eo_OpenDivisionId = course, Eo_Time = new DateTime(2026, 3, 10) });
            return id;
        }

        /// <summary>
        /// Both users get a current assignment in both structures: the teacher as "主任" and "组长",
        /// the observer as "教师" twice. A join from a user to assignments can therefore yield one
        /// row per structure unless the query collapses them. The term starts 2026-02-20.
        /// </summary>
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

        /// <summary>
        /// Builds a SQL IN list by quoting and joining the values, so In("a", "b") gives
        /// "('a','b')".
        /// </summary>
        static string In(params string[] ids)
        {
            return "('" + string.Join("','", ids) + "')";
        }

        /// <summary>ids of the tests' own</summary>
        static string NewId(string prefix)
        {
            // Returns the prefix plus the first 12 hex digits of a new Guid, for example "U"
            // followed by 12 characters.
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        static DataRow One(DataSet ds, string filter)
        {
            // DataTable.Select with an empty filter returns every row, and Single throws unless
            // exactly one row matches. One therefore also asserts that the result has exactly one
            // matching row.
            return ds.Tables[0].Select(filter).Single();
        }

        // job 24
        [Fact]
        public void FileRecords()
        {
            BLL.Eo_File files = new BLL.Eo_File();
            // The two byte patterns differ: plan repeats i*7 truncated to a byte (i = 40 gives
            // 280, stored as 24), while slides cycles 0 to 250. A mixed-up column would fail the
            // equality checks.
            byte[] plan = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            byte[] slides = Enumerable.Range(0, 3000).Select(i => (byte)(i % 251)).ToArray();
            string id = files.CreateId();
            // The first eight characters of the generated id are today's date as yyyyMMdd.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), id.Substring(0, 8));
            files.Add(new Model.Eo_File { Eo_FileId = id, Eo_TeachingPlan = plan, Eo_OpenDivision = "C1", Eo_TeaPlanType = ".doc" });
            Assert.True(files.Exists(id));
            Model.Eo_File m = files.GetModel(id);
            Assert.Equal(plan, m.Eo_TeachingPlan);
            // The class file was not set on Add, so it must come back null before the update fills
            // it.
            Assert.Null(m.Eo_ClassFile);
            Assert.Equal(".doc", m.Eo_TeaPlanType);

            m.Eo_ClassFile = slides;
            m.Eo_ClassType = ".ppt";
            files.Update(m);
            // The read goes through a raw where clause to check that both binary columns survive
            // the update together.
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
            // The first course is added under a CreateId value. CreateId is then called again
            // without adding anything.
            string first = AddCourse("函数", "U1", "T1", "公开课", courses.CreateId());
            string second = courses.CreateId();
            // After the first eight characters, the rest of the id parses as an integer. The next
            // CreateId must give the next number, for example a suffix of 0007 followed by 0008.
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

            // The T11 and T1 prefixes are table aliases inside the business-layer SQL. The teacher
            // sits in two structures, yet exactly one row must come back, carrying the office and
            // the department in separate columns.
            DataRow r = One(courses.GetOpenDivisionResult("T11.Eo_UserId='" + o.Teacher + "'"), "");
            Assert.Equal(new object[] { "导数", "张老师", o.TeacherLog, "代数教研室", o.Office, "数学系", o.Dept, "2025-2026学年第二学期" },
                new[] { r["Eo_OpenDivisionName"], r["Eo_UserName"], r["TeachersNo"], r["TeachingName"], r["TeachingId"], r["DepartmentName"], r["DepartmentId"], r["Eo_TermName"] });

            r = One(courses.GetUpPlanResult("T1.Eo_OpenDivisionId='" + course + "'"), "");
            Assert.Equal(new object[] { "导数", "张老师", o.TeacherLog }, new[] { r["Eo_OpenDivisionName"], r["Eo_UserName"], r["Eo_UserLog"] });

            // GetRuselt pairs the course with its observation, so the row holds the teacher's id
            // and name next to the observer's rating and review.
            r = One(courses.GetRuselt("T1.Eo_OpenDivisionId='" + course + "'"), "");
            Assert.Equal(new object[] { o.Teacher, "张老师", "导数", o.Term, "优", "评语优" }, new[] { r["Eo_UserId"], r["Eo_UserName"], r["Eo_OpenDivisionName"], r["Eo_TermId"], r["Eo_Rating"], r["Eo_Reviews"] });
        }

        // job 29
        [Fact]
        public void SetStaffRecords()
        {
            // The user and course ids here don't refer to added rows, so the observation record is
            // round-tripped on its own.
            string id = Observe("U2", "C2", "良", observers.CreateId());
            Assert.True(observers.Exists(id));
            Model.Eo_SetStaff m = observers.GetModel(id);
            Assert.Equal(new[] { "U2", "良", "评语良", "C2" }, new[] { m.Eo_UserId, m.Eo_Rating, m.Eo_Reviews, m.Eo_OpenDivisionId });
            Assert.Equal(new DateTime(2026, 3, 10), m.Eo_Time);
            m.Eo_Rating = "优";
            // The new time has hours and minutes, to check that the time part survives the update
            // and not just the date.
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
            // The report counts per term. In o.Term the observer watched 极限 and 积分 (public) and 复习
            // (non-public), and the teacher gave those three courses. 数列 and 几何 belong to the
            // other term and must not count.
            string other = AddTerm("2025-2026学年第一学期", new DateTime(2025, 9, 1));
            Observe(o.Observer, AddCourse("极限", o.Teacher, o.Term, "公开课"), "优");
            Observe(o.Observer, AddCourse("积分", o.Teacher, o.Term, "公开课"), "良");
            Observe(o.Observer, AddCourse("复习", o.Teacher, o.Term, "非公开课"), "优");
            Observe(o.Observer, AddCourse("数列", o.Teacher, other, "公开课"), "优");
            Observe(o.Teacher, AddCourse("几何", o.Observer, other, "公开课"), "优");

            // GetReport gives one row per user. The teacher's row expects 0, 0, 2: the opened
            // count is 2 although three courses were given, because the non-public 复习 is not
            // counted. The observer's row expects 2 public and 1 non-public observations.
            DataSet ds = observers.GetReport(o.Term, "T9.Eo_UserId in " + In(o.Teacher, o.Observer));
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            // The row's column order is login, name, department name, department id, office name,
            // office id, user id, then the three counts.
            Assert.Equal(new object[] { o.TeacherLog, "张老师", "数学系", o.Dept, "代数教研室", o.Office, o.Teacher, 0, 0, 2 }, One(ds, "Eo_UserId='" + o.Teacher + "'").ItemArray);
            Assert.Equal(new object[] { o.ObserverLog, "李老师", "数学系", o.Dept, "代数教研室", o.Office, o.Observer, 2, 1, 0 }, One(ds, "Eo_UserId='" + o.Observer + "'").ItemArray);
            // In the other term the observer watched 数列 (public) once and gave 几何 once, which
            // gives 1, 0, 1.
            DataRow r = One(observers.GetReport(other, "T9.Eo_UserId='" + o.Observer + "'"), "");
            Assert.Equal(new object[] { 1, 0, 1 }, new[] { r["听公开课次数"], r["听非公开课次数"], r["开课次数"] });
        }

        // job 31
        [Fact]
        public void SetStaffLook()
        {
            Org o = AddOrg();
            string course = AddCourse("概率", o.Teacher, o.Term, "公开课");
            Observe(o.Observer, course, "良");
            // GetSetStaffLook lists the observers of a course with their office, department, state
            // and the rating they gave.
            DataRow r = One(observers.GetSetStaffLook("T10.Eo_OpenDivisionId='" + course + "'"), "");
            Assert.Equal(new object[] { o.Observer, "李老师", o.ObserverLog, "代数教研室", "数学系", "在职", "良", "评语良" },
                new[] { r["Eo_UserId"], r["Eo_UserName"], r["TeachersNo"], r["TeachingName"], r["DepartmentName"], r["Eo_UserState"], r["Eo_Rating"], r["Eo_Reviews"] });
        }

        // job 32
        [Fact]
        public void TermRecords()
        {
            string id = AddTerm("2024-2025学年第一学期", new DateTime(2024, 9, 2), terms.CreateId());
            Assert.True(terms.Exists(id));
            Assert.Equal(new DateTime(2024, 9, 2), terms.GetModel(id).Eo_TermStart);
            DataRow r = terms.GetList("Eo_TermId='" + id + "'").Tables[0].Rows[0];
            // GetList returns the dates as "yyyy-MM-dd" strings, while GetModelList below returns
            // DateTime values for the same columns.
            Assert.Equal(new object[] { "2024-09-02", "2025-02-02" }, new[] { r["Eo_TermStart"], r["Eo_TermEnd"] });
            Model.Eo_Term m = terms.GetModelList("Eo_TermId='" + id + "'").Single();
            Assert.Equal(new DateTime(2025, 2, 2), m.Eo_TermEnd);
            m.Eo_TermState = "未激活";
            terms.Update(m);
            Assert.Equal("未激活", terms.GetModelByCache(id).Eo_TermState);
            terms.Delete(id);
            Assert.False(terms.Exists(id));
        }

        // job 33
        [Fact]
        public void DepartmentJobRecords()
        {
            BLL.Os_DepartmentJob jobs = new BLL.Os_DepartmentJob();
            string id = jobs.CreateId();
            jobs.Add(new Model.Os_DepartmentJob { JobId = id, JobName = "教务员", JobState = "启用", JobDepartment = "D1", Remarks = "兼职" });
            Assert.True(jobs.Exists(id));
            Model.Os_DepartmentJob m = jobs.GetModel(id);
            Assert.Equal(new[] { "教务员", "启用", "D1", "兼职" }, new[] { m.JobName, m.JobState, m.JobDepartment, m.Remarks });
            m.JobState = "停用";
            jobs.Update(m);
            Assert.Equal("停用", jobs.GetModelList("JobId='" + id + "'").Single().JobState);
            Assert.Equal("教务员", jobs.GetModelByCache(id).JobName);
            jobs.Delete(id);
            Assert.False(jobs.Exists(id));
        }

        // job 34
        [Fact]
        public void FunctionCollateRecords()
        {
            BLL.Os_FunctionCollate functions = new BLL.Os_FunctionCollate();
            string id = functions.CreateId();
            functions.Add(new Model.Os_FunctionCollate { ConstrastId = id, RoleId = "R1", FunctionNum = "F01" });
            Assert.True(functions.Exists(id));
            Assert.Equal("F01", functions.GetModel(id).FunctionNum);
            // The update is given a new model built from the id alone, so both RoleId and
            // FunctionNum are overwritten.
            functions.Update(new Model.Os_FunctionCollate { ConstrastId = id, RoleId = "R2", FunctionNum = "F02" });
            Model.Os_FunctionCollate m = functions.GetModelList("ConstrastId='" + id + "'").Single();
            Assert.Equal(new[] { "R2", "F02" }, new[] { m.RoleId, m.FunctionNum });
            Assert.Equal("R2", functions.GetModelByCache(id).RoleId);
            functions.Delete(id);
            Assert.False(functions.Exists(id));
        }

        // job 35
        [Fact]
        public void OrganizationalStructureRecords()
        {
            string id = AddType("教研室", "教研室", types.CreateId());
            Assert.True(types.Exists(id));
            Model.Os_OrganizationalStructure m = types.GetModel(id);
            Assert.Equal(new[] { "教研室", "教研室" }, new[] { m.OrganizationalStructureName, m.Administrator });
            m.Administrator = "是";
            m.Remarks = "管理部门";
            types.Update(m);
            // The filter combines the id and the new Administrator value, so the row is found only
            // if the update wrote that field.
            Assert.Equal("管理部门", types.GetModelList("OrganizationalStructureNo='" + id + "' and Administrator='是'").Single().Remarks);
            Assert.Equal("是", types.GetModelByCache(id).Administrator);
            types.Delete(id);
            Assert.False(types.Exists(id));
        }

        // job 36
        [Fact]
        public void StructureRecords()
        {
            // The type id "O1" is not added first, so the structure row stands on its own.
            string id = AddStructure("O1", "物理系", structures.CreateId());
            Assert.True(structures.Exists(id));
            Model.Os_Structure m = structures.GetModel(id);
            Assert.Equal(new[] { "O1", "物理系", "否" }, new[] { m.OrganizationalStructureNo, m.StructureName, m.History });
            Assert.Equal(new DateTime(2020, 9, 1), m.Established);
            // AddStructure never sets EndTime, so it is null until the update below.
            Assert.Null(m.EndTime);
            m.EndTime = new DateTime(2025, 7, 1);
            m.History = "是";
            structures.Update(m);
            Assert.Equal(new DateTime(2025, 7, 1), structures.GetModelList("StructureNo='" + id + "'").Single().EndTime);
            Assert.Equal("是", structures.GetModelByCache(id).History);
            structures.Delete(id);
            Assert.False(structures.Exists(id));
        }

        // jobs 37, 39, 40
        [Fact]
        public void StructureLists()
        {
            Org o = AddOrg();
            // GetList1 takes a fragment that starts with " and ". Of the two structures passed in,
            // only the department comes back, the one whose type has Administrator "是".
            DataRow r = One(structures.GetList1(" and Structure.StructureNo in " + In(o.Dept, o.Office)), "");
            Assert.Equal(new object[] { o.Dept, o.DeptType, "数学系", "否", "是" }, new[] { r["StructureNo"], r["OrganizationalStructureNo"], r["StructureName"], r["History"], r["Administrator"] });

            DataSet ds = structures.GetResultStructure("T1.StructureNo in " + In(o.Dept, o.Office));
            // The office row is id, name, the Established date as a string, null EndTime, History,
            // a null column and the type name. For the department, only the name, date and type
            // name at indexes 1, 2 and 6 are compared.
            Assert.Equal(new object[] { o.Office, "代数教研室", "2020-09-01", DBNull.Value, "否", DBNull.Value, "教研室" }, One(ds, "StructureNo='" + o.Office + "'").ItemArray);
            Assert.Equal(new object[] { "数学系", "2020-09-01", "系部" }, One(ds, "StructureNo='" + o.Dept + "'").ItemArray.Where((v, i) => i == 1 || i == 2 || i == 6).ToArray());

            // GetShenStructure returns only the name column, and again only for the department.
            Assert.Equal(new object[] { "数学系" }, One(structures.GetShenStructure("Os_Structure.StructureNo in " + In(o.Dept, o.Office)), "").ItemArray);
        }

        // job 38
        [Fact]
        public void StructureTeachers()
        {
            Org o = AddOrg();
            // A third assignment is added to the office: a former one for the observer, so the
            // office now has two current assignments and one historical one.
            string old = Assign(o.Office, o.ObserverLog, "副组长", "是");
            DataSet ds = structures.GetReuslt("T4.StructureNo='" + o.Office + "'");
            // All three office assignments come back, the historical one included.
            Assert.Equal(3, ds.Tables[0].Rows.Count);
            // Skip(1) drops the first column, which the assertion doesn't compare. The rest is the
            // login, name, position, state, employment type, dates as strings, history, remarks,
            // structure name and type id.
            Assert.Equal(new object[] { o.TeacherLog, "张老师", "组长", "在职", "在编", "2021-03-01", DBNull.Value, "否", "张老师备注", "代数教研室", o.OfficeType },
                One(ds, "TeacherNo='" + o.TeacherLog + "'").ItemArray.Skip(1).ToArray());
            DataRow r = One(ds, "StructureTeacherId='" + old + "'");
            Assert.Equal(new object[] { "李老师", "副组长", "2021-03-01", "2022-07-01", "是" }, new[] { r["TeacherName"], r["Position"], r["AddTime"], r["LeaveTime"], r["History"] });
        }

        // job 41
        [Fact]
        public void StructureTeacherRecords()
        {
            string id = Assign("S1", "L1", "干事", "否", assignments.CreateId());
            Assert.True(assignments.Exists(id));
            Model.Os_StructureTeacher m = assignments.GetModel(id);
            Assert.Equal(new[] { "S1", "L1", "干事", "否" }, new[] { m.StructureNo, m.TeachersNo, m.Position, m.History });
            Assert.Equal(new DateTime(2021, 3, 1, 8, 30, 0), m.AddTime);
            m.LeaveTime = new DateTime(2024, 1, 31);
            m.History = "是";
            assignments.Update(m);
            Assert.Equal(new DateTime(2024, 1, 31), assignments.GetModelList("StructureTeacherId='" + id + "'").Single().LeaveTime);
            Assert.Equal("是", assignments.GetModelByCache(id).History);
            assignments.Delete(id);
            Assert.False(assignments.Exists(id));
        }

        // jobs 42, 43, 44, 46
        [Fact]
        public void StructureTeacherResults()
        {
            Org o = AddOrg();
            Assign(o.Office, o.ObserverLog, "副组长", "是");

            // Selecting by the teacher's login gives the two current assignments. Here AddTime
            // comes back as a DateTime, not as a string.
            DataSet ds = assignments.GetResult("TeachersNo='" + o.TeacherLog + "'");
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            DataRow r = One(ds, "StructureName='数学系'");
            Assert.Equal(new object[] { "主任", new DateTime(2021, 3, 1, 8, 30, 0), "系部", "是" }, new[] { r["Position"], r["AddTime"], r["OrganizationalStructureName"], r["Administrator"] });
            r = One(ds, "StructureName='代数教研室'");
            Assert.Equal(new object[] { "组长", "教研室" }, new[] { r["Position"], r["Administrator"] });

            // GetResultStrTer returns only the two current office assignments and leaves out the
            // historical one.
            ds = assignments.GetResultStrTer(o.Office, "");
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            r = One(ds, "TeachersNo='" + o.ObserverLog + "'");
            Assert.Equal(new object[] { "李老师", "教师", new DateTime(2021, 3, 1, 8, 30, 0), "代数教研室" }, new[] { r["Eo_UserName"], r["Position"], r["AddTime"], r["StructureName"] });
            Assert.Equal("组长", One(ds, "TeachersNo='" + o.TeacherLog + "'")["Position"]);

            // GetResultAllTer includes all three office assignments, and its second argument
            // narrows them, so History='是' leaves only the former one.
            Assert.Equal(3, assignments.GetResultAllTer(o.Office, "").Tables[0].Rows.Count);
            r = One(assignments.GetResultAllTer(o.Office, "History='是'"), "");
            Assert.Equal(new object[] { o.ObserverLog, "副组长", "2021-03-01", "2022-07-01", "代数教研室", o.OfficeType, "李老师" },
                new[] { r["TeachersNo"], r["Position"], r["AddTime"], r["LeaveTime"], r["StructureName"], r["OrganizationalStructuresNo"], r["Eo_UserName"] });

            // The observer has three assignments. The filters below single out the historical
            // office row and the department row, which has a null LeaveTime.
            ds = assignments.GetShenList("Os_StructureTeacher.TeachersNo='" + o.ObserverLog + "'");
            Assert.Equal(new object[] { o.ObserverLog, "2021-03-01", "2022-07-01", "是", "代数教研室", "教研室" }, One(ds, "History='是'").ItemArray);
            Assert.Equal(new object[] { o.ObserverLog, "2021-03-01", DBNull.Value, "否", "数学系", "系部" }, One(ds, "StructureName='数学系'").ItemArray);
        }

        // job 45
        [Fact]
        public void SelectionTeachers()
        {
            Org o = AddOrg();
            string log;
            string free = AddUser("王老师", "在职", out log);
            // left is the only one of the new users whose state is "离职".
            string left = AddUser("赵老师", "离职", out log);
            string former = AddUser("钱老师", "在职", out log);
            // log was overwritten by each AddUser call, so this historical assignment belongs to
            // former, the last user added.
            Assign(o.Office, log, "教师", "是");
            string[] mine = { o.Teacher, o.Observer, free, left, former };
            // The database can hold other users, so the result is cut down to this test's users
            // and ordered by their position in mine to give a stable comparison.
            Func<string, string[]> selection = type => assignments.GetResultSelectionTeacher(type).Tables[0].Rows.Cast<DataRow>()
                .Where(r => mine.Contains(r["Eo_UserId"])).Select(r => (string)r["Eo_UserId"]).OrderBy(id => Array.IndexOf(mine, id)).ToArray();
            // For both existing types, users with a current assignment in a structure of that type
            // drop out, and so does the "离职" user. free has no assignment and former has only a
            // historical one, so both remain.
            Assert.Equal(new[] { free, former }, selection(o.OfficeType));
            Assert.Equal(new[] { free, former }, selection(o.DeptType));
            // A new type has no structures yet, so every active user of the test is selectable and
            // only the "离职" user is missing.
            Assert.Equal(new[] { o.Teacher, o.Observer, free, former }, selection(AddType("教研室", "教研室")));
        }

        // job 47
        [Fact]
        public void UserRecords()
        {
            string log;
            string id = AddUser("孙老师", "在职", out log, users.CreateId());
            Assert.True(users.Exists(id));
            Model.Os_User m = users.GetModel(id);
            Assert.Equal(new[] { log, "pw", "孙老师", "在职", "在编", "孙老师备注" }, new[] { m.Eo_UserLog, m.Eo_UserPwd, m.Eo_UserName, m.Eo_UserState, m.Eo_UserWeave, m.Eo_UserRemarks });
            m.Eo_UserState = "离职";
            // Eo_UserPopedom is not set by AddUser, so the update is what fills it.
            m.Eo_UserPopedom = "1,2,3";
            users.Update(m);
            m = users.GetModelList("Eo_UserId='" + id + "' and Eo_UserState='离职'").Single();
            Assert.Equal("1,2,3", m.Eo_UserPopedom);
            Assert.Equal("孙老师", users.GetModelByCache(id).Eo_UserName);
            users.Delete(id);
            Assert.False(users.Exists(id));
        }

        // jobs 48, 49
        [Fact]
        public void UserDepartments()
        {
            Org o = AddOrg();
            string log;
            string loner = AddUser("周老师", "在职", out log);
            // After skipping the first column, the row holds the office id, office name, login,
            // department id and name, then the user's id, login, name, state and employment type.
            DataRow r = One(users.GetUserDpResult("T8.Eo_UserId='" + o.Teacher + "'"), "");
            Assert.Equal(new object[] { o.Office, "代数教研室", o.TeacherLog, o.Dept, "数学系", o.Teacher, o.TeacherLog, "张老师", "在职", "在编" }, r.ItemArray.Skip(1).ToArray());

            // A user with no assignment still gets a row, with nulls in the structure columns.
            DataSet ds = users.GetUserResult("Eo_UserId in " + In(o.Teacher, loner));
            // Index 4 is left out of the teacher's row. The remaining columns show the office at
            // indexes 5 and 6, the login at 7 and the department at 8 and 9.
            Assert.Equal(new object[] { o.Teacher, "张老师", "在职", "在编", o.Office, "代数教研室", o.TeacherLog, o.Dept, "数学系" }, One(ds, "Eo_UserId='" + o.Teacher + "'").ItemArray.Where((v, i) => i != 4).ToArray());
            // For the user without assignments, only the user fields and the login at index 7 are
            // filled.
            Assert.Equal(new object[] { loner, "周老师", "在职", "在编", DBNull.Value, DBNull.Value, DBNull.Value, log, DBNull.Value, DBNull.Value }, One(ds, "Eo_UserId='" + loner + "'").ItemArray);
        }

        // jobs 50, 51
        [Fact]
        public void UserDepartmentLists()
        {
            Org o = AddOrg();
            string log;
            string loner = AddUser("吴老师", "在职", out log);
            // GetTList carries the department name, and it is null for the user without
            // assignments.
            DataSet ds = users.GetTList("Os_user.Eo_UserId in " + In(o.Teacher, loner));
            Assert.Equal(new object[] { o.TeacherLog, o.Teacher, "张老师", "在职", "在编", "数学系" }, One(ds, "Eo_UserId='" + o.Teacher + "'").ItemArray);
            Assert.Equal(DBNull.Value, One(ds, "Eo_UserId='" + loner + "'")["StructureName"]);
            ds = users.GetTTList("Os_user.Eo_UserLog in " + In(o.TeacherLog, log));
            Assert.Equal(new object[] { o.TeacherLog, "张老师", "数学系", "在职", "在编", "张老师备注" }, One(ds, "Eo_UserLog='" + o.TeacherLog + "'").ItemArray);
            Assert.Equal(new object[] { log, "吴老师", DBNull.Value, "在职", "在编", "吴老师备注" }, One(ds, "Eo_UserLog='" + log + "'").ItemArray);
        }

        // job 52
        [Fact]
        public void UserServices()
        {
            string[] ids = { NewId("U"), NewId("U"), NewId("U") }, logs = { NewId("L"), NewId("L"), NewId("L") };
            // Services inserts the users from parallel arrays, using the first count entries, and
            // returns "1" on success. The null remark of the second user is read back as an empty
            // string.
            Assert.Equal("1", users.Services(ids, logs, new[] { "甲", "乙", "丙" }, new[] { "在职", "在职", "离职" }, new[] { "在编", "外聘", "在编" }, new[] { "导入", null, "导入" }, 3));
            List<Model.Os_User> stored = users.GetModelList("Eo_UserId in " + In(ids));
            Assert.Equal(3, stored.Count);
            Model.Os_User second = stored.Single(u => u.Eo_UserId == ids[1]);
            Assert.Equal(new[] { logs[1], "乙", "在职", "外聘", "" }, new[] { second.Eo_UserLog, second.Eo_UserName, second.Eo_UserState, second.Eo_UserWeave, second.Eo_UserRemarks });
            Model.Os_User third = stored.Single(u => u.Eo_UserId == ids[2]);
            Assert.Equal(new[] { "丙", "离职", "导入" }, new[] { third.Eo_UserName, third.Eo_UserState, third.Eo_UserRemarks });

            // The second batch repeats the id of the third user, ids[2]. With the count set to 2,
            // only the first two entries of the longer logs array are used.
            string[] more = { NewId("U"), ids[2] };
            // The batch returns "0" and keeps nothing, so the new id is absent and the existing
            // user still has the name "丙".
            Assert.Equal("0", users.Services(more, logs, new[] { "丁", "戊" }, new[] { "在职", "在职" }, new[] { "在编", "在编" }, new[] { "", "" }, 2));
            Assert.False(users.Exists(more[0]));
            Assert.Equal("丙", users.GetModel(ids[2]).Eo_UserName);

            // each call gives its connection back
            string[] none = new string[0];
            for (int i = 0; i < 150; i++)
            {
                // A count of 0 with empty arrays inserts nothing but must still return "1" on
                // every call.
                Assert.Equal("1", users.Services(none, none, none, none, none, none, 0));
            }
        }

        // jobs 53, 54, 55
        [Fact]
        public void UserAssignments()
        {
            Org o = AddOrg();
            string log;
            string loner = AddUser("郑老师", "在职", out log);
            // The first argument is a where clause for the structure join and the second filters
            // users. The teacher's row shows only the department, the Administrator "是" structure.
            // The user without assignments gets a row of nulls after the state column.
            DataSet ds = users.GetResult("where T4.Administrator='是'", "T1.Eo_UserLog in " + In(o.TeacherLog, log));
            Assert.Equal(new object[] { o.TeacherLog, "张老师", "在职", DBNull.Value, o.TeacherLog, o.Dept, "数学系", "是" }, One(ds, "Eo_UserLog='" + o.TeacherLog + "'").ItemArray);
            Assert.Equal(new object[] { log, "郑老师", "在职", DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value }, One(ds, "Eo_UserLog='" + log + "'").ItemArray);

            // This user's only assignment is historical, so the History='否' filter below must
            // leave them out.
            Assign(o.Office, log, "教师", "是");
            ds = users.GetDepartmentPeople("T2.StructureNo='" + o.Office + "' and T2.History='否'");
            // Both id lists are sorted so the comparison doesn't depend on row order.
            Assert.Equal(new[] { o.Observer, o.Teacher }.OrderBy(i => i), ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Eo_UserId"]).OrderBy(i => i));
            Assert.Equal("张老师", One(ds, "Eo_UserId='" + o.Teacher + "'")["Eo_UserName"]);

            // GetStructureTeacherResult gives one row per structure the login is assigned to, here
            // the department and the office.
            ds = users.GetStructureTeacherResult("T2.TeachersNo='" + o.TeacherLog + "'");
            DataRow r = One(ds, "StructureNo='" + o.Dept + "'");
            Assert.Equal(new object[] { "数学系", "主任", new DateTime(2021, 3, 1, 8, 30, 0), "否" }, new[] { r["StructureName"], r["Position"], r["AddTime"], r["History"] });
            Assert.Equal("代数教研室", One(ds, "StructureNo='" + o.Office + "'")["StructureName"]);
        }

        // job 56
        [Fact]
        public void UserRoleRecords()
        {
            BLL.Os_UserRole roles = new BLL.Os_UserRole();
            string id = roles.CreateId();
            roles.Add(new Model.Os_UserRole { PdmId = id, PdmName = "教务管理员", Remarks = "全部" });
            Assert.True(roles.Exists(id));
            Assert.Equal("教务管理员", roles.GetModel(id).PdmName);
            roles.Update(new Model.Os_UserRole { PdmId = id, PdmName = "督导", Remarks = "听课" });
            Model.Os_UserRole m = roles.GetModelList("PdmId='" + id + "'").Single();
            Assert.Equal(new[] { "督导", "听课" }, new[] { m.PdmName, m.Remarks });
            Assert.Equal("督导", roles.GetModelByCache(id).PdmName);
            roles.Delete(id);
            Assert.False(roles.Exists(id));
        }
    }
}
