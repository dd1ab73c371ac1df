/*
 * Exercises the enrolment BLL classes end to end against the database that DatabaseFixture starts.
 * It covers record round trips through CreateId, Add, Exists, GetModel, GetModelByCache,
 * GetModelList, Update and Delete, and the joined list and statistics queries, which take raw
 * where-clause text. Helper methods insert years, areas, schools, classes, specialities, students
 * and charges and return their ids, so each test builds its own rows under a fresh year id, exam
 * number or name and filters on it. Because all tests share one database, a count over a blank
 * filter is compared to a live count rather than a constant.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using BLL = ZendaVio.SRMP.EnrolStudents.BLL;
using Model = ZendaVio.SRMP.EnrolStudents.Model;

namespace SRMP.Tests
{
    /// <summary>
    /// Joining the collection means the one DatabaseFixture, and the static connection string it
    /// sets, is in place before these tests run, and xUnit runs the tests of a collection one at a
    /// time.
    /// </summary>
    [Collection("Database")]
    public class EnrolStudentsTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so these BLL objects are not
        /// shared between tests; only the database is.
        /// </summary>
        readonly BLL.Es_Area areas = new BLL.Es_Area();
        readonly BLL.Es_Year years = new BLL.Es_Year();
        readonly BLL.Es_Shool schools = new BLL.Es_Shool();
        readonly BLL.Es_Student students = new BLL.Es_Student();

        /// <summary>
        /// Every year gets the same name, start, end and sort "1" and differs only in state; the
        /// returned id is what later rows and filters use to keep one test's data apart.
        /// </summary>
        string AddYear(string states)
        {
            string id = years.CreateId();
            years.Add(new Model.Es_Year { St_YearId = id, St_YearName = "2026年招生", St_YearTimeStart = new DateTime(2026, 3, 1), St_YearTimeEnd = new DateTime(2026, 9, 1), St_YearStates = states, St_YearSort = "1" });
            return id;
        }

        string AddArea(string name, string year)
        {
            string id = areas.CreateId();
            areas.Add(new Model.Es_Area { St_AreaId = id, St_AreaName = name, St_AreaYear = year });
            return id;
        }

        string AddSchool(string name, string area, string year)
        {
            string id = schools.CreateId();
            schools.Add(new Model.Es_Shool { St_SchoolId = id, St_SchoolName = name, St_SchoolPopedom = area, St_SchoolYear = year });
            return id;
        }

        /// <summary>
        /// Each student gets a fresh 12-hex-digit exam number, because charges and several lists
        /// are keyed on St_Exam. The caller can override fields before Add, and a null school
        /// leaves St_School unset for tests that do not join schools.
        /// </summary>
        Model.Es_Student AddStudent(string school, string year, string state, string grade, Action<Model.Es_Student> set = null)
        {
            Model.Es_Student s = new Model.Es_Student { St_StudentId = students.CreateId(), St_Exam = Guid.NewGuid().ToString("N").Substring(0, 12), St_Name = "学生", St_School = school, St_StudentYear = year, St_State = state, St_GradeAll = grade, St_Time = new DateTime(2026, 7, 15) };
            if (set != null) set(s);
            students.Add(s);
            return s;
        }

        readonly BLL.Es_Charge charges = new BLL.Es_Charge();
        readonly BLL.Es_Class classes = new BLL.Es_Class();
        readonly BLL.Es_Speciality specialities = new BLL.Es_Speciality();
        readonly BLL.Es_SpecialityClass specialityClasses = new BLL.Es_SpecialityClass();

        string AddClass(string name, string year)
        {
            string id = classes.CreateId();
            classes.Add(new Model.Es_Class { St_ClassId = id, St_ClassName = name, St_ClassYear = year, St_ClassState = "开班" });
            return id;
        }

        string AddSpecialityClass(string name, string year)
        {
            string id = specialityClasses.CreateId();
            specialityClasses.Add(new Model.Es_SpecialityClass { St_SpecialityClassId = id, St_SpecialityClassName = name, St_SpecialityClassYear = year });
            return id;
        }

        string AddSpeciality(string name, string specialityClass, string year)
        {
            string id = specialities.CreateId();
            specialities.Add(new Model.Es_Speciality { St_SpecialityId = id, St_SpecialityName = name, St_SpecialityClass = specialityClass, St_SpecialityYear = year });
            return id;
        }

        /// <summary>
        /// The receipt number is NO followed by the charge id. The day argument picks the day of a
        /// fixed month at 9:30, so tests can order two charges by time.
        /// </summary>
        string AddCharge(string exam, string money, string sort, int day)
        {
            string id = charges.CreateId();
            charges.Add(new Model.Es_Charge { St_ChargeId = id, St_ChargeExam = exam, St_ChargeNames = "学费", St_Charge = money, St_ChargeNum = "NO" + id, St_ChargeTime = new DateTime(2026, 7, day, 9, 30, 0), St_ChargeSort = sort });
            return id;
        }

        static DataRow Row(DataSet ds, string column, string value)
        {
            // The value is quoted as a string literal in the DataTable filter expression.
            // Assert.Single makes a missing or duplicated match fail the test instead of returning
            // an arbitrary row.
            DataRow[] rows = ds.Tables[0].Select(column + "='" + value + "'");
            Assert.Single(rows);
            return rows[0];
        }

        /// <summary>a year with a school in an area, a class, a speciality, two students and two charges of the first</summary>
        Model.Es_Student[] Enrol(out string year)
        {
            // The paid student owes 5000 less a 200 derate and has charges of 3000 and 1000, which
            // leaves 800. The unpaid student owes 5000 with no derate and no charges. Both are
            // enrolled and in the same class, but only the paid one has a speciality.
            year = AddYear("未激活");
            string school = AddSchool("四中", AddArea("北区", year), year);
            string cls = AddClass("机电一班", year);
            string spe = AddSpeciality("机电", AddSpecialityClass("工科", year), year);
            Model.Es_Student paid = AddStudent(school, year, "是", "88", s => { s.St_Name = "张三"; s.St_Student_Class = cls; s.St_SpecialityLog = spe; s.St_Charge_All = "5000"; s.St_derate = "200"; });
            Model.Es_Student unpaid = AddStudent(school, year, "是", "77", s => { s.St_Name = "李四"; s.St_Student_Class = cls; s.St_Charge_All = "5000"; s.St_derate = "0"; });
            AddCharge(paid.St_Exam, "3000", "1", 20);
            AddCharge(paid.St_Exam, "1000", "2", 21);
            return new[] { paid, unpaid };
        }

        // job 1
        [Fact]
        public void AreaRecords()
        {
            string first = areas.CreateId();
            // Area ids begin with today's date as yyyyMMdd, followed by a counter.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), first.Substring(0, 8));
            areas.Add(new Model.Es_Area { St_AreaId = first, St_AreaName = "东城区", St_AreaRemark = "城区" });
            string second = areas.CreateId();
            // Only the counter after the eight date digits moves: after an Add, the next id is one
            // higher.
            Assert.Equal(int.Parse(first.Substring(8)) + 1, int.Parse(second.Substring(8)));
            areas.Add(new Model.Es_Area { St_AreaId = second, St_AreaName = "西城区" });

            Assert.True(areas.Exists(first));
            Assert.Equal("东城区", areas.GetModel(first).St_AreaName);
            Assert.Equal("城区", areas.GetModelByCache(first).St_AreaRemark);
            List<Model.Es_Area> list = areas.GetModelList("St_AreaId in ('" + first + "','" + second + "')");
            Assert.Equal(new[] { "东城区", "西城区" }, list.ConvertAll(a => a.St_AreaName).ToArray());

            areas.Update(new Model.Es_Area { St_AreaId = second, St_AreaName = "西城新区" });
            Assert.Equal("西城新区", areas.GetModel(second).St_AreaName);
            areas.Delete(second);
            Assert.False(areas.Exists(second));
            // After Delete, GetModel returns null instead of throwing.
            Assert.Null(areas.GetModel(second));
        }

        // job 3
        [Fact]
        public void AreaStatistics()
        {
            string year = AddYear("未激活");
            string east = AddSchool("一中", AddArea("东区", year), year);
            string west = AddSchool("二中", AddArea("西区", year), year);
            // East gets grades 80 and 91; west gets 70 plus a 99 for a student in state 否. That
            // leaves three enrolled students in the totals.
            AddStudent(east, year, "是", "80");
            AddStudent(east, year, "是", "91");
            AddStudent(west, year, "是", "70");
            AddStudent(west, year, "否", "99");

            // The first argument filters students and the second filters areas. Each row holds the
            // name, the enrolled count, the average grade and the share of enrolled students.
            DataTable table = areas.BaAreaList("St_StudentYear='" + year + "'", "St_AreaYear='" + year + "'").Tables[0];
            DataRow[] rows = table.Select("", "St_AreaName");
            Assert.Equal(2, rows.Length);
            // For east, (80+91)/2 = 85.5 comes back as the whole number 85. Its share, 2 of 3,
            // gives 66.6%, with the next digit dropped rather than rounded up to 66.7.
            Assert.Equal(new object[] { "东区", 2, 85, "66.6%" }, rows[0].ItemArray);
            // West averages only the enrolled 70, so the non-enrolled 99 does not pull it to 84.
            // One of 3 gives 33.3%.
            Assert.Equal(new object[] { "西区", 1, 70, "33.3%" }, rows[1].ItemArray);
            // Arealing returns the enrolled count as a double, hence 3.0 rather than 3.
            Assert.Equal(3.0, areas.Arealing("St_StudentYear='" + year + "'").Tables[0].Rows[0][0]);

            // a blank filter: every enrolled student
            rows = areas.BaAreaList("", "St_AreaYear='" + year + "'").Tables[0].Select("", "St_AreaName");
            // With no student filter, counts and averages for these two areas stay the same,
            // because their students exist only under this year. The share is not checked, since
            // its base now spans the whole shared database.
            Assert.Equal(new object[] { "东区", 2, 85, "西区", 1, 70 }, new[] { rows[0][0], rows[0][1], rows[0][2], rows[1][0], rows[1][1], rows[1][2] });
            // Other tests also add enrolled students, so the expected total is counted live
            // instead of fixed.
            Assert.Equal((double)students.GetModelList("St_State='是'").Count, areas.Arealing("").Tables[0].Rows[0][0]);
        }

        // the id generators give their connection back: no Add between, so every call gives the same next id
        [Fact]
        public void CreateIdReleasesConnection()
        {
            string first = areas.CreateId();
            // The loop runs 150 times, more than the default SqlClient pool maximum of 100. A
            // generator that kept its connection open would exhaust the pool and time out before
            // the loop ends.
            for (int i = 0; i < 150; i++)
            {
                Assert.Equal(first, areas.CreateId());
            }
        }

        // job 2
        [Fact]
        public void AreaSchoolYearList()
        {
            string year = AddYear("未激活");
            string area = AddArea("南区", year);
            string school = AddSchool("三中", area, year);
            // GetSYAList joins school, year and area, so one row carries the school name, its year
            // name, and its area id and name.
            DataRow row = Row(areas.GetSYAList("St_SchoolYear='" + year + "'"), "St_SchoolId", school);
            Assert.Equal(new object[] { "三中", "2026年招生", area, "南区" }, new[] { row["St_SchoolName"], row["St_YearName"], row["St_AreaId"], row["St_AreaName"] });
        }

        // job 4
        [Fact]
        public void ChargeRecords()
        {
            // A random exam number keeps this test's charges apart from those of other tests.
            string exam = Guid.NewGuid().ToString("N");
            string first = AddCharge(exam, "3000", "1", 20);
            string second = charges.CreateId();
            // Charge ids are plain numbers; the id after an Add is the last one plus one.
            Assert.Equal(long.Parse(first) + 1, long.Parse(second));
            AddCharge(exam, "1000", "2", 21);
            Model.Es_Charge model = charges.GetModel(first);
            Assert.Equal(new DateTime(2026, 7, 20, 9, 30, 0), model.St_ChargeTime);
            Assert.Equal("3000", charges.GetModelByCache(first).St_Charge);
            // The filter text goes into the query as is, which is why an order by clause can
            // follow it. The 3000 charge, on the earlier day, comes first.
            Assert.Equal(new[] { "3000", "1000" }, charges.GetModelList("St_ChargeExam='" + exam + "' order by St_ChargeTime").ConvertAll(c => c.St_Charge).ToArray());
            model.St_Charge = "3500";
            charges.Update(model);
            Assert.Equal("3500", charges.GetModel(first).St_Charge);
            charges.Delete(second);
            Assert.False(charges.Exists(second));
            Assert.True(charges.Exists(first));
        }

        // job 5
        [Fact]
        public void ChargeClassList()
        {
            string year;
            Model.Es_Student[] s = Enrol(out year);
            DataSet ds = charges.GetclassList("St_StudentYear='" + year + "'");
            // There is one row per student, even though the paid student has two charges.
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            DataRow paid = Row(ds, "St_Exam", s[0].St_Exam);
            // St_AllMoney is the sum paid, 3000 + 1000 = 4000. St_Money is what remains: 5000 −
            // 200 derate − 4000 = 800.
            Assert.Equal(new object[] { "机电一班", 4000, 800 }, new[] { paid["St_ClassName"], paid["St_AllMoney"], paid["St_Money"] });
            // nothing paid yet: the whole charge is due
            Assert.Equal(5000, Row(ds, "St_Exam", s[1].St_Exam)["St_Money"]);
        }

        // job 6
        [Fact]
        public void ChargeOperationList()
        {
            string year;
            Model.Es_Student[] s = Enrol(out year);
            DataSet ds = charges.GetargeList("St_StudentYear='" + year + "' and St_Exam='" + s[0].St_Exam + "'");
            // GetargeList gives one row per charge, told apart by St_ChargeSort. The charge time
            // is also given as text in St_ChargeTime1, formatted yyyy-MM-dd.
            DataRow row = Row(ds, "St_ChargeSort", "1");
            Assert.Equal(new object[] { "张三", "3000", "机电一班", "2026-07-20" }, new[] { row["St_Name"], row["St_Charge"], row["St_ClassName"], row["St_ChargeTime1"] });
            Assert.Equal("2026-07-21", Row(ds, "St_ChargeSort", "2")["St_ChargeTime1"]);
        }

        // job 7
        [Fact]
        public void ChargeReceivedList()
        {
            string year;
            Model.Es_Student[] s = Enrol(out year);
            // Only rows with a charge pass the St_ChargeId filter. The unpaid student is left out,
            // and the paid one gives two rows.
            DataSet ds = charges.GetdaoageList("St_StudentYear='" + year + "' and St_ChargeId is not null");
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            // Sorting by St_ChargeTime and taking index 1 picks the later charge, the 1000 one.
            DataRow row = ds.Tables[0].Select("", "St_ChargeTime")[1];
            Assert.Equal(new object[] { s[0].St_Exam, "张三", "机电一班", "学费", new DateTime(2026, 7, 21, 9, 30, 0) }, new[] { row["St_Exam"], row["St_Name"], row["St_ClassName"], row["St_ChargeNames"], row["St_ChargeTime"] });
            Assert.StartsWith("NO", (string)row["St_ChargeNum"]);
        }

        // job 8
        [Fact]
        public void ClassRecords()
        {
            string year = AddYear("未激活");
            string id = AddClass("数控一班", year);
            // The next id is checked before any other Add, which shows that CreateId reads the
            // current maximum and reserves nothing.
            Assert.Equal(long.Parse(id) + 1, long.Parse(classes.CreateId()));
            Assert.True(classes.Exists(id));
            Assert.Equal("开班", classes.GetModelByCache(id).St_ClassState);
            Assert.Equal(new[] { "数控一班" }, classes.GetModelList("St_ClassYear='" + year + "'").ConvertAll(c => c.St_ClassName).ToArray());
            classes.Update(new Model.Es_Class { St_ClassId = id, St_ClassName = "数控二班", St_ClassYear = year });
            Assert.Equal("数控二班", classes.GetModel(id).St_ClassName);
            classes.Delete(id);
            Assert.Null(classes.GetModel(id));
        }

        // job 9
        [Fact]
        public void OriginalRecords()
        {
            BLL.Es_Original originals = new BLL.Es_Original();
            byte[] file = new byte[20000];
            // A fixed seed gives the same 20000 bytes on every run, so a binary file of that size
            // must survive the round trip intact.
            new Random(9).NextBytes(file);
            string id = originals.CreateId();
            originals.Add(new Model.Es_Original { St_OriginalId = id, St_OriginalName = "报名表.doc", St_OriginalDate = new DateTime(2026, 5, 4, 8, 0, 0), St_OriginalFile = file });
            Assert.True(originals.Exists(id));
            Model.Es_Original model = originals.GetModel(id);
            Assert.Equal(file, model.St_OriginalFile);
            Assert.Equal(new DateTime(2026, 5, 4, 8, 0, 0), model.St_OriginalDate);
            // GetModelList fills the binary column as well, not only GetModel.
            Assert.Equal(file, originals.GetModelList("St_OriginalId='" + id + "'")[0].St_OriginalFile);
            model.St_OriginalFile = new byte[] { 1, 2, 3 };
            originals.Update(model);
            Assert.Equal(new byte[] { 1, 2, 3 }, originals.GetModelByCache(id).St_OriginalFile);
            //a record without a file
            model.St_OriginalFile = null;
            originals.Update(model);
            // A null file is stored and read back as null, not as an empty array.
            Assert.Null(originals.GetModel(id).St_OriginalFile);
            originals.Delete(id);
            Assert.False(originals.Exists(id));
        }

        // job 10
        [Fact]
        public void SchoolRecords()
        {
            string year = AddYear("未激活");
            string id = AddSchool("五中", AddArea("中区", year), year);
            Assert.Equal(long.Parse(id) + 1, long.Parse(schools.CreateId()));
            Assert.True(schools.Exists(id));
            Assert.Equal("五中", schools.GetModelByCache(id).St_SchoolName);
            // The year filter returns exactly this school, since only this test uses this year.
            Assert.Equal(new[] { id }, schools.GetModelList("St_SchoolYear='" + year + "'").ConvertAll(c => c.St_SchoolId).ToArray());
            Model.Es_Shool model = schools.GetModel(id);
            model.St_SchoolName = "第五中学";
            schools.Update(model);
            Assert.Equal("第五中学", schools.GetModel(id).St_SchoolName);
            schools.Delete(id);
            Assert.False(schools.Exists(id));
        }

        // job 11
        [Fact]
        public void SchoolStatistics()
        {
            string year = AddYear("未激活");
            string area = AddArea("东区", year);
            // All three schools are in one area, and the third gets no students.
            string first = AddSchool("一中", area, year), second = AddSchool("二中", area, year);
            AddSchool("三中", area, year);
            AddStudent(first, year, "是", "80");
            AddStudent(first, year, "是", "91");
            AddStudent(second, year, "是", "70");
            AddStudent(second, year, "否", "99");
            // the second filter ends in a word
            foreach (string filter in new[] { "St_StudentYear='" + year + "'", "St_StudentYear='" + year + "' and St_GradeAll is not null" })
            {
                // Columns here are name, average, count and share, in that order. The area list
                // puts count before average.
                DataSet ds = schools.GetshoolList(filter, "St_SchoolYear='" + year + "'");
                Assert.Equal(3, ds.Tables[0].Rows.Count);
                // As in the area totals, (80+91)/2 gives 85, and 2 of 3 enrolled gives 66.6%.
                Assert.Equal(new object[] { "一中", 85, 2, "66.6%" }, Row(ds, "St_SchoolName", "一中").ItemArray);
                Assert.Equal(new object[] { "二中", 70, 1, "33.3%" }, Row(ds, "St_SchoolName", "二中").ItemArray);
                // A school with no students still appears, with a zero average and count and a
                // share of 0%.
                Assert.Equal(new object[] { "三中", 0, 0, "0%" }, Row(ds, "St_SchoolName", "三中").ItemArray);
                // Both filters select the same three enrolled students, so the total is 3.0 either
                // way.
                Assert.Equal(3.0, schools.shoolling(filter).Tables[0].Rows[0][0]);
            }

            // a blank filter: every enrolled student, the one who is not enrolled left out
            DataRow row = Row(schools.GetshoolList("", "St_SchoolYear='" + year + "'"), "St_SchoolName", "二中");
            // row[1] is the average 70 and row[2] the count 1; the share is left unchecked, since
            // its base is the whole database.
            Assert.Equal(new object[] { 70, 1 }, new[] { row[1], row[2] });
            Assert.Equal((double)students.GetModelList("St_State='是'").Count, schools.shoolling("").Tables[0].Rows[0][0]);
        }

        // job 12
        [Fact]
        public void SpecialityRecords()
        {
            string year = AddYear("未激活");
            string id = AddSpeciality("数控", AddSpecialityClass("工科", year), year);
            Assert.Equal(long.Parse(id) + 1, long.Parse(specialities.CreateId()));
            Assert.True(specialities.Exists(id));
            Assert.Equal("数控", specialities.GetModelByCache(id).St_SpecialityName);
            // Index 0 is safe because this speciality is the only one in the fresh year.
            Model.Es_Speciality model = specialities.GetModelList("St_SpecialityYear='" + year + "'")[0];
            model.St_SpecialityRemarks = "数控技术应用";
            specialities.Update(model);
            Assert.Equal("数控技术应用", specialities.GetModel(id).St_SpecialityRemarks);
            specialities.Delete(id);
            Assert.False(specialities.Exists(id));
        }

        // job 13
        [Fact]
        public void SpecialityYearList()
        {
            string year = AddYear("未激活");
            string sc = AddSpecialityClass("商科", year);
            string id = AddSpeciality("会计", sc, year);
            // GetSpYear joins speciality, year and speciality class, so a single row holds all
            // three names and the class id.
            DataRow row = Row(specialities.GetSpYear("St_SpecialityYear='" + year + "'"), "St_SpecialityId", id);
            Assert.Equal(new object[] { "会计", "2026年招生", sc, "商科" }, new[] { row["St_SpecialityName"], row["St_YearName"], row["St_SpecialityClassId"], row["St_SpecialityClassName"] });
        }

        // job 14
        [Fact]
        public void SpecialityStatistics()
        {
            string year = AddYear("未激活");
            string sc = AddSpecialityClass("工科", year);
            string first = AddSpeciality("机电", sc, year), second = AddSpeciality("数控", sc, year);
            AddSpeciality("模具", sc, year);
            // These students have no school. Only St_SpecialityLog ties them to a speciality, and
            // that is what these statistics group on.
            AddStudent(null, year, "是", "80", s => s.St_SpecialityLog = first);
            AddStudent(null, year, "是", "91", s => s.St_SpecialityLog = first);
            AddStudent(null, year, "是", "70", s => s.St_SpecialityLog = second);
            AddStudent(null, year, "否", "99", s => s.St_SpecialityLog = second);
            DataSet ds = specialities.GetspeList("St_StudentYear='" + year + "'", "St_SpecialityYear='" + year + "'");
            Assert.Equal(3, ds.Tables[0].Rows.Count);
            // Rows begin with the speciality class name, then name, average, count and share,
            // using the same 85, 2, 66.6% arithmetic as the school list.
            Assert.Equal(new object[] { "工科", "机电", 85, 2, "66.6%" }, Row(ds, "St_SpecialityName", "机电").ItemArray);
            Assert.Equal(new object[] { "工科", "数控", 70, 1, "33.3%" }, Row(ds, "St_SpecialityName", "数控").ItemArray);
            Assert.Equal(new object[] { "工科", "模具", 0, 0, "0%" }, Row(ds, "St_SpecialityName", "模具").ItemArray);
            // speling counts the three enrolled students and returns the count as a double.
            Assert.Equal(3.0, specialities.speling("St_StudentYear='" + year + "'").Tables[0].Rows[0][0]);
        }

        // job 15
        [Fact]
        public void SpecialityClassRecords()
        {
            string year = AddYear("未激活");
            string id = AddSpecialityClass("文科", year);
            Assert.Equal(long.Parse(id) + 1, long.Parse(specialityClasses.CreateId()));
            Assert.True(specialityClasses.Exists(id));
            Assert.Equal("文科", specialityClasses.GetModelByCache(id).St_SpecialityClassName);
            Model.Es_SpecialityClass model = specialityClasses.GetModelList("St_SpecialityClassYear='" + year + "'")[0];
            model.St_SpecialityClassName = "文史";
            specialityClasses.Update(model);
            Assert.Equal("文史", specialityClasses.GetModel(id).St_SpecialityClassName);
            specialityClasses.Delete(id);
            Assert.False(specialityClasses.Exists(id));
        }

        // job 16
        [Fact]
        public void StudentRecords()
        {
            string year = AddYear("未激活");
            string number = students.CreateNum();
            // CreateNum starts with the four-digit current year.
            Assert.Equal(DateTime.Now.ToString("yyyy"), number.Substring(0, 4));
            Model.Es_Student s = AddStudent(null, year, "是", "95", m => { m.St_Student_Temp1 = number; m.St_Brith = "2010-05-06"; });
            // The number was stored in St_Student_Temp1, and the next CreateNum is exactly one
            // more. This shows the generator reads numbers already stored in that field.
            Assert.Equal(int.Parse(number) + 1, int.Parse(students.CreateNum()));
            Assert.Equal(long.Parse(s.St_StudentId) + 1, long.Parse(students.CreateId()));
            // CreateExcelId(7) gives today's yyyyMMdd, eight more digits, and then the argument 7
            // at the end.
            Assert.Matches("^" + DateTime.Now.ToString("yyyyMMdd") + @"\d{8}7$", students.CreateExcelId(7));
            Assert.True(students.Exists(s.St_StudentId));
            Model.Es_Student model = students.GetModel(s.St_StudentId);
            // St_Brith comes back as the same text it was given.
            Assert.Equal(new[] { "学生", "2010-05-06", "95", number }, new[] { model.St_Name, model.St_Brith, model.St_GradeAll, model.St_Student_Temp1 });
            Assert.Equal(new DateTime(2026, 7, 15), students.GetModelByCache(s.St_StudentId).St_Time);
            model.St_Name = "王五";
            students.Update(model);
            Assert.Equal(new[] { "王五" }, students.GetModelList("St_StudentYear='" + year + "'").ConvertAll(m => m.St_Name).ToArray());
            students.Delete(s.St_StudentId);
            Assert.False(students.Exists(s.St_StudentId));
        }

        // job 17: the only test with a '激活' year
        [Fact]
        public void StudentServices()
        {
            string year = AddYear("激活");
            string one = AddClass("一班", year), two = AddClass("二班", year);
            Model.Es_Student a = AddStudent(null, year, "是", "80"), b = AddStudent(null, year, "是", "90");
            string[] exams = { a.St_Exam, b.St_Exam };
            //k past the arrays: the third statement fails and the first two are rolled back
            Assert.Equal("0", students.Services(exams, new[] { one, two }, 3));
            // After the failed call neither student has a class; both read back as empty strings,
            // so no partial assignment remained.
            Assert.Equal(new[] { "", "" }, new[] { students.GetModel(a.St_StudentId).St_Student_Class, students.GetModel(b.St_StudentId).St_Student_Class });
            // With k equal to the array length, each exam gets the class at the same index and the
            // call returns "1".
            Assert.Equal("1", students.Services(exams, new[] { one, two }, 2));
            Assert.Equal(new[] { one, two }, new[] { students.GetModel(a.St_StudentId).St_Student_Class, students.GetModel(b.St_StudentId).St_Student_Class });
        }

        // job 18
        [Fact]
        public void StudentInformationList()
        {
            string year;
            Model.Es_Student[] s = Enrol(out year);
            DataSet ds = students.BaStuList("S.St_StudentYear='" + year + "'");
            // There are three rows for two students: the student with two charges appears once per
            // charge, and the one with none appears once.
            Assert.Equal(3, ds.Tables[0].Rows.Count);
            // Selecting on St_Charge picks the paid student's row for the 3000 charge.
            DataRow row = Row(ds, "St_Charge", "3000");
            Assert.Equal(new object[] { "张三", "四中", "北区", "机电一班", "机电", "工科", "2026年招生", "2026-07-20", "2026-07-15" },
                new[] { row["St_Name"], row["St_SchoolName"], row["St_AreaName"], row["St_ClassName"], row["St_SpecialityName"], row["St_SpecialityClassName"], row["St_YearName"], row["St_ChargeTime1"], row["St_Time1"] });
            // The unpaid student's row has no charge, so its formatted charge time is DBNull.
            Assert.Equal(DBNull.Value, Row(ds, "St_Exam", s[1].St_Exam)["St_ChargeTime1"]);
        }

        // job 19
        [Fact]
        public void StudentPaymentDetail()
        {
            string year;
            Model.Es_Student[] s = Enrol(out year);
            DataSet ds = students.BaStuList1("S.St_StudentYear='" + year + "'");
            // There is one row per student. For the paid student, the charge time shown is that of
            // the earlier 3000 charge.
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            DataRow paid = Row(ds, "St_Exam", s[0].St_Exam);
            Assert.Equal(new object[] { "四中", "机电一班", new DateTime(2026, 7, 20, 9, 30, 0) }, new[] { paid["St_SchoolName"], paid["St_ClassName"], paid["St_ChargeTime"] });
            Assert.Equal(DBNull.Value, Row(ds, "St_Exam", s[1].St_Exam)["St_ChargeTime"]);
        }

        // job 20
        [Fact]
        public void StudentsPaid()
        {
            string year;
            Model.Es_Student[] s = Enrol(out year);
            DataSet ds = students.StuCharge("St_StudentYear='" + year + "'");
            DataRow row = Row(ds, "St_Name", "张三");
            // Only students with a charge appear, and the paid student's two charges collapse into
            // one row.
            Assert.Equal(new object[] { s[0].St_Exam, "机电一班" }, new[] { row["St_ChargeExam"], row["St_ClassName"] });
            Assert.Single(ds.Tables[0].Rows);
        }

        // job 21: St_Brith is a varchar, so convert(...,23) leaves it as written
        [Fact]
        public void StudentChoiceList()
        {
            string year = AddYear("未激活");
            string school = AddSchool("六中", AddArea("西区", year), year);
            string work = AddSpecialityClass("工科", year), trade = AddSpecialityClass("商科", year);
            string first = AddSpeciality("机电", work, year), second = AddSpeciality("会计", trade, year);
            // The first and second choices point to different speciality classes. The
            // second-choice columns speclass and spe must therefore come from their own join and
            // not repeat the first choice.
            AddStudent(school, year, "是", "88", s => { s.St_Speciality = work; s.St_SpecialityLog = first; s.St_Specialitys = trade; s.St_SpecialityLogs = second; s.St_Brith = "2010-5-6"; });
            DataTable table = students.GetstuList("St_StudentYear='" + year + "'").Tables[0];
            Assert.Single(table.Rows);
            DataRow row = table.Rows[0];
            Assert.Equal(new object[] { "工科", "机电", "商科", "会计", "西区", "2010-5-6", "2026-07-15" },
                new[] { row["St_SpecialityClassName"], row["St_SpecialityName"], row["speclass"], row["spe"], row["St_AreaName"], row["St_Brith1"], row["St_Time1"] });
        }

        // job 22
        [Fact]
        public void YearRecords()
        {
            string id = AddYear("未激活");
            Assert.Equal(long.Parse(id) + 1, long.Parse(years.CreateId()));
            Assert.True(years.Exists(id));
            DataRow row = years.GetList("St_YearId='" + id + "'").Tables[0].Rows[0];
            // GetList returns the dates as yyyy-MM-dd text, while GetModelList, GetModel and
            // GetModelByCache return DateTime values.
            Assert.Equal(new object[] { "2026-03-01", "2026-09-01" }, new[] { row["St_YearTimeStart"], row["St_YearTimeEnd"] });
            Assert.Equal(new DateTime(2026, 9, 1), years.GetModelList("St_YearId='" + id + "'")[0].St_YearTimeEnd);
            Model.Es_Year model = years.GetModelByCache(id);
            Assert.Equal(new DateTime(2026, 3, 1), model.St_YearTimeStart);
            model.St_YearStates = "关闭";
            model.St_YearTimeEnd = new DateTime(2026, 10, 8);
            years.Update(model);
            // The updated state and end date are read back; the new end appears as text in the
            // listing.
            Assert.Equal(new[] { "关闭", "2026-10-08" }, new[] { years.GetModel(id).St_YearStates, years.GetList("St_YearId='" + id + "'").Tables[0].Rows[0]["St_YearTimeEnd"] });
            years.Delete(id);
            Assert.False(years.Exists(id));
        }

        // job 23
        [Fact]
        public void YearsDescending()
        {
            // A random name keeps these three years apart from every other year in the database.
            string name = Guid.NewGuid().ToString("N");
            // The sorts are added in the order 2, 3, 1, so a result in insertion or id order would
            // fail the check.
            foreach (string sort in new[] { "2", "3", "1" })
            {
                years.Add(new Model.Es_Year { St_YearId = years.CreateId(), St_YearName = name, St_YearTimeStart = new DateTime(2026, 3, 1), St_YearTimeEnd = new DateTime(2026, 9, 1), St_YearStates = "未激活", St_YearSort = sort });
            }
            DataTable table = years.GetDescList("St_YearName='" + name + "'").Tables[0];
            // GetDescList orders by St_YearSort descending, giving 3, 2, 1.
            Assert.Equal(new object[] { "3", "2", "1" }, new[] { table.Rows[0]["St_YearSort"], table.Rows[1]["St_YearSort"], table.Rows[2]["St_YearSort"] });
            // As in GetList, the start date comes back formatted as text.
            Assert.Equal("2026-03-01", table.Rows[0]["St_YearTimeStart"]);
        }
    }
}
