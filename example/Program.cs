// The library's example: a caller's part only. ConnectionString and ModelCache
// come from App.config; everything else goes through the enrolment BLL.
using System;
using System.Data;
using BLL = ZendaVio.SRMP.EnrolStudents.BLL;
using Model = ZendaVio.SRMP.EnrolStudents.Model;

namespace SRMP.Example
{
    public static class Program
    {
        public static void Main()
        {
            // The id each Add receives is taken first from that object's CreateId. Later rows
            // point to earlier ones by these ids: an area to its year, a school to its area and
            // year, a student to its school and year.
            BLL.Es_Year years = new BLL.Es_Year();
            BLL.Es_Area areas = new BLL.Es_Area();
            BLL.Es_Shool schools = new BLL.Es_Shool();
            BLL.Es_Student students = new BLL.Es_Student();

            //招生年度
            string year = years.CreateId();
            // St_YearName is the current year number followed by 年招生, and the enrolment window
            // runs six months from today.
            years.Add(new Model.Es_Year { St_YearId = year, St_YearName = DateTime.Now.Year + "年招生", St_YearTimeStart = DateTime.Today, St_YearTimeEnd = DateTime.Today.AddMonths(6), St_YearStates = "激活", St_YearSort = "1" });

            //两个地区,各一所学校,几名学生
            string[][] data = {
                new[] { "东城区", "第一中学", "张三:是:85", "李四:是:78", "王五:否:90" },
                new[] { "西城区", "第二中学", "赵六:是:92", "钱七:否:66" } };
            foreach (string[] d in data)
            {
                string area = areas.CreateId();
                areas.Add(new Model.Es_Area { St_AreaId = area, St_AreaName = d[0], St_AreaYear = year });
                string school = schools.CreateId();
                schools.Add(new Model.Es_Shool { St_SchoolId = school, St_SchoolName = d[1], St_SchoolPopedom = area, St_SchoolYear = year });
                // From index 2 on, each entry is name:state:grade, split on ':' into s[0], s[1]
                // and s[2]. An entry with fewer than three parts would throw at s[2].
                for (int i = 2; i < d.Length; i++)
                {
                    string[] s = d[i].Split(':');
                    string id = students.CreateId();
                    // The student's St_Exam reuses the same id as St_StudentId.
                    students.Add(new Model.Es_Student { St_StudentId = id, St_Exam = id, St_Name = s[0], St_State = s[1], St_GradeAll = s[2], St_School = school, St_StudentYear = year, St_Time = DateTime.Now });
                }
            }

            Console.WriteLine("招生年度 " + year + " 的学生:");
            // The filter is a where clause built by concatenation, with the year id placed inside
            // single quotes.
            foreach (Model.Es_Student s in students.GetModelList("St_StudentYear='" + year + "'"))
            {
                Console.WriteLine("  " + s.St_StudentId + "  " + s.St_Name + "  报名:" + s.St_State + "  成绩:" + s.St_GradeAll);
            }

            Console.WriteLine("各地区报名统计(St_State 为 是 的学生):");
            // The first argument filters students and the second filters areas. Only the first
            // table of the returned DataSet is printed, each row's values joined by two spaces.
            DataTable table = areas.BaAreaList("St_StudentYear='" + year + "'", "St_AreaYear='" + year + "'").Tables[0];
            foreach (DataRow row in table.Rows)
            {
                Console.WriteLine("  " + string.Join("  ", row.ItemArray));
            }
            // The first cell of the first table is printed as the total. A result table with no
            // rows would throw at Rows[0].
            Console.WriteLine("报名总人数: " + areas.Arealing("St_StudentYear='" + year + "'").Tables[0].Rows[0][0]);
        }
    }
}
