/*
 * Checks the prize business classes against a live database, together with the user and structure
 * classes they join to. Those prize classes cover card types, prize types, monthly prize batches,
 * department shares of a batch, single prizes and prize cards. Helpers add one row each and return
 * its id. AddBatchWithShares chains them into a batch split into two department shares and three
 * teacher prizes, with money that adds up at every level. Tests read that data back through the
 * record methods and the joined report queries, turning each DataSet into sorted object arrays
 * with Rows, and filter on the fresh ids so other rows don't change the result.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using BLL = ZendaVio.SRMP_BLL.BLL;
using Model = ZendaVio.SRMP_BLL.Model;

namespace SRMP.Tests
{
    /// <summary>
    /// Shares the "Database" collection with the repair tests, so xUnit runs them one at a time
    /// rather than in parallel.
    /// </summary>
    [Collection("Database")]
    public class PeTests
    {
        /// <summary>
        /// A new PeTests is built for every test, so each test gets its own BLL objects.
        /// </summary>
        readonly BLL.Pe_CardType cardTypes = new BLL.Pe_CardType();
        readonly BLL.Pe_PrizeType prizeTypes = new BLL.Pe_PrizeType();
        readonly BLL.Pe_AllPrizeExtend batches = new BLL.Pe_AllPrizeExtend();
        readonly BLL.Pe_DepartmentPeizeExtend shares = new BLL.Pe_DepartmentPeizeExtend();
        readonly BLL.Pe_PopPrize prizes = new BLL.Pe_PopPrize();
        readonly BLL.Pe_PrizeCard cards = new BLL.Pe_PrizeCard();
        /// <summary>
        /// The user, structure and membership classes supply the teachers and departments that the
        /// prize queries join to.
        /// </summary>
        readonly BLL.Os_User users = new BLL.Os_User();
        readonly BLL.Os_OrganizationalStructure orgs = new BLL.Os_OrganizationalStructure();
        readonly BLL.Os_Structure structures = new BLL.Os_Structure();
        readonly BLL.Os_StructureTeacher members = new BLL.Os_StructureTeacher();

        /// <summary>a user; returns the login the prize tables keep as teacher id</summary>
        string AddUser(string name)
        {
            // The login is "T" plus nine hex digits of a GUID, 10 characters long. The prize and
            // card rows store this login, not Eo_UserId.
            string log = "T" + Guid.NewGuid().ToString("N").Substring(0, 9);
            users.Add(new Model.Os_User { Eo_UserId = users.CreateId(), Eo_UserLog = log, Eo_UserName = name, Eo_UserState = "在职", Eo_UserWeave = "在编" });
            return log;
        }

        /// <summary>a structure of a new type (Administrator '是' or '否'), History as given</summary>
        string AddDepartment(string name, string administrator = "是", string history = "否")
        {
            // Each department gets its own organizational type, so its Administrator flag can be
            // set without touching other departments.
            string org = orgs.CreateId();
            orgs.Add(new Model.Os_OrganizationalStructure { OrganizationalStructureNo = org, OrganizationalStructureName = "系部", Administrator = administrator });
            string id = structures.CreateId();
            // GetBuildRecord leaves out a structure with History '是', as AllPrizeExtendBuildRecord
            // checks with a department that differs from a listed one only in that flag.
            structures.Add(new Model.Os_Structure { StructureNo = id, OrganizationalStructureNo = org, StructureName = name, Established = new DateTime(2020, 9, 1), History = history });
            return id;
        }

        /// <summary>
        /// Adds a membership of a teacher login in a structure; with History '是' the reports in
        /// these tests give that teacher no department.
        /// </summary>
        void Assign(string department, string teacher, string history = "否")
        {
            members.Add(new Model.Os_StructureTeacher { StructureTeacherId = members.CreateId(), StructureNo = department, TeachersNo = teacher, Position = "教师", AddTime = new DateTime(2021, 9, 1), History = history });
        }

        string AddCardType(string name)
        {
            string id = cardTypes.CreateId();
            cardTypes.Add(new Model.Pe_CardType { TypeNo = id, TypeName = name });
            return id;
        }

        string AddPrizeType(string name)
        {
            string id = prizeTypes.CreateId();
            prizeTypes.Add(new Model.Pe_PrizeType { PrizeNo = id, PrizeName = name });
            return id;
        }

        string AddBatch(string cardType, string prizeType, string month, decimal money)
        {
            string id = batches.CreateId();
            // AccountTime is the month with day 25 appended. AuditingState is always '已审核', the
            // value the GetResult test filters on.
            batches.Add(new Model.Pe_AllPrizeExtend { PrizeExtendId = id, ExtendMonth = month, AccountTime = month + "-25", PrizeTypeId = prizeType, CardTypeId = cardType, AllMoney = money, Weave = "在编", AuditingState = "已审核", Remarks = "月奖" });
            return id;
        }

        string AddShare(string batch, string department, decimal money)
        {
            string id = shares.CreateId();
            // Every share is stored with AuditingState '通过' and the same AuditingTime, which the
            // detail tests read back.
            shares.Add(new Model.Pe_DepartmentPeizeExtend { DepartmentExtendId = id, DepartmentId = department, PrizeExtendId = batch, AllMoney = money, AuditingState = "通过", AuditingTime = "2026-03-20" });
            return id;
        }

        string AddPrize(string teacher, string share, string batch, decimal money)
        {
            string id = prizes.CreateId();
            // BoonDepartmentId stores the share id, not the department number; SpecialPeople is
            // always '否' from this helper.
            prizes.Add(new Model.Pe_PopPrize { PrizeId = id, TeacherId = teacher, BoonDepartmentId = share, PrizeExtendId = batch, Money = money, SpecialPeople = "否" });
            return id;
        }

        string AddCard(string teacher, string cardType, string cardNo, string state = "是")
        {
            string id = cards.CreateId();
            // State defaults to '是'. ExportResult lists only cards in that state, so passing '否'
            // keeps a teacher out of the export.
            cards.Add(new Model.Pe_PrizeCard { Id = id, TeachersNo = teacher, CardNo = cardNo, TypeNo = cardType, State = state, Remarks = "工资卡" });
            return id;
        }

        static string Next(string id)
        {
            // Keeps the first eight characters and adds one to the number after them, padded to
            // four digits: a tail of 0041 becomes 0042. This is the same step between consecutive
            // CreateId results that CardTypeRecords checks. A tail of 9999 would become five
            // digits.
            return id.Substring(0, 8) + (int.Parse(id.Substring(8)) + 1).ToString("0000");
        }

        static object[][] Rows(DataSet ds, string sort, params string[] columns)
        {
            // Select with an empty filter only sorts the rows in memory. Each row becomes an array
            // of the named columns with DBNull turned into null, so the expected arrays can hold
            // null and compare element by element.
            return ds.Tables[0].Select("", sort).Select(r => columns.Select(c => r[c] is DBNull ? null : r[c]).ToArray()).ToArray();
        }

        /// <summary>a batch of 1000.5 with two departments; teachers 1 and 2 in the first, 3 only formerly (History '是') in the second</summary>
        class Batch
        {
            /// <summary>
            /// T1 to T3 hold user logins, Math and Art structure numbers, MathShare and ArtShare
            /// the share ids, and Id the batch they all belong to.
            /// </summary>
            public string Card, Prize, Id, Math, Art, MathShare, ArtShare, T1, T2, T3;
        }

        /// <summary>
        /// Each call makes fresh types, departments and users, so the tests that use it see only
        /// their own rows unless a query is unfiltered.
        /// </summary>
        Batch AddBatchWithShares()
        {
            Batch b = new Batch();
            b.Card = AddCardType("工资卡");
            b.Prize = AddPrizeType("课时奖");
            // All amounts are halves or quarters, which binary floating point holds exactly, so
            // the float money columns can equal the double literals in the tests.
            b.Id = AddBatch(b.Card, b.Prize, "2026-03", 1000.5m);
            b.Math = AddDepartment("数学系");
            b.Art = AddDepartment("艺术系");
            b.MathShare = AddShare(b.Id, b.Math, 600.25m);
            b.ArtShare = AddShare(b.Id, b.Art, 400.25m);
            b.T1 = AddUser("张三");
            b.T2 = AddUser("李四");
            b.T3 = AddUser("王五");
            Assign(b.Math, b.T1);
            Assign(b.Math, b.T2);
            // T3's only membership has History '是', so the queries joining current members give T3
            // no department.
            Assign(b.Art, b.T3, "是");
            // The money adds up at every level: 300.5 + 299.75 = 600.25 is the math share, 400.25
            // is the art share, and 600.25 + 400.25 = 1000.5 is the batch total.
            AddPrize(b.T1, b.MathShare, b.Id, 300.5m);
            AddPrize(b.T2, b.MathShare, b.Id, 299.75m);
            AddPrize(b.T3, b.ArtShare, b.Id, 400.25m);
            return b;
        }

        // job 57
        [Fact]
        public void CardTypeRecords()
        {
            string first = AddCardType("工资卡");
            string second = cardTypes.CreateId();
            // After an Add, CreateId hands out the next number: the part after the eighth
            // character is one above the stored id's.
            Assert.Equal(int.Parse(first.Substring(8)) + 1, int.Parse(second.Substring(8)));
            cardTypes.Add(new Model.Pe_CardType { TypeNo = second, TypeName = "饭卡", Remarks = "食堂" });
            Assert.True(cardTypes.Exists(second));
            Assert.Equal("饭卡", cardTypes.GetModel(second).TypeName);
            Assert.Equal("食堂", cardTypes.GetModelByCache(second).Remarks);
            // The where text can carry its own order by, so the two names come back in id order.
            Assert.Equal(new[] { "工资卡", "饭卡" }, cardTypes.GetModelList("TypeNo in ('" + first + "','" + second + "') order by TypeNo").Select(m => m.TypeName));
            cardTypes.Update(new Model.Pe_CardType { TypeNo = second, TypeName = "餐卡" });
            Assert.Equal("餐卡", cardTypes.GetModel(second).TypeName);
            // GetAllList has no filter, so the two rows of this test are picked out in memory.
            Assert.Equal(2, cardTypes.GetAllList().Tables[0].Select("TypeNo in ('" + first + "','" + second + "')").Length);
            cardTypes.Delete(second);
            Assert.False(cardTypes.Exists(second));
            Assert.Null(cardTypes.GetModel(second));
        }

        // job 58
        [Fact]
        public void PrizeTypeRecords()
        {
            string id = AddPrizeType("课时奖");
            // Prize type ids are 12 characters: eight before the numeric tail that Next raises.
            Assert.Equal(12, id.Length);
            Assert.True(prizeTypes.Exists(id));
            prizeTypes.Update(new Model.Pe_PrizeType { PrizeNo = id, PrizeName = "绩效奖", Remakes = "按月" });
            // Remakes is the model's own spelling of the remarks field and round-trips through
            // Update.
            Assert.Equal("按月", prizeTypes.GetModel(id).Remakes);
            Assert.Equal("绩效奖", prizeTypes.GetModelByCache(id).PrizeName);
            Assert.Equal(new[] { "绩效奖" }, prizeTypes.GetModelList("PrizeNo='" + id + "'").Select(m => m.PrizeName));
            Assert.Single(prizeTypes.GetAllList().Tables[0].Select("PrizeNo='" + id + "'"));
            prizeTypes.Delete(id);
            Assert.False(prizeTypes.Exists(id));
        }

        // job 59: AllMoney is float and comes back through decimal.Parse
        [Fact]
        public void AllPrizeExtendRecords()
        {
            string card = AddCardType("工资卡"), prize = AddPrizeType("课时奖");
            string id = AddBatch(card, prize, "2026-03", 1234.56m);
            Assert.True(batches.Exists(id));
            Model.Pe_AllPrizeExtend m = batches.GetModel(id);
            // The model values are decimals, so AllMoney is compared as 1234.56m, not as a double.
            Assert.Equal(new object[] { "2026-03", "2026-03-25", prize, card, 1234.56m, "在编", "已审核", "月奖" }, new object[] { m.ExtendMonth, m.AccountTime, m.PrizeTypeId, m.CardTypeId, m.AllMoney, m.Weave, m.AuditingState, m.Remarks });
            // 0.1 has no exact binary form, yet reading it back through GetModelList must still
            // give 0.1m.
            m.AllMoney = 0.1m;
            m.DepartmentCheck = "是";
            batches.Update(m);
            Assert.Equal(0.1m, batches.GetModelList("PrizeExtendId='" + id + "'").Single().AllMoney);
            Assert.Equal("是", batches.GetModelByCache(id).DepartmentCheck);
            Assert.Single(batches.GetAllList().Tables[0].Select("PrizeExtendId='" + id + "'"));
            batches.Delete(id);
            Assert.Null(batches.GetModel(id));
        }

        // jobs 60, 61
        [Fact]
        public void AllPrizeExtendListAndResult()
        {
            Batch b = AddBatchWithShares();
            // GetList1 joins the batch to the names of its card type and prize type. AllMoney
            // comes back as the raw float column, so it is compared as the double 1000.5.
            Assert.Equal(new[] { new object[] { b.Id, "2026-03", 1000.5, "月奖", "已审核", "工资卡", "课时奖", b.Prize } },
                Rows(batches.GetList1("PrizeExtendId='" + b.Id + "'"), "", "PrizeExtendId", "ExtendMonth", "AllMoney", "Remarks", "AuditingState", "TypeName", "PrizeName", "PrizeNo"));
            // GetResult adds both the ids and the names of the prize type and card type to the
            // batch's own columns.
            Assert.Equal(new[] { new object[] { b.Id, b.Prize, "课时奖", b.Card, "工资卡", 1000.5, "2026-03", "2026-03-25", "在编", "已审核", "月奖" } },
                Rows(batches.GetResult("T1.PrizeExtendId='" + b.Id + "'", ""), "", "PrizeExtendId", "PrizeTypeId", "PrizeName", "CardTypeId", "TypeName", "AllMoney", "ExtendMonth", "AccountTime", "Weave", "AuditingState", "Remarks"));
            // both filters
            Assert.Equal(new[] { new object[] { b.Id } }, Rows(batches.GetResult("T1.PrizeExtendId='" + b.Id + "'", "T1.AuditingState='已审核'"), "", "PrizeExtendId"));
            // The second filter narrows the first: the batch is '已审核', so asking for '通过' returns
            // no rows.
            Assert.Empty(batches.GetResult("T1.PrizeExtendId='" + b.Id + "'", "T1.AuditingState='通过'").Tables[0].Rows);
        }

        // job 62
        [Fact]
        public void AllPrizeExtendBuildRecord()
        {
            // The three departments differ by one flag each. math is current with Administrator
            // '是', old has History '是', and office has Administrator '否'.
            string math = AddDepartment("数学系"), old = AddDepartment("旧系", "是", "是"), office = AddDepartment("教务处", "否");
            // GetBuildRecord takes no filter, so its result is searched for these ids only.
            DataTable t = batches.GetBuildRecord().Tables[0];
            Assert.Equal("数学系", t.Select("StructureNo='" + math + "'").Single()["StructureName"]);
            // Neither the former department nor the one with Administrator '否' is listed.
            Assert.Empty(t.Select("StructureNo in ('" + old + "','" + office + "')"));
        }

        // jobs 63, 64, 65
        [Fact]
        public void AllPrizeExtendDetails()
        {
            Batch b = AddBatchWithShares();
            // GetDetail gives one row per share with the department name; sorted by money, math's
            // 600.25 comes before art's 400.25.
            Assert.Equal(new[] { new object[] { b.MathShare, b.Math, "数学系", 600.25, "通过", "2026-03-20" }, new object[] { b.ArtShare, b.Art, "艺术系", 400.25, "通过", "2026-03-20" } },
                Rows(batches.GetDetail("T1.PrizeExtendId='" + b.Id + "'"), "AllMoney desc", "DepartmentExtendId", "DepartmentId", "StructureName", "AllMoney", "AuditingState", "AuditingTime"));
            // Only T1 and T2 come back, each with the math department; T3 has a prize in the batch
            // but only a historical membership.
            Assert.Equal(new[] { new object[] { b.T1, 300.5, "张三", b.Math, "数学系" }, new object[] { b.T2, 299.75, "李四", b.Math, "数学系" } },
                Rows(batches.GetD_Detail("T1.PrizeExtendId='" + b.Id + "'", ""), "Money desc", "TeacherId", "Money", "Eo_UserName", "StructureNo", "StructureName"));
            // both filters, the second beginning with " and "; both blank: every current member of an Administrator '是' department
            Assert.Equal(new[] { new object[] { b.T2 } }, Rows(batches.GetD_Detail("T1.PrizeExtendId='" + b.Id + "'", " and T1.TeacherId='" + b.T2 + "'"), "", "TeacherId"));
            // With no filters the result spans the whole database, so it is cut down to this
            // test's teachers; T3 still doesn't appear.
            Assert.Equal(new[] { new object[] { b.T1 }, new object[] { b.T2 } }, Rows(batches.GetD_Detail("", ""), "Money desc", "TeacherId").Where(r => new[] { b.T1, b.T2, b.T3 }.Contains(r[0])).ToArray());
            // The math share holds two prizes, for T1 and T2, so the batch id comes back once for
            // each.
            Assert.Equal(new[] { new object[] { b.Id }, new object[] { b.Id } }, Rows(batches.GetPrizeExtendId("T1.DepartmentExtendId='" + b.MathShare + "'"), "", "PrizeExtendId"));
        }

        // job 66: cards with State '是' of the batch's card type, the teachers' money and department
        [Fact]
        public void AllPrizeExtendExport()
        {
            Batch b = AddBatchWithShares();
            AddCard(b.T1, b.Card, "6222001");
            // T2's card has State '否', so T2 is missing from the export.
            AddCard(b.T2, b.Card, "6222002", "否");
            AddCard(b.T3, b.Card, "6222003");
            // Rows are sorted by card number. Money is each teacher's prize in the batch, and T3's
            // DepartmentName is null because T3 is only a former member.
            Assert.Equal(new[] { new object[] { b.T1, "张三", "6222001", 300.5, "数学系", "在职", "在编" }, new object[] { b.T3, "王五", "6222003", 400.25, null, "在职", "在编" } },
                Rows(batches.ExportResult(b.Id), "CardNo", "TeachersNo", "Eo_UserName", "CardNo", "Money", "DepartmentName", "Eo_UserState", "Eo_UserWeave"));
        }

        // job 67
        [Fact]
        public void DepartmentPeizeExtendRecords()
        {
            Batch b = AddBatchWithShares();
            // The share model holds AllMoney as a decimal, so 600.25m is compared rather than a
            // double.
            Model.Pe_DepartmentPeizeExtend m = shares.GetModel(b.MathShare);
            Assert.Equal(new object[] { b.Math, b.Id, 600.25m, "通过", "2026-03-20" }, new object[] { m.DepartmentId, m.PrizeExtendId, m.AllMoney, m.AuditingState, m.AuditingTime });
            m.AllMoney = 650.75m;
            m.Remarks = "追加";
            shares.Update(m);
            Assert.Equal(650.75m, shares.GetModelByCache(b.MathShare).AllMoney);
            // The order by inside the where text puts the updated 650.75 above 400.25.
            Assert.Equal(new[] { 650.75m, 400.25m }, shares.GetModelList("PrizeExtendId='" + b.Id + "' order by AllMoney desc").Select(s => s.AllMoney.Value));
            Assert.Equal(2, shares.GetAllList().Tables[0].Select("PrizeExtendId='" + b.Id + "'").Length);
            Assert.True(shares.Exists(b.ArtShare));
            shares.Delete(b.ArtShare);
            Assert.False(shares.Exists(b.ArtShare));
        }

        // jobs 68, 69, 70
        [Fact]
        public void DepartmentPeizeExtendReports()
        {
            Batch b = AddBatchWithShares();
            // Limited to the math share, GetResult adds the card type and prize type names, the
            // batch month, the account time and Weave to the share's own columns.
            Assert.Equal(new[] { new object[] { b.MathShare, b.Math, 600.25, "工资卡", "课时奖", "2026-03", "2026-03-25", "在编" } },
                Rows(shares.GetResult("T1.PrizeExtendId='" + b.Id + "'", " and T1.DepartmentId='" + b.Math + "'"), "", "DepartmentExtendId", "DepartmentId", "AllMoney", "TypeName", "PrizeName", "ExtendMonth", "AccountTime", "Weave"));
            // GetDetail lists the prizes in a share: the two math prizes, 300.5 and 299.75, with
            // the teachers' names.
            Assert.Equal(new[] { new object[] { b.MathShare, 300.5, b.T1, "张三" }, new object[] { b.MathShare, 299.75, b.T2, "李四" } },
                Rows(shares.GetDetail("T1.DepartmentExtendId='" + b.MathShare + "'", ""), "Money desc", "DepartmentExtendId", "Money", "TeacherId", "Eo_UserName"));
            // The share is filtered through the alias Tdp; the art share holds only T3's 400.25
            // prize.
            Assert.Equal(new[] { new object[] { b.T3, 400.25 } }, Rows(shares.ExportResult("Tdp.DepartmentExtendId='" + b.ArtShare + "'"), "", "TeacherId", "Money"));
        }

        // job 71: Money is float and comes back through decimal.Parse
        [Fact]
        public void PopPrizeRecords()
        {
            Batch b = AddBatchWithShares();
            // This adds a second prize for T3 in the art share, so the share now holds two prizes.
            string id = AddPrize(b.T3, b.ArtShare, b.Id, 12.34m);
            Model.Pe_PopPrize m = prizes.GetModel(id);
            Assert.Equal(new object[] { b.T3, b.ArtShare, b.Id, 12.34m, "否" }, new object[] { m.TeacherId, m.BoonDepartmentId, m.PrizeExtendId, m.Money, m.SpecialPeople });
            m.Money = 56.78m;
            m.Remarks = "补发";
            prizes.Update(m);
            Assert.Equal("补发", prizes.GetModelByCache(id).Remarks);
            // After Update the new prize is 56.78 and sorts below T3's first prize of 400.25.
            Assert.Equal(new[] { 400.25m, 56.78m }, prizes.GetModelList("BoonDepartmentId='" + b.ArtShare + "' order by Money desc").Select(p => p.Money.Value));
            // The three prizes from AddBatchWithShares plus this one make four in the batch.
            Assert.Equal(4, prizes.GetAllList().Tables[0].Select("PrizeExtendId='" + b.Id + "'").Length);
            prizes.Delete(id);
            Assert.False(prizes.Exists(id));
        }

        // jobs 72, 74, 75
        [Fact]
        public void PopPrizeLists()
        {
            Batch b = AddBatchWithShares();
            // Rows are sorted by user name, and T3's StructureName is null because the only
            // membership is historical.
            Assert.Equal(new[] { new object[] { b.Id, b.T1, "张三", "数学系", 300.5 }, new object[] { b.Id, b.T2, "李四", "数学系", 299.75 }, new object[] { b.Id, b.T3, "王五", null, 400.25 } },
                Rows(prizes.GetList1("Pe_PopPrize.PrizeExtendId='" + b.Id + "'"), "Eo_UserName", "PrizeExtendId", "TeacherId", "Eo_UserName", "StructureName", "Money"));
            // Filtered on T1, GetPrizeRuselt gives T1's one prize with the batch's prize type,
            // month and card type.
            Assert.Equal(new[] { new object[] { b.Prize, "2026-03", 300.5, "课时奖", b.Card } },
                Rows(prizes.GetPrizeRuselt("T2.TeacherId='" + b.T1 + "'"), "", "PrizeTypeId", "ExtendMonth", "Money", "PrizeName", "CardTypeId"));
            // GetResult lists the art share's prizes with the teachers' names; its second filter
            // is left blank.
            Assert.Equal(new[] { new object[] { b.T3, "王五", b.ArtShare, b.Id, 400.25, "否" } },
                Rows(prizes.GetResult("T1.BoonDepartmentId='" + b.ArtShare + "'", ""), "", "TeacherId", "Eo_UserName", "BoonDepartmentId", "PrizeExtendId", "Money", "SpecialPeople"));
        }

        // job 73: money summed per month and teacher over batches
        [Fact]
        public void PopPrizeMonthlyReport()
        {
            Batch b = AddBatchWithShares();
            // Two more batches are added: one in the same month as b.Id and one in the month
            // after.
            string march = AddBatch(b.Card, b.Prize, "2026-03", 100m), april = AddBatch(b.Card, b.Prize, "2026-04", 50m);
            AddPrize(b.T1, b.MathShare, march, 100m);
            AddPrize(b.T1, b.MathShare, april, 50.5m);
            AddPrize(b.T3, b.ArtShare, april, 49.5m);
            // Money is summed per month and teacher across batches. T1 has 300.5 + 100 = 400.5 in
            // the first month and 50.5 in the next, and T3 has 400.25 and then 49.5; T2 is
            // filtered out.
            Assert.Equal(new[] { new object[] { "2026-03", b.T1, 400.5, "张三", "数学系" }, new object[] { "2026-03", b.T3, 400.25, "王五", null }, new object[] { "2026-04", b.T1, 50.5, "张三", "数学系" }, new object[] { "2026-04", b.T3, 49.5, "王五", null } },
                Rows(prizes.GetPopExtendResports("Pe_PopPrize.TeacherId in ('" + b.T1 + "','" + b.T3 + "')"), "ExtendMonth, Money desc", "ExtendMonth", "TeacherId", "Money", "Eo_UserName", "StructureName"));
        }

        // job 76: several rows in one transaction give "1"; money '' is stored as 0 (SQL Server's conversion);
        // money that is no number fails its row: "0" and nothing stored
        [Fact]
        public void PopPrizeServices()
        {
            Batch b = AddBatchWithShares();
            string t4 = AddUser("赵六");
            // second is one above first, the same step as between consecutive CreateId results.
            string first = prizes.CreateId(), second = Next(first);
            // Teachers, money and ids are parallel arrays. The batch, the SpecialPeople value and
            // the share apply to every row, and the last argument matches the two rows.
            Assert.Equal("1", prizes.Services(new[] { t4, b.T1 }, new[] { "88.5", "" }, new[] { first, second }, b.Id, "是", b.ArtShare, 2));
            // Both rows carry the batch, the share and the '是' that were passed once to Services.
            Assert.Equal(new[] { new object[] { t4, 88.5m, b.ArtShare, b.Id, "是" }, new object[] { b.T1, 0m, b.ArtShare, b.Id, "是" } },
                prizes.GetModelList("PrizeId in ('" + first + "','" + second + "') order by PrizeId").Select(p => new object[] { p.TeacherId, p.Money, p.BoonDepartmentId, p.PrizeExtendId, p.SpecialPeople }));
            string third = prizes.CreateId();
            // The first row's money is valid and the second's is not, so the call returns "0".
            Assert.Equal("0", prizes.Services(new[] { t4, t4 }, new[] { "1", "12元" }, new[] { third, Next(third) }, b.Id, "否", b.ArtShare, 2));
            // third, the row with valid money, isn't stored either, so the failing row undoes the
            // whole call.
            Assert.False(prizes.Exists(third));
        }

        // job 77
        [Fact]
        public void PrizeCardRecords()
        {
            string type = AddCardType("工资卡"), teacher = AddUser("张三");
            string id = AddCard(teacher, type, "6222001");
            Model.Pe_PrizeCard m = cards.GetModel(id);
            Assert.Equal(new[] { teacher, "6222001", type, "是", "工资卡" }, new[] { m.TeachersNo, m.CardNo, m.TypeNo, m.State, m.Remarks });
            m.State = "否";
            cards.Update(m);
            Assert.Equal("否", cards.GetModelByCache(id).State);
            Assert.Equal(new[] { "6222001" }, cards.GetModelList("TeachersNo='" + teacher + "'").Select(c => c.CardNo));
            Assert.Single(cards.GetAllList().Tables[0].Select("Id='" + id + "'"));
            // CreateExcelId gives a 17-character id ending in the number passed to it.
            Assert.EndsWith("7", cards.CreateExcelId(7));
            Assert.Equal(17, cards.CreateExcelId(7).Length);
            cards.Delete(id);
            Assert.False(cards.Exists(id));
        }

        // jobs 78, 79: Services saves several cards in one transaction
        [Fact]
        public void PrizeCardServicesAndList()
        {
            string type = AddCardType("饭卡"), t1 = AddUser("张三"), t2 = AddUser("李四");
            // The two ids are made from row numbers 1 and 2, so they end in different digits.
            string[] ids = { cards.CreateExcelId(1), cards.CreateExcelId(2) };
            // Ids, teachers and card numbers are parallel arrays; the type and the state apply to
            // every row.
            Assert.Equal("1", cards.Services(ids, new[] { t1, t2 }, new[] { "8801", "8802" }, type, "是", 2));
            Assert.Equal(new[] { new object[] { "饭卡", "8801", "是" }, new object[] { "饭卡", "8802", "是" } },
                Rows(cards.GetRuselt("T1.TypeNo='" + type + "'"), "CardNo", "TypeName", "CardNo", "State"));
            string third = cards.CreateExcelId(3);
            // ids[0] is already stored, so the second row fails and the call returns "0".
            Assert.Equal("0", cards.Services(new[] { third, ids[0] }, new[] { t1, t2 }, new[] { "8803", "8804" }, type, "是", 2));
            // The first row, third, isn't kept, so the whole set is rejected together.
            Assert.False(cards.Exists(third));
        }

        // jobs 80, 81
        [Fact]
        public void PrizeCardRosters()
        {
            Batch b = AddBatchWithShares();
            string card = AddCard(b.T1, b.Card, "6222001");
            AddCard(b.T3, b.Card, "6222003");
            // GetfiveResult joins the card to its teacher, type and current department. Filtered
            // on math, only T1 comes back; T2 is a math member without a card.
            Assert.Equal(new[] { new object[] { b.T1, "张三", "工资卡", "6222001", "数学系", "在编", "在职", "工资卡", b.Card, card, b.Math } },
                Rows(cards.GetfiveResult("T9.StructureNo='" + b.Math + "'"), "", "TeachersNo", "Eo_UserName", "TypeName", "CardNo", "StructureName", "Eo_UserWeave", "Eo_UserState", "Remarks", "TypeNo", "Id", "StructureNo"));
            // Filtered on the teacher, T3's card is listed with a null StructureName because T3 is
            // only a former art member.
            Assert.Equal(new[] { new object[] { "6222003", null } }, Rows(cards.GetfiveResult("T9.TeachersNo='" + b.T3 + "'"), "", "CardNo", "StructureName"));
            // GetthreeResult lists the math department's members by login whether or not they hold
            // a card, so T2 appears here as well.
            Assert.Equal(new[] { b.T1, b.T2 }.OrderBy(t => t), Rows(cards.GetthreeResult("t3.StructureNo='" + b.Math + "'"), "Eo_UserLog", "Eo_UserLog").Select(r => r[0]));
        }
    }
}
