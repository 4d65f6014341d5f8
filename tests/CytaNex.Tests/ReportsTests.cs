using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalteZa.RuntimeCore.Docking;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.entity.System;
using CytaNex.menus;
using CytaNex.service;
using CytaNex.servicerep.cw;
using Xunit;
using static CytaNex.Tests.FinanceTests;
using static CytaNex.Tests.MastersTests;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The reports as the menu opens them, over bills the test enters and confirms through the
    /// bills' own edit services (today, so the seeded bills of 2025 are older): rows and totals,
    /// the detail a summary row opens, the bill a detail row opens; unconfirmed bills not counted.
    /// </summary>
    [Collection("StandIn")]
    public class ReportsTests : IDisposable
    {
        public ReportsTests(StandInFixture server)
        {
            server.Reset();
            server.SignIn();
            // as the start does once signed in (System/SystemInfo, menu actions)
            var info = HttpUtils.Url(Api.GetSystemInfo).post<SystemGlobal>();
            MainService.permission = info.data.systemInfo.permission;
            SysGlobal.variables = info.data.variables;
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
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        }

        // ---- documents ----

        static JObject ln(string goodsId, decimal qty, decimal price, string warehouseId = "W01")
        {
            return new JObject { ["goodsId"] = goodsId, ["qty"] = qty, ["unitPrice"] = price, ["amount"] = qty * price, ["warehouseId"] = warehouseId };
        }

        /// <summary>
        /// A bill entered as its edit service saves it (Form/create, then the whole row with its lines
        /// to Form/insert as the bill's page type) and, when asked, confirmed through the service.
        /// </summary>
        static JObject bill(PageComponentEnum route, string keyField, object head, bool confirm, params JObject[] lines)
        {
            EditServiceBase service = menu(route).getListAdpter().editService;
            JObject row = service.createRowByDB<JObject>();
            row.Merge(JObject.FromObject(head));
            if (lines.Length > 0)
            {
                row["details"] = new JObject { ["list"] = new JArray(lines), ["inserts"] = new JArray(lines) };
                row["amount"] = lines.Sum(l => (decimal)l["amount"]);
            }
            var saved = HttpUtils.Url(Api.FormInsert).SetQueryParam("type", service.getComponent()).post<JObject>(row);
            Assert.True(saved.isSuccess(), saved.message);
            if (confirm) Assert.True(service.confirm((string)saved.data[keyField]));
            return saved.data;
        }

        static JObject trans(PageComponentEnum route, string partner, bool confirm, params JObject[] lines)
        {
            return bill(route, "transId", new { customerId = partner }, confirm, lines);
        }

        static JObject rpbill(PageComponentEnum route, string partner, decimal amount)
        {
            return bill(route, "rpbillId", new { customerId = partner, clearingAccountId = "A01", amount }, true);
        }

        /// <summary>GD5 (no stock seeded): 30 in W01 and 5 in W02 bought, 4 sold from W01, 100 more on an unconfirmed sale.</summary>
        static string[] stock()
        {
            var pi = trans(PageComponentEnum.PURCHASEIN, "S2", true, ln("GD5", 30, 100), ln("GD5", 5, 100, "W02"));
            var so = trans(PageComponentEnum.SALEOUT, "C3", true, ln("GD5", 4, 200));
            var draft = trans(PageComponentEnum.SALEOUT, "C3", false, ln("GD5", 100, 200));
            return new[] { (string)pi["transNum"], (string)so["transNum"], (string)draft["transNum"] };
        }

        // ---- the report screens ----

        static List<JObject> body(Form f)
        {
            return rows(f).Where(r => r["totalRow"] == null).ToList();
        }

        static JObject total(Form f)
        {
            return rows(f).LastOrDefault(r => r["totalRow"] != null);
        }

        static JObject row(Form f, string field, string value)
        {
            return body(f).FirstOrDefault(r => (string)r[field] == value);
        }

        static frmListBase report(PageComponentEnum route, Func<Form, bool> loaded)
        {
            return openList(route, f => f.Visible && loaded(f));
        }

        /// <summary>Another report window, opened by the last step, once its rows fit.</summary>
        static frmListBase next(Form from, Func<Form, bool> loaded)
        {
            return waitFor<frmListBase>(f => f != from && loaded(f));
        }

        /// <summary>Double-clicks the first row that fits.</summary>
        static void drill(Form list, Func<JObject, bool> fits)
        {
            DataGridView dgv = ((frmListBase)list).getGrid();
            dgv.CurrentCell = dgv.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem is JObject && fits((JObject)r.DataBoundItem))
                .Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(dgv, new object[] { new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, dgv.CurrentCell.RowIndex) });
        }

        static void drill(Form list, string field, string value)
        {
            drill(list, r => (string)r[field] == value);
        }

        /// <summary>A row as text: its field values, numbers without trailing zeros.</summary>
        static string text(JObject r, params string[] fields)
        {
            return string.Join(" ", fields.Select(k => r[k] != null && (r[k].Type == JTokenType.Float || r[k].Type == JTokenType.Integer) ? dec(r[k]).ToString("0.##") : (string)r[k]));
        }

        /// <summary>Double-clicks the row and returns the number of the bill that opens (docked or as a dialog), closing it.</summary>
        static string opened(Form list, string field, string value, string numField = "transNum")
        {
            string num = null;
            using (script(f =>
            {
                if (!(f is frmEditBase) || ((frmEditBase)f).getRow() == null) return false;
                num = CommonUtils.getObjectValueString(((frmEditBase)f).getRow(), numField);
                f.Close();
                return true;
            }))
            {
                drill(list, field, value);
                Assert.True(pump(() => num != null), "no bill opened; " + shown());
            }
            return num;
        }

        // ---- stock ----

        /// <summary>Stock on hand: the goods' quantity from the confirmed bills, the total row the sum; a row opens its stock ledger.</summary>
        [Fact]
        public void StockOnHand()
        {
            string[] num = stock();
            var rep = report(PageComponentEnum.REPINV, f => row(f, "goods_id", "GD5") != null);
            Assert.Equal(31m, dec(row(rep, "goods_id", "GD5")["qty"]));
            Assert.Equal(body(rep).Sum(r => dec(r["qty"])), dec(total(rep)["qty"]));

            drill(rep, "goods_id", "GD5");
            var ledger = next(rep, f => body(f).Count > 2);
            Assert.Equal(new[] { "期初余额   0", num[0] + " 30 0 30", num[0] + " 5 0 35", num[1] + " 0 4 31", "本期合计 35 4 ", "期末余额   31" },
                body(ledger).Select(r => text(r, "transNum", "inQty", "outQty", "balaQty")));
        }

        /// <summary>Stock by warehouse: one column per warehouse from the reply; a row opens its ledger of the last 30 days.</summary>
        [Fact]
        public void StockByWarehouse()
        {
            stock();
            var rep = report(PageComponentEnum.REPINVWARE, f => row(f, "goods_id", "GD5") != null);
            var gd5 = row(rep, "goods_id", "GD5");
            Assert.Equal(new[] { 26m, 5m, 31m }, new[] { dec(gd5["w_W01"]), dec(gd5["w_W02"]), dec(gd5["qty"]) });
            Assert.Equal("主仓库", rep.getGrid().Columns["w_W01"].HeaderText);

            drill(rep, "goods_id", "GD5");
            var ledger = next(rep, f => body(f).Count > 2);
            Assert.Equal(31m, dec(body(ledger).Last()["balaQty"]));
        }

        /// <summary>The stock ledger from the menu (every goods): opening, the confirmed moves, total and closing that add up.</summary>
        [Fact]
        public void StockLedger()
        {
            string[] num = stock();
            var rep = report(PageComponentEnum.INVSUMMARY, f => body(f).Any(r => (string)r["transNum"] == num[1]));
            var lines = body(rep);
            Assert.DoesNotContain(lines, r => (string)r["transNum"] == num[2]);
            Assert.Equal(new[] { "期初余额", "本期合计", "期末余额" }, new[] { lines[0], lines[lines.Count - 2], lines.Last() }.Select(r => (string)r["transNum"]));
            var moves = lines.Skip(1).Take(lines.Count - 3).ToList();
            Assert.Equal(moves.Sum(r => dec(r["inQty"])), dec(lines[lines.Count - 2]["inQty"]));
            Assert.Equal(dec(lines[0]["balaQty"]) + moves.Sum(r => dec(r["inQty"]) - dec(r["outQty"])), dec(lines.Last()["balaQty"]));
        }

        /// <summary>Purchase-sales-stock summary per goods and warehouse; a row opens its in/out lines, and a line its bill.</summary>
        [Fact]
        public void StockSummary()
        {
            string[] num = stock();
            var rep = report(PageComponentEnum.INVANALYSE, f => body(f).Any(r => (string)r["goodsId"] == "GD5"));
            var w01 = body(rep).First(r => (string)r["goodsId"] == "GD5" && (string)r["warehouseId"] == "W01");
            Assert.Equal(new[] { 0m, 30m, 4m, 26m }, new[] { "openQty", "inQty", "outQty", "closeQty" }.Select(k => dec(w01[k])));

            drill(rep, r => r == w01);
            var lines = next(rep, f => body(f).Count > 0);
            Assert.Equal(new[] { num[0] + " 30", num[1] + " -4" }, body(lines).Select(r => text(r, "transNum", "qty")));
            Assert.Equal(num[1], opened(lines, "transNum", num[1]));
        }

        /// <summary>Stock in/out lines from the menu: the confirmed moves with their signed quantities.</summary>
        [Fact]
        public void StockInOutLines()
        {
            string[] num = stock();
            var rep = report(PageComponentEnum.INVDETAIL, f => row(f, "transNum", num[1]) != null);
            var mine = body(rep).Where(r => (string)r["goodsId"] == "GD5").Select(r => text(r, "transNum", "qty"));
            Assert.Equal(new[] { num[0] + " 30", num[0] + " 5", num[1] + " -4" }, mine);
        }

        /// <summary>Goods above their maximum (GD5: 31 over 20) or below their minimum (GD1: 13 - 12 under 2).</summary>
        [Theory]
        [InlineData(PageComponentEnum.REPMAXQTYINVALT, "GD5", "overQty", 11)]
        [InlineData(PageComponentEnum.REPMINQTYINVALT, "GD1", "lackQty", 1)]
        public void StockLimits(PageComponentEnum route, string goodsId, string field, int expected)
        {
            stock();
            trans(PageComponentEnum.SALEOUT, "C3", true, ln("GD1", 12, 4500));
            var rep = report(route, f => row(f, "goodsId", goodsId) != null);
            Assert.Equal(expected, dec(row(rep, "goodsId", goodsId)[field]));
            Assert.DoesNotContain(body(rep), r => (string)r["goodsId"] == (goodsId == "GD5" ? "GD1" : "GD5"));
        }

        // ---- sales, purchases, orders ----

        /// <summary>
        /// Statistics per partner: the partner's confirmed bill counted, its unconfirmed one not; the
        /// partner's row opens its lines by bill; the detail route lists them and a line opens its bill.
        /// </summary>
        [Theory]
        [InlineData(PageComponentEnum.REPSALE, PageComponentEnum.REPSALEDETAIL, PageComponentEnum.SALEOUT, "C3")]
        [InlineData(PageComponentEnum.REPPURCHASE, PageComponentEnum.REPPURCHASEDETAIL, PageComponentEnum.PURCHASEIN, "S2")]
        [InlineData(PageComponentEnum.REPSALEPROFIT, PageComponentEnum.REPSALEPROFITDETAIL, PageComponentEnum.SALEOUT, "C3")]
        [InlineData(PageComponentEnum.REPSALEORDER, PageComponentEnum.REPSALEORDERDETAIL, PageComponentEnum.SALEORDER, "C3")]
        [InlineData(PageComponentEnum.REPPURCHASEORDER, PageComponentEnum.REPPURCHASEORDERDETAIL, PageComponentEnum.PURCHASEORDER, "S2")]
        public void Statistics(PageComponentEnum route, PageComponentEnum detail, PageComponentEnum billRoute, string partner)
        {
            string num = (string)trans(billRoute, partner, true, ln("GD3", 2, 150), ln("GD4", 1, 100))["transNum"];
            string draft = (string)trans(billRoute, partner, false, ln("GD5", 9, 10))["transNum"];

            var rep = report(route, f => row(f, "customerId", partner) != null);
            var mine = row(rep, "customerId", partner);
            Assert.Equal(new[] { 3m, 400m }, new[] { dec(mine["qty"]), dec(mine["amount"]) });
            if (route == PageComponentEnum.REPSALEPROFIT) Assert.Equal(400m - dec(mine["cost"]), dec(mine["profit"]));
            Assert.Equal(body(rep).Sum(r => dec(r["amount"])), dec(total(rep)["amount"]));

            drill(rep, "customerId", partner);
            var byBill = next(rep, f => body(f).Count > 0);
            Assert.Equal(new[] { num, num }, body(byBill).Select(r => (string)r["transNum"]));
            Assert.Equal(400m, dec(total(byBill)["amount"]));

            var lines = report(detail, f => f != byBill && row(f, "transNum", num) != null);
            Assert.Null(row(lines, "transNum", draft));
            Assert.Equal(num, opened(lines, "transNum", num));
        }

        /// <summary>A bill counts once confirmed: the sales statistics leave it out until then.</summary>
        [Fact]
        public void UnconfirmedBillNotCounted()
        {
            JObject so = trans(PageComponentEnum.SALEOUT, "C3", false, ln("GD3", 2, 120));
            var rep = report(PageComponentEnum.REPSALE, f => body(f).Count > 0);
            Assert.Null(row(rep, "customerId", "C3"));

            Assert.True(menu(PageComponentEnum.SALEOUT).getListAdpter().editService.confirm((string)so["transId"]));
            press(rep, ButtonName.Refresh.ToString());
            Assert.True(pump(() => row(rep, "customerId", "C3") != null && dec(row(rep, "customerId", "C3")["amount"]) == 240), "not counted once confirmed");
        }

        /// <summary>Bill query: every confirmed goods bill with its amount; a row opens its bill.</summary>
        [Fact]
        public void BillQuery()
        {
            string[] num = stock();
            var rep = report(PageComponentEnum.REPBILLTRANS, f => row(f, "transNum", num[0]) != null);
            Assert.Equal(3500m, dec(row(rep, "transNum", num[0])["amount"]));
            Assert.Null(row(rep, "transNum", num[2]));
            Assert.Equal(num[0], opened(rep, "transNum", num[0]));
        }

        /// <summary>Export to Excel asks the server for every row again and writes them with the total row.</summary>
        [Fact]
        public void ExportWritesEveryRowAndTheTotal()
        {
            trans(PageComponentEnum.SALEOUT, "C3", true, ln("GD4", 2, 200));
            var rep = report(PageComponentEnum.REPSALE, f => row(f, "customerId", "C3") != null);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            bool written = false;
            try
            {
                using (script(f => fileDialog(f, file), f =>
                {
                    // the export dialog shows the file's path once it is written
                    if (!(f is ExportExcelEx) || !all(f).Any(c => c.Visible && c.Text == file)) return false;
                    f.Close();
                    return written = true;
                }))
                {
                    press(rep, ButtonName.Export.ToString());
                    Assert.True(pump(() => written), "not exported; " + shown());
                }
                List<string[]> sheet = readSheet(file);
                // title, a blank row, the filter label, the column titles, the rows
                Assert.Equal(new[] { "销售统计", "全部" }, new[] { sheet[0][0], sheet[2][0] });
                int amount = Array.IndexOf(sheet[3], "金额");
                var lines = sheet.Skip(4).ToList();
                Assert.Equal(body(rep).Select(r => text(r, "customerName", "amount")), lines.Take(lines.Count - 1).Select(r => r[1] + " " + r[amount]));
                Assert.Equal(new[] { "合计", dec(total(rep)["amount"]).ToString("0.##") }, new[] { lines.Last()[0], lines.Last()[amount] });
            }
            finally
            {
                File.Delete(file);
            }
        }

        // ---- receivables and payables ----

        /// <summary>Settlement by bill: the confirmed bill with nothing settled yet; a row opens its bill.</summary>
        [Theory]
        [InlineData(PageComponentEnum.REPSALESSETTLED, PageComponentEnum.SALEOUT, "C3")]
        [InlineData(PageComponentEnum.REPPURCHASESETTLED, PageComponentEnum.PURCHASEIN, "S2")]
        public void Settlement(PageComponentEnum route, PageComponentEnum billRoute, string partner)
        {
            string num = (string)trans(billRoute, partner, true, ln("GD4", 2, 200))["transNum"];
            string draft = (string)trans(billRoute, partner, false, ln("GD4", 1, 200))["transNum"];
            var rep = report(route, f => row(f, "billNum", num) != null);
            var mine = row(rep, "billNum", num);
            Assert.Equal(new[] { 400m, 0m, 400m }, new[] { "amount", "settledAmount", "unSettledAmount" }.Select(k => dec(mine[k])));
            Assert.Null(row(rep, "billNum", draft));
            Assert.Equal(num, opened(rep, "billNum", num));
        }

        /// <summary>
        /// Receivables (payables) this month per partner: the seeded bills as opening, the bill as
        /// added, the receipt (payment) as taken off; the row opens the partner's ledger, whose bill
        /// row opens the bill; the detail route from the menu adds up.
        /// </summary>
        [Theory]
        [InlineData(PageComponentEnum.REPARFUND, PageComponentEnum.REPARFUNDDETAIL, PageComponentEnum.SALEOUT, PageComponentEnum.RECEIPTMANAGEMENT, "C3")]
        [InlineData(PageComponentEnum.REPAPFUND, PageComponentEnum.REPAPFUNDDETAIL, PageComponentEnum.PURCHASEIN, PageComponentEnum.PAYMENTMANAGEMENT, "S2")]
        public void Funds(PageComponentEnum route, PageComponentEnum detail, PageComponentEnum billRoute, PageComponentEnum payRoute, string partner)
        {
            string num = (string)trans(billRoute, partner, true, ln("GD4", 2, 200))["transNum"];
            string paid = (string)rpbill(payRoute, partner, 300)["billNum"];
            var rep = report(route, f => row(f, "customerId", partner) != null);
            tap(rep, "本月");
            Assert.True(pump(() => row(rep, "customerId", partner) != null && dec(row(rep, "customerId", partner)["inAmt"]) == 400), "this month's tag not applied");
            var mine = row(rep, "customerId", partner);
            decimal open = dec(mine["openAmt"]);
            Assert.Equal(new[] { 400m, 300m, open + 100 }, new[] { dec(mine["inAmt"]), dec(mine["outAmt"]), dec(mine["balaAmt"]) });

            drill(rep, "customerId", partner);
            var ledger = next(rep, f => body(f).Count >= 4);
            Assert.Contains(partner == "C3" ? "客户：" : "供应商：", ((frmCommonList)ledger).lblCond.Text);
            Assert.Equal(new[] { "期初余额", num, paid, "本期合计", "期末余额" }, body(ledger).Select(r => (string)r["billNum"]));
            Assert.Equal(new[] { open, open + 400, open + 100 }, new[] { 0, 1, 2 }.Select(i => dec(body(ledger)[i]["balaAmt"])));
            Assert.Equal(open + 100, dec(body(ledger).Last()["balaAmt"]));
            Assert.Equal(num, opened(ledger, "billNum", num));

            var all = report(detail, f => f != ledger && row(f, "billNum", paid) != null);
            var lines = body(all);
            Assert.Equal(dec(lines[0]["balaAmt"]) + lines.Skip(1).Take(lines.Count - 3).Sum(r => dec(r["inAmt"]) - dec(r["outAmt"])), dec(lines.Last()["balaAmt"]));
        }

        /// <summary>AR/AP transaction lines: the bill and the receipt of the partner, signed; a line opens its bill.</summary>
        [Fact]
        public void TransactionLines()
        {
            string num = (string)trans(PageComponentEnum.SALEOUT, "C3", true, ln("GD4", 2, 200))["transNum"];
            string paid = (string)rpbill(PageComponentEnum.RECEIPTMANAGEMENT, "C3", 300)["billNum"];
            var rep = report(PageComponentEnum.REPTRANSACTIONDETAIL, f => row(f, "billNum", paid) != null);
            Assert.Equal(new[] { 400m, -300m }, new[] { num, paid }.Select(n => dec(row(rep, "billNum", n)["amount"])));
            Assert.Equal(num, opened(rep, "billNum", num));
        }

        /// <summary>AR/AP balances: opening first, total and closing last, the closing the running balance.</summary>
        [Fact]
        public void TransactionBalances()
        {
            trans(PageComponentEnum.SALEOUT, "C3", true, ln("GD4", 2, 200));
            string paid = (string)rpbill(PageComponentEnum.RECEIPTMANAGEMENT, "C3", 300)["billNum"];
            var rep = report(PageComponentEnum.REPTRANSACTIONBALA, f => row(f, "billNum", paid) != null);
            var lines = body(rep);
            Assert.Null(total(rep));
            Assert.Equal(new[] { "期初余额", "本期合计", "期末余额" }, new[] { lines[0], lines[lines.Count - 2], lines.Last() }.Select(r => (string)r["billNum"]));
            Assert.Equal(dec(lines[lines.Count - 3]["balaAmt"]), dec(lines.Last()["balaAmt"]));
            Assert.Equal(dec(lines[0]["balaAmt"]) + dec(lines[lines.Count - 2]["inAmt"]) - dec(lines[lines.Count - 2]["outAmt"]), dec(lines.Last()["balaAmt"]));
        }

        /// <summary>Customer (supplier) statement filtered to one partner: its bills with the running balance.</summary>
        [Theory]
        [InlineData(PageComponentEnum.REPCUSTOMERCHECK, PageComponentEnum.SALEOUT, PageComponentEnum.RECEIPTMANAGEMENT, "C3")]
        [InlineData(PageComponentEnum.REPSUPPLIERCHECK, PageComponentEnum.PURCHASEIN, PageComponentEnum.PAYMENTMANAGEMENT, "S2")]
        public void Statement(PageComponentEnum route, PageComponentEnum billRoute, PageComponentEnum payRoute, string partner)
        {
            string num = (string)trans(billRoute, partner, true, ln("GD4", 2, 200))["transNum"];
            string paid = (string)rpbill(payRoute, partner, 300)["billNum"];
            var rep = report(route, f => row(f, "billNum", paid) != null);
            using (script(f =>
            {
                if (!(f is frmFilter)) return false;
                set(f, "customerId", partner);
                click(f, "确定");
                return true;
            }))
            {
                press(rep, ButtonName.Filter.ToString());
                Assert.True(pump(() => body(rep).Count > 0 && body(rep).All(r => (string)r["customerId"] == partner)), "not filtered; " + shown());
            }
            var lines = body(rep);
            decimal before = lines.Count > 2 ? dec(lines[lines.Count - 3]["balaAmt"]) : 0;
            Assert.Equal(new[] { num + " 400 " + (before + 400), paid + " -300 " + (before + 100) },
                lines.Skip(lines.Count - 2).Select(r => text(r, "billNum", "amount", "balaAmt")));
        }

        /// <summary>
        /// Invoice summary per partner: invoiced and received (paid); the row opens the partner's
        /// invoice detail (the purchase one for suppliers) with the running balance; the detail route
        /// lists them too.
        /// </summary>
        [Theory]
        [InlineData(PageComponentEnum.REPINVOICESALE, PageComponentEnum.REPINVOICESALEDETAIL, PageComponentEnum.SALEINOICE, PageComponentEnum.RECEIPTMANAGEMENT, "C3", "salesInv", "recAmount")]
        [InlineData(PageComponentEnum.REPINVOICEPURCHASE, PageComponentEnum.REPINVOICEPURCHASEDETAIL, PageComponentEnum.PURCHASEINOICE, PageComponentEnum.PAYMENTMANAGEMENT, "S2", "purInv", "payAmount")]
        public void Invoices(PageComponentEnum route, PageComponentEnum detail, PageComponentEnum invoiceRoute, PageComponentEnum payRoute, string partner, string invField, string payField)
        {
            string inv = (string)bill(invoiceRoute, "invoiceId", new { customerId = partner, amount = 500 }, true)["transNum"];
            string draft = (string)bill(invoiceRoute, "invoiceId", new { customerId = partner, amount = 50 }, false)["transNum"];
            string paid = (string)rpbill(payRoute, partner, 300)["billNum"];
            var rep = report(route, f => row(f, "customerId", partner) != null);
            var mine = row(rep, "customerId", partner);
            Assert.Equal(new[] { 0m, 500m, 300m, 200m }, new[] { "init_amt", "inAmt", "outAmt", "balaAmt" }.Select(k => dec(mine[k])));

            drill(rep, "customerId", partner);
            var lines = next(rep, f => body(f).Count == 2);
            Assert.Equal(detail == PageComponentEnum.REPINVOICESALEDETAIL ? "销售发票明细" : "采购发票明细", lines.Text);
            Assert.Equal(new[] { inv + " 500  500", paid + "  300 200" }, body(lines).Select(r => text(r, "transNum", invField, payField, "balaAmt")));
            Assert.Equal(new[] { 500m, 300m }, new[] { invField, payField }.Select(k => dec(total(lines)[k])));

            var all = report(detail, f => f != lines && row(f, "transNum", paid) != null);
            Assert.NotNull(row(all, "transNum", inv));
            Assert.Null(row(all, "transNum", draft));
        }

        // ---- operations overview ----

        /// <summary>The overview of this month: sales, receipts and profit from the confirmed bills, and a QR code that reads them.</summary>
        [Fact]
        public void Operations()
        {
            trans(PageComponentEnum.SALEOUT, "C3", true, ln("GD4", 2, 200));
            trans(PageComponentEnum.SALEOUT, "C3", false, ln("GD4", 1, 999));
            rpbill(PageComponentEnum.RECEIPTMANAGEMENT, "C3", 300);

            ComponentUtils.getUtils().getService(PageComponentEnum.REPISSUEDETAIL).execute();
            var form = waitFor<frmOperationsRep>();
            ListView overview = all(form).OfType<ListView>().First();
            Assert.True(pump(() => overview.Items.Count > 0), "overview empty");
            Func<string, string> figure = t => overview.Items.Cast<ListViewItem>().First(i => i.Text == t).SubItems[1].Text;
            Assert.Equal(DataFormat.getAmount(400), figure("销售金额"));
            Assert.Equal(DataFormat.getAmount(300), figure("回款金额"));
            Assert.Equal("75.00%", figure("回款率"));

            var month = ((DataGridView)all(form).First(c => c.Name == "dgvProfit")).Rows.Cast<DataGridViewRow>()
                .Select(r => r.DataBoundItem as CytaNex.entity.RepOperationProfit).First(p => p.mm == DateTime.Today.Month);
            Assert.Equal(400m, month.amount);

            var qr = (Bitmap)all(form).OfType<PictureBox>().First().Image;
            string text = new ZXing.BarcodeReader().Decode(qr).Text;
            Assert.Contains("销售金额：" + DataFormat.getAmount(400), text);
            Assert.Contains("回款金额：" + DataFormat.getAmount(300), text);
        }
    }
}
