using System;
using System.Collections.Generic;
using System.Data;
using Xunit;
using BLL = ZendaVio.SRMP.EnrolStudents.BLL;
using Model = ZendaVio.SRMP.EnrolStudents.Model;

namespace SRMP.Tests
{
    [Collection("Database")]
    public class EnrolStudentsTests
    {
        readonly BLL.Es_Area areas = new BLL.Es_Area();
        readonly BLL.Es_Year years = new BLL.Es_Year();
        readonly BLL.Es_Shool schools = new BLL.Es_Shool();
        readonly BLL.Es_Student students = new BLL.Es_Student();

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

        Model.Es_Student AddStudent(string school, string year, string state, string grade)
        {
            Model.Es_Student s = new Model.Es_Student { St_StudentId = students.CreateId(), St_Exam = Guid.NewGuid().ToString("N").Substring(0, 12), St_Name = "学生", St_School = school, St_StudentYear = year, St_State = state, St_GradeAll = grade, St_Time = new DateTime(2026, 7, 15) };
            students.Add(s);
            return s;
        }

        [Fact]
        public void AreaRecords()
        {
            string first = areas.CreateId();
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), first.Substring(0, 8));
            areas.Add(new Model.Es_Area { St_AreaId = first, St_AreaName = "东城区", St_AreaRemark = "城区" });
            string second = areas.CreateId();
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
            Assert.Null(areas.GetModel(second));
        }

        [Fact]
        public void AreaStatistics()
        {
            string year = AddYear("未激活");
            string east = AddSchool("一中", AddArea("东区", year), year);
            string west = AddSchool("二中", AddArea("西区", year), year);
            AddStudent(east, year, "是", "80");
            AddStudent(east, year, "是", "91");
            AddStudent(west, year, "是", "70");
            AddStudent(west, year, "否", "99");

            DataTable table = areas.BaAreaList("St_StudentYear='" + year + "'", "St_AreaYear='" + year + "'").Tables[0];
            DataRow[] rows = table.Select("", "St_AreaName");
            Assert.Equal(2, rows.Length);
            Assert.Equal(new object[] { "东区", 2, 85, "66.6%" }, rows[0].ItemArray);
            Assert.Equal(new object[] { "西区", 1, 70, "33.3%" }, rows[1].ItemArray);
            Assert.Equal(3.0, areas.Arealing("St_StudentYear='" + year + "'").Tables[0].Rows[0][0]);
        }
    }
}
