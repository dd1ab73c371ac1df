/*
 * Exercises the repair-class and repair-detail business classes against a live database. Each test
 * inserts its own rows with fresh ids and reads them back through the several query methods; the
 * record tests then update and delete them again. The helpers return the ids they create, so a
 * test can link a detail to a class and to an Os_Structure department. Every query is then
 * filtered on those ids, or on a random tag, so rows left by other tests don't change the counts.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using BLL = ZendaVio.SRMP_PPM.BLL;
using Model = ZendaVio.SRMP_PPM.Model;
using Os = ZendaVio.SRMP_BLL;

namespace SRMP.Tests
{
    /// <summary>
    /// xUnit never runs two tests of the same collection at the same time, so these tests and the
    /// other "Database" tests don't write to the shared database in parallel.
    /// </summary>
    [Collection("Database")]
    public class PPMTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so each test gets its own pair
        /// of BLL objects.
        /// </summary>
        readonly BLL.PPM_repairclass classes = new BLL.PPM_repairclass();
        readonly BLL.PPM_repairdetail details = new BLL.PPM_repairdetail();

        /// <summary>the BLL has no CreateId: a short unique id, as the caller makes one</summary>
        static string NewId()
        {
            // "R" plus the first 15 hex digits of a new GUID gives a 16-character id.
            return "R" + Guid.NewGuid().ToString("N").Substring(0, 15);
        }

        string AddClass(string name)
        {
            string id = NewId();
            // Only the id and the name are set; the returned id lets callers find and delete the
            // row.
            classes.Add(new Model.PPM_repairclass { tb_repairclassId = id, tb_repairclass = name });
            return id;
        }

        string AddDetail(string department, string time, string classId, string content)
        {
            string id = NewId();
            // All columns except time, department, content and class id get fixed values.
            // tb_repairclass holds fixed text whatever class the id points to. Remark and reverse
            // are left unset, and RepairDetailRecords expects them back as empty strings.
            details.Add(new Model.PPM_repairdetail { tb_repairdetailId = id, tb_repairtime = time, tb_repairdepartment = department, tb_repairclass = "水电", tb_address = "教学楼301", tb_grade = "紧急", tb_repaircontent = content, tb_repairreason = "老化", tb_repaircompensation = "0", tb_repairpersonNo = "T001", tb_repaircontact = "13800000000", tb_repairresolvestate = "否", tb_repairreversestate = "否", tb_repairclassId = classId });
            return id;
        }

        /// <summary>a department in Os_Structure, through its own BLL</summary>
        static string AddDepartment(string name)
        {
            Os.BLL.Os_Structure structures = new Os.BLL.Os_Structure();
            // The department number comes from the structure BLL's own CreateId, not from NewId.
            string id = structures.CreateId();
            // Only the listed fields are set; the returned StructureNo is what detail rows store
            // as their department.
            structures.Add(new Os.Model.Os_Structure { StructureNo = id, StructureName = name, Established = new DateTime(2020, 9, 1), History = "否" });
            return id;
        }

        // job 82
        [Fact]
        public void RepairClassRecords()
        {
            string id = AddClass("水电");
            Assert.True(classes.Exists(id));
            Assert.Equal("水电", classes.GetModel(id).tb_repairclass);
            classes.Update(new Model.PPM_repairclass { tb_repairclassId = id, tb_repairclass = "门窗" });
            // The cached read must already show the name written by Update.
            Assert.Equal("门窗", classes.GetModelByCache(id).tb_repairclass);
            // GetModelList takes a raw SQL where clause, so the id is quoted into it, and exactly
            // one model is expected.
            Assert.Equal(new[] { "门窗" }, classes.GetModelList("tb_repairclassId='" + id + "'").Select(c => c.tb_repairclass));
            // GetAllList returns every row, so DataTable.Select narrows it to this id in memory.
            Assert.Single(classes.GetAllList().Tables[0].Select("tb_repairclassId='" + id + "'"));
            classes.Delete(id);
            Assert.False(classes.Exists(id));
            // After Delete, GetModel gives null rather than throwing.
            Assert.Null(classes.GetModel(id));
        }

        // job 83: the first Top rows in the order given
        [Fact]
        public void RepairClassTop()
        {
            // A random six-character prefix keeps the LIKE filter to the three rows this test
            // adds.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
            AddClass(tag + "B");
            AddClass(tag + "C");
            AddClass(tag + "A");
            // Top 2 with the name descending: of the names ending B, C and A, the rows ending C
            // and B come back in that order.
            DataTable t = classes.GetList(2, "tb_repairclass like '" + tag + "%'", "tb_repairclass desc").Tables[0];
            Assert.Equal(new object[] { tag + "C", tag + "B" }, t.Rows.Cast<DataRow>().Select(r => r["tb_repairclass"]));
            // A Top of 0 returns all three matches, not none.
            Assert.Equal(3, classes.GetList(0, "tb_repairclass like '" + tag + "%'", "tb_repairclass").Tables[0].Rows.Count);
        }

        // job 84
        [Fact]
        public void RepairDetailRecords()
        {
            string cls = AddClass("水电");
            string id = AddDetail("D1", "2026-03-01", cls, "灯管损坏");
            Assert.True(details.Exists(id));
            Model.PPM_repairdetail m = details.GetModel(id);
            // The 15 values are read back in column order; remark and reverse were never set and
            // come back as "", not null.
            Assert.Equal(new[] { "2026-03-01", "D1", "水电", "教学楼301", "紧急", "灯管损坏", "老化", "0", "T001", "13800000000", "", "", "否", "否", cls },
                new[] { m.tb_repairtime, m.tb_repairdepartment, m.tb_repairclass, m.tb_address, m.tb_grade, m.tb_repaircontent, m.tb_repairreason, m.tb_repaircompensation, m.tb_repairpersonNo, m.tb_repaircontact, m.tb_repairremark, m.tb_repairreverse, m.tb_repairreversestate, m.tb_repairresolvestate, m.tb_repairclassId });
            m.tb_repairresolvestate = "是";
            m.tb_repairreverse = "已更换";
            // Update writes the whole model, so every field read back by GetModel keeps its value.
            details.Update(m);
            Assert.Equal("已更换", details.GetModelByCache(id).tb_repairreverse);
            Assert.Equal(new[] { "是" }, details.GetModelList("tb_repairdetailId='" + id + "'").Select(d => d.tb_repairresolvestate));
            Assert.Single(details.GetAllList().Tables[0].Select("tb_repairdetailId='" + id + "'"));
            details.Delete(id);
            Assert.False(details.Exists(id));
        }

        // jobs 85, 86
        [Fact]
        public void RepairDetailLists()
        {
            // Here the detail's department is a real Os_Structure number, so the joined query can
            // find its name.
            string dept = AddDepartment("总务处"), cls = AddClass("水电");
            string first = AddDetail(dept, "2026-03-01", cls, "灯管损坏");
            string second = AddDetail(dept, "2026-03-05", cls, "水管漏水");
            string third = AddDetail(dept, "2026-03-03", cls, "插座松动");
            // GetList1 joins each detail to its department, adding StructureName and StructureNo
            // beside the detail's own columns; the department column and StructureNo hold the same
            // number.
            Assert.Equal(new[] { new object[] { "2026-03-01", dept, "总务处", dept, "灯管损坏" } },
                details.GetList1("tb_repairdetailId='" + first + "'").Tables[0].Rows.Cast<DataRow>().Select(r => new[] { r["tb_repairtime"], r["tb_repairdepartment"], r["StructureName"], r["StructureNo"], r["tb_repaircontent"] }));
            // With Top 2 and the repair time descending, the latest two of the three rows come
            // back, second before third, and first is left out.
            Assert.Equal(new object[] { second, third },
                details.GetList(2, "tb_repairdepartment='" + dept + "'", "tb_repairtime desc").Tables[0].Rows.Cast<DataRow>().Select(r => r["tb_repairdetailId"]));
        }
    }
}
