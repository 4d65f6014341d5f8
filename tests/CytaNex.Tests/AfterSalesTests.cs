/*
 * Drives the after-sales list and bill forms the way a user would, against server data that the
 * shared fixture resets and signs into before every test. The constructor sets up the global state
 * the forms rely on: the menu action handler, plus a dock pane and parent form. Dispose closes
 * every open form afterwards. The delivery helper creates, saves and approves a delivery imported
 * from a sales bill and returns its number. The installation test then imports from that delivery,
 * so the two bills are checked as a chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValteZo.BaseForm;
using CalteZa.RuntimeCore.Docking;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity.jd;
using CytaNex.menus;
using CytaNex.service.jd.delivery;
using CytaNex.service.jd.install;
using CytaNex.service.jd.maintain;
using CytaNex.service.master.maintainItem;
using Xunit;
using static CytaNex.Tests.FinanceTests;
using static CytaNex.Tests.MastersTests;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The after-sales pages as the menu opens them: deliveries made from a sales bill,
    /// installations made from a delivery, maintenance orders with their service lines, and the
    /// service items.
    /// </summary>
    [Collection("StandIn")]
    public class AfterSalesTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test starts from reset data and a
        /// fresh sign-in. The Collection attribute shares the fixture and keeps these tests from
        /// running in parallel with the rest of the collection.
        /// </summary>
        public AfterSalesTests(StandInFixture server)
        {
            server.Reset();
            server.SignIn();
            // as the main window does once it opens (MainService.execute)
            SysGlobal.menuAction = ComponentUtils.getUtils();
            // the main window's document area, which bill forms and their goods search attach to
            if (CommonUtils.MdiDockPane == null)
            {
                CommonUtils.MdiDockPane = new DockPanel();
                CommonUtils.MdiForm = new Form();
            }
        }

        public void Dispose()
        {
            settle();
            // The open forms are copied to a list first, because closing a form removes it from
            // Application.OpenForms while that collection is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        }

        /// <summary>A new bill of the list, its lines imported from the source bill picked by number.</summary>
        static T imported<T>(frmListBase list, string source, string sourceNum) where T : Form
        {
            // Adds a new bill from the list and waits for its form of type T. It then presses the
            // source button and, in the dialog that opens, picks the row whose transNum equals
            // sourceNum.
            click(list, "新增");
            T bill = waitFor<T>();
            answered(() => press(bill, source), f => pick(f, "transNum", sourceNum));
            return bill;
        }

        /// <summary>Delivery of the confirmed sales delivery XS202506100001, saved and approved; its number.</summary>
        static string delivery()
        {
            var list = openList(PageComponentEnum.JDDELIVERY, r => rows(r) != null);
            var bill = imported<frmDeliveryEdit>(list, "销售出库", "XS202506100001");
            // The two sales lines are awaited through pump rather than asserted at once, since the
            // import may not have filled the grid yet.
            Assert.True(pump(() => lines<DeliveryDetail>(bill.dgv).Count == 2), "sales lines not imported");
            Assert.Equal("C1", field(bill, "customerId").getValue());
            string num = field(bill, "transNum").getText();
            save(bill);
            approve(bill);
            press(list, "刷新");
            // Refreshes the list and polls until a row with the new number shows the goods name
            // and has confirmFlag set, which is the approval done above.
            Assert.True(pump(() => hasRow(list, "transNum", num, r => (string)r["goodsName"] == "轻薄笔记本" && (bool)r["confirmFlag"])), "delivery not listed");
            return num;
        }

        [Fact]
        public void Delivery()
        {
            delivery();
        }

        /// <summary>An installation imported from a confirmed delivery carries the delivery's lines.</summary>
        [Fact]
        public void InstallationFromDelivery()
        {
            string deliveryNum = delivery();
            var list = openList(PageComponentEnum.JDINSTALL, r => rows(r) != null);
            var bill = imported<frmInstallEdit>(list, "送货单", deliveryNum);
            DataGridView dgv = grid(bill);
            Assert.True(pump(() => lines<InstallDetail>(dgv).Count == 2), "delivery lines not imported");
            // GD1 must keep quantity 2, and its orgBillNum must point back to the delivery, which
            // is what links the installation line to its source.
            var line = lines<InstallDetail>(dgv).First(l => l.goodsId == "GD1");
            Assert.Equal(2m, line.qty);
            Assert.Equal(deliveryNum, line.orgBillNum);
            string num = field(bill, "transNum").getText();
            save(bill);
            approve(bill);
            press(list, "刷新");
            Assert.True(pump(() => hasRow(list, "transNum", num, r => (string)r["goodsName"] == "轻薄笔记本" && (bool)r["confirmFlag"])), "installation not listed");
        }

        [Fact]
        public void Maintenance()
        {
            var list = openList(PageComponentEnum.JDMAINTAIN, r => rows(r) != null);
            click(list, "新增");
            var bill = waitFor<frmMaintainEdit>();
            set(bill, "customerId", "C1");
            set(bill, "goodsName", "激光打印机");
            answered(() => press(bill, "添加"), f => pick(f, "itemName", "上门检测"));
            DataGridView dgv = grid(bill);
            Assert.True(pump(() => lines<MaintainService>(dgv).Count == 1), "no service line added");
            // The amount 50 is expected to be copied from the picked 上门检测 service item.
            Assert.Equal(50m, lines<MaintainService>(dgv)[0].amount);
            string num = field(bill, "transNum").getText();
            save(bill);
            approve(bill);
            press(list, "刷新");
            Assert.True(pump(() => hasRow(list, "transNum", num, r => (string)r["goodsName"] == "激光打印机" && (bool)r["confirmFlag"])), "order not listed");
        }

        /// <summary>Once 2025-06 is closed (期末结账), a maintenance order dated in it is refused on saving.</summary>
        [Fact]
        public void MaintenanceInAClosedPeriodIsRefused()
        {
            // The order of these calls matters: completedBalaPeriod only finds a period after
            // startBalaPeriodInv has left one in status "1". Together they close the open period,
            // which the summary gives as 2025-06.
            HttpUtils.Url(Api.startBalaPeriodInv).post<object>();
            HttpUtils.Url(Api.completedBalaPeriod).post<object>();
            var list = openList(PageComponentEnum.JDMAINTAIN, r => rows(r) != null);
            click(list, "新增");
            var bill = waitFor<frmMaintainEdit>();
            set(bill, "customerId", "C1");
            set(bill, "transDate", new DateTime(2025, 6, 20));
            answered(() => press(bill, "添加"), f => pick(f, "itemName", "上门检测"));
            Assert.True(pump(() => lines<MaintainService>(grid(bill)).Count == 1), "no service line added");
            var seen = new List<string>();
            // answer(seen) gathers the messages shown during the save, so the assertion requires
            // exactly one message, the closed-period refusal for 2025-06-20.
            answered(() => press(bill, "Save"), answer(seen));
            Assert.Equal(new[] { "单据日期[2025-06-20]所在的期间已结账！" }, seen);
        }

        [Fact]
        public void ServiceItems()
        {
            // Each form action is paired with the itemName expected in the list afterwards. The
            // first pair fills a new item and expects 清洁保养. The second pair renames it and expects
            // 深度保养.
            crud(PageComponentEnum.JDMAINTAINITEM, "itemName", "上门检测", typeof(frmMaintainServiceItemEdit),
                f => { type(f, "编码", "09"); type(f, "服务项目", "清洁保养"); type(f, "金额", "80"); }, "清洁保养",
                f => type(f, "服务项目", "深度保养"), "深度保养");
        }
    }
}
