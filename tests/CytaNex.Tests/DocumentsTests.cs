/*
 * Drives the purchase, sales and stock bill forms the way the menu opens them, and checks both the
 * forms and what the server saved. Each test hands run a list of steps. A step is a predicate over
 * a newly opened form: it acts and returns true when the form is the one it waits for, and false
 * to keep waiting. run hides forms that were already open and records any message box or step
 * exception in a list, which each test asserts is empty or equals an expected refusal. Private
 * members such as billLayout, addDetailList and getKeyValue are reached by reflection. Saved bills
 * are read back through Api.FormGet, so the assertions compare server state. document() chains
 * new, fill, save, confirm, unconfirm, close, refresh and list, and records each stage it reaches
 * in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalteZa.RuntimeCore.Docking;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.entity;
using CytaNex.menus;
using CytaNex.service.warehouse;
using Xunit;
using static CytaNex.Tests.MastersTests;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The purchase, sales and stock documents as the menu opens them: a new bill with two lines
    /// saved, confirmed and unconfirmed from its own toolbar, then found in the list; an order pushed
    /// down, the stock a confirmed delivery leaves, and a pick the code refuses.
    /// </summary>
    [Collection("StandIn")]
    public class DocumentsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. It calls Reset
        /// and SignIn on the collection's shared fixture, then repoints the menu actions and
        /// document area.
        /// </summary>
        public DocumentsTests(StandInFixture server)
        {
            server.Reset();
            server.SignIn();
            // what the main window sets up: the menu actions and its document area, which bill forms
            // and their goods search attach to
            SysGlobal.menuAction = ComponentUtils.getUtils();
            // main is static, so one hidden main form is created and shown once and reused by
            // every later test; ShowInTaskbar is false.
            if (main == null)
            {
                main = new Form { Text = "CytaNex", ShowInTaskbar = false };
                main.Show();
            }
            // Reassigned on every run, so a test always sees the same main form and dock pane,
            // even if something else changed CommonUtils between tests.
            CommonUtils.MdiForm = main;
            CommonUtils.MdiDockPane = pane;
        }

        /// <summary>
        /// Shared across tests; it stays null only until the first constructor runs.
        /// </summary>
        static Form main;
        /// <summary>
        /// One dock pane for the whole test class, built when the type is first used.
        /// </summary>
        static readonly DockPanel pane = new DockPanel();

        /// <summary>The route's service as the menu makes it.</summary>
        static ListServiceBase route(PageComponentEnum page)
        {
            // The cast throws InvalidCastException for a page whose service is not a
            // ListServiceBase.
            return (ListServiceBase)ComponentUtils.getUtils().getService(page);
        }

        /// <summary>
        /// Builds one detail line as the layout's addDetailList takes it. The goods record fetched
        /// through FormGet supplies the unit id, number, name and unit. The warehouse name is
        /// derived from the id: W01 gives 主仓库 and any other id gives 门店仓. For example, line("GD3",
        /// 2, 55) is qty 2 at 55 in W01 主仓库, an amount of 110 once the layout totals it.
        /// </summary>
        static Dictionary<string, object> line(string goodsId, decimal qty, decimal price, string warehouseId = "W01")
        {
            var goods = HttpUtils.Url(Api.FormGet).SetQueryParam("type", PageComponentEnum.Goods).SetQueryParam("key", goodsId).getResp<JObject>().data;
            return new Dictionary<string, object>
            {
                { "goodsId", goodsId }, { "goodsUnitId", (string)goods["goodsUnitId"] }, { "goodsNum", (string)goods["goodsNum"] },
                { "goodsName", (string)goods["goodsName"] }, { "unit", (string)goods["unit"] }, { "qty", qty }, { "unitPrice", price },
                { "warehouseId", warehouseId }, { "warehouseName", warehouseId == "W01" ? "主仓库" : "门店仓" }
            };
        }

        static JObject record(PageComponentEnum page, string key)
        {
            // Steps use a null result as "not saved yet", so they keep waiting until the server
            // answers with success.
            var resp = HttpUtils.Url(Api.FormGet).SetQueryParam("type", page).SetQueryParam("key", key).getResp<JObject>();
            return resp.isSuccess() ? resp.data : null;
        }

        static object call(object o, string method, params object[] args)
        {
            // The lookup covers public and non-public instance methods by name alone. An
            // overloaded name makes GetMethod throw AmbiguousMatchException, and a missing name
            // leaves null and a NullReferenceException. Exceptions thrown inside the method come
            // back wrapped in TargetInvocationException.
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);
        }

        static object layoutOf(Form f)
        {
            // billLayout is a private field of the bill form; the object read here is the one
            // addDetailList, dgv and gridValueChanged are called on.
            return f.GetType().GetField("billLayout", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        static void set(Form f, string field, object value)
        {
            // The first data control bound to the field gets the value. First throws
            // InvalidOperationException when the form has no such control.
            all(f).OfType<dDataControlBase>().First(c => c.FieldName == field).setValue(value);
        }

        static ToolStripItem menu(Form f, string text)
        {
            // Only one level deep: the drop-down items of each toolbar drop-down button. Nested
            // submenus and plain toolbar buttons are not searched.
            return all(f).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripDropDownItem>())
                .SelectMany(d => d.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == text);
        }

        /// <summary>Posts a click on an item of a toolbar drop-down (审核, 反审核, 下推 targets).</summary>
        static void clickMenu(Form f, string text)
        {
            var item = menu(f, text);
            // The click is posted so the step returns before the handler runs. A handler that
            // opens a modal dialog would otherwise block the step until the dialog closed.
            f.BeginInvoke(new Action(item.PerformClick));
        }

        static ToolStripItem button(Form f, string name)
        {
            // The bill's main toolbar is taken to be the one holding an item keyed
            // ButtonName.Save. The result is null when that toolbar has no item of the given name.
            return all(f).OfType<ToolStrip>().First(t => t.Items.ContainsKey(ButtonName.Save.ToString())).Items[name];
        }

        /// <summary>
        /// Runs the opening call with steps as in script(), offered only the forms it opens; a
        /// message box on the way, or an exception a step throws, is written down (and the box
        /// closed) instead of ending the step.
        /// </summary>
        static void run(List<string> messages, Action open, params Func<Form, bool>[] steps)
        {
            // Snapshot of the forms open before open() runs; each wrapped step rejects them.
            var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            using (script(steps.Select(s => (Func<Form, bool>)(f =>
            {
                // The list or main form open before the call is never handed to a step, so a step
                // cannot act on a stale form.
                if (before.Contains(f)) return false;
                string text = message(f);
                // A null text means the form is not a message box, so the step itself decides.
                if (text == null)
                {
                    // An exception is logged with its full ToString, and the step answers false so
                    // it is not counted as done.
                    try { return s(f); }
                    catch (Exception e) { messages.Add(e.ToString()); return false; }
                }
                // The step still answers false after a message box, so it keeps waiting for its
                // own form after the box is closed.
                messages.Add(text);
                ok(f);
                return false;
            })).ToArray()))
            {
                // The script's disposable is disposed when open returns, whether it returns
                // normally or throws.
                open();
            }
        }

        /// <summary>The edit form's first step for a goods bill: header values, the lines, 保存.</summary>
        static Func<Form, bool> entry(Dictionary<string, object> head, params Dictionary<string, object>[] lines)
        {
            // The header values go in first, then the lines through the layout, then 保存. Any form
            // that is not a bill edit form is passed over.
            return f =>
            {
                if (!(f is frmEditByBillBase)) return false;
                foreach (var h in head) set(f, h.Key, h.Value);
                // Cast plus ToList gives a List<object>, the argument type addDetailList is
                // invoked with through reflection.
                call(layoutOf(f), "addDetailList", lines.Cast<object>().ToList());
                click(f, "保存");
                return true;
            };
        }

        /// <summary>As entry, handing on the new bill's key first.</summary>
        static Func<Form, bool> entry(Action<string> keyed, Dictionary<string, object> head, params Dictionary<string, object>[] lines)
        {
            return f =>
            {
                if (!(f is frmEditByBillBase)) return false;
                // The key is read before filling so that later steps can fetch the saved record by
                // it; the plain entry then does the filling.
                keyed((string)call(f, "getKeyValue"));
                return entry(head, lines)(f);
            };
        }

        /// <summary>
        /// The route's list → 新增 → the fill steps (the last one clicks 保存) → saved with two lines,
        /// its total the lines' sum (expected, or the saved lines' amounts) → 审核 (删除 and 保存
        /// disabled) → 反审核 → 关闭, and after 刷新 the list shows the bill.
        /// </summary>
        void document(PageComponentEnum page, decimal? expected, params Func<Form, bool>[] fill)
        {
            // Stage names are appended only when their check passes, and the final assertion
            // compares them in exact order. A failed check therefore shows as a missing stage
            // rather than stopping the run.
            var steps = new List<string>();
            var messages = new List<string>();
            string key = null, num = null;
            Form edit = null;
            var all = new List<Func<Form, bool>>();
            // The list opened by the route gets 新增, which opens the edit form the remaining steps
            // watch.
            all.Add(f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; });
            // The first bill edit form to appear is remembered, so that later steps react only to
            // it and not to a pick list or another bill.
            all.Add(f => { if (!(f is frmEditByBillBase)) return false; edit = f; return fill[0](f); });
            // Fill steps after the first are offered in turn, the last of them clicking 保存.
            all.AddRange(fill.Skip(1));
            all.Add(f =>
            {
                // an import into a new bill takes the source's new bill whole, key included
                if (f == edit) key = (string)call(f, "getKeyValue");
                // record stays null until the save has reached the server, and any form other than
                // the edit form yields null, so the step keeps waiting.
                var saved = f == edit ? record(page, key) : null;
                if (saved == null) return false;
                var lines = ((JArray)saved["details"]["list"]).Cast<JObject>().ToList();
                // The expected total wins when one is given; otherwise the saved lines' amounts
                // are summed, a missing amount counting 0. In StockDocuments the expected total is
                // 2 × 55 + 150 = 260.
                decimal total = expected ?? lines.Sum(l => (decimal?)l["amount"] ?? 0);
                // saved requires exactly two lines. A header with no amount counts as matching the
                // total.
                if (lines.Count == 2 && ((decimal?)saved["amount"] ?? total) == total) steps.Add("saved");
                // The bill number is kept for the list lookup after 刷新.
                num = (string)saved["transNum"];
                // The click is posted through clickMenu, and the next step waits for the server's
                // confirmFlag rather than for the click.
                clickMenu(f, "审核");
                return true;
            });
            all.Add(f =>
            {
                // Only the remembered edit form passes, and only once the server holds confirmFlag
                // true.
                if (f != edit || !(bool)record(page, key)["confirmFlag"]) return false;
                // A confirmed bill must have both 删除 and 保存 disabled for the stage to count;
                // either one enabled leaves confirmed out.
                if (!button(f, "Delete").Enabled && !button(f, "Save").Enabled) steps.Add("confirmed");
                clickMenu(f, "反审核");
                return true;
            });
            all.Add(f =>
            {
                // Waits for confirmFlag to fall back to false after 反审核.
                if (f != edit || (bool)record(page, key)["confirmFlag"]) return false;
                // After 反审核 the bill is editable again, so 保存 must be enabled.
                if (button(f, "Save").Enabled) steps.Add("unconfirmed");
                click(f, "关闭");
                return true;
            });
            // Only a modal list form that is not the edit form passes here; it gets 刷新 so that the
            // new bill appears.
            all.Add(f => { if (!(f is frmListBase) || f.Modal == false || f == edit) return false; click(f, "刷新"); return true; });
            // The list must show a row with the saved bill's transNum. Closing the list then lets
            // execute return and ends the run.
            all.Add(f => { if (!has(f, "transNum", num)) return false; steps.Add("listed"); f.Close(); return true; });
            run(messages, () => route(page).execute(true), all.ToArray());
            // All recorded message and exception texts become the failure message, one per line.
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            Assert.Equal(new[] { "saved", "confirmed", "unconfirmed", "listed" }, steps);
        }

        [Theory]
        [InlineData(PageComponentEnum.PURCHASEIN, "S1", null)]
        [InlineData(PageComponentEnum.PURCHASEBACK, "S1", null)]
        [InlineData(PageComponentEnum.SALEOUT, "C1", null)]
        [InlineData(PageComponentEnum.SALEBACK, "C1", null)]
        [InlineData(PageComponentEnum.OTHERINSOCK, null, "1101")]
        [InlineData(PageComponentEnum.OTHEROUTSTOCK, null, "1201")]
        [InlineData(PageComponentEnum.TRANSLYOUT, "C2", null)]
        [InlineData(PageComponentEnum.TRANSLYBACKIN, "C2", null)]
        [InlineData(PageComponentEnum.INVLOST, null, null)]
        public void StockDocuments(PageComponentEnum page, string customerId, string billTypeId)
        {
            var head = new Dictionary<string, object>();
            // Only the header fields the page uses are set. INVLOST gets neither, so its header
            // carries no values.
            if (customerId != null) head["customerId"] = customerId;
            if (billTypeId != null) head["billTypeId"] = billTypeId;
            // Two lines, GD3 2 × 55 = 110 and GD4 1 × 150, expected to total 260.
            document(page, 2 * 55 + 150, entry(head, line("GD3", 2, 55), line("GD4", 1, 150)));
        }

        [Theory]
        [InlineData(PageComponentEnum.PURCHASEORDER, "S1")]
        [InlineData(PageComponentEnum.SALEORDER, "C1")]
        [InlineData(PageComponentEnum.PURCHASEPRICING, "S1")]
        [InlineData(PageComponentEnum.SALEPRICING, "C1")]
        public void OrdersAndPriceSheets(PageComponentEnum page, string customerId)
        {
            // GD1 2 × 4500 = 9000 plus GD3 3 × 120 = 360, an expected total of 9360.
            document(page, 2 * 4500 + 3 * 120, entry(new Dictionary<string, object> { { "customerId", customerId } }, line("GD1", 2, 4500), line("GD3", 3, 120)));
        }

        [Fact]
        public void WarehouseTransfer()
        {
            // The header sets W01 out and W02 in, while both lines keep line()'s default W01. The
            // expected total is 110 + 150 = 260.
            document(PageComponentEnum.WAREHMOVE, 2 * 55 + 150,
                entry(new Dictionary<string, object> { { "outWarehouseId", "W01" }, { "inWarehouseId", "W02" } }, line("GD3", 2, 55), line("GD4", 1, 150)));
        }

        /// <summary>Asset transfer, stocktake, assembly and disassembly lines carry no total the layout sums.</summary>
        [Theory]
        [InlineData(PageComponentEnum.ASSETRMOVE)]
        [InlineData(PageComponentEnum.INVENTORY)]
        [InlineData(PageComponentEnum.COMPOSITION)]
        [InlineData(PageComponentEnum.DECOMPOSITION)]
        public void QuantityDocuments(PageComponentEnum page)
        {
            var head = new Dictionary<string, object>();
            // Only the stocktake has a warehouse in its header.
            if (page == PageComponentEnum.INVENTORY) head["warehouseId"] = "W01";
            if (page == PageComponentEnum.COMPOSITION || page == PageComponentEnum.DECOMPOSITION)
            {
                // the assembled goods (in stock: a disassembly takes it out) is worth its parts: 1 × 260
                head["goodsId"] = "GD2";
                head["warehouseId"] = "W01";
                head["unitPrice"] = 260m;
                head["qty"] = 1m;
            }
            // Expected total is null for these pages, so document checks the header amount against
            // the saved lines' own amounts.
            var a = line("GD3", 2, 55);
            var b = line("GD4", 1, 150);
            // a stocktake line comes with the warehouse's book quantity and price
            a["stockQty"] = 100m; a["stockPrice"] = 55m;
            b["stockQty"] = 3m; b["stockPrice"] = 150m;
            document(page, null, entry(head, a, b));
        }

        /// <summary>Ticks the 选择 box of a bill's rows in a pick list.</summary>
        static void tick(Form f, string transId)
        {
            // getGrid gives the list's DataGridView whose rows are bound to JObjects.
            var grid = ((frmListBase)f).getGrid();
            // the box in edit would write its own value back over the ticks
            grid.EndEdit();
            // Clearing the current cell makes sure no cell stays in edit mode once the loop writes
            // the values.
            grid.CurrentCell = null;
            foreach (DataGridViewRow r in grid.Rows)
            {
                // Every row of the bill is ticked, not just the first, since one bill can fill
                // several rows.
                if ((string)((JObject)r.DataBoundItem)["transId"] != transId) continue;
                // as a click on the box does: the row's value and the cell
                ((JObject)r.DataBoundItem)["sel"] = true;
                r.Cells["sel"].Value = true;
            }
        }

        /// <summary>The invoice's lines are the bills its import menu picks (select list → 添加选择的记录).</summary>
        static Func<Form, bool>[] import(string menuTitle, string transId)
        {
            // Two steps: an edit form clicks the import menu item, then a form listing the bill
            // ticks it and adds the ticked records to the invoice.
            return new Func<Form, bool>[]
            {
                f => { if (!(f is frmEditByBillBase)) return false; clickMenu(f, menuTitle); return true; },
                f =>
                {
                    // The pick list is recognised by showing the wanted transId, so another list
                    // form is passed over.
                    if (!has(f, "transId", transId)) return false;
                    tick(f, transId);
                    click(f, "添加选择的记录");
                    return true;
                },
            };
        }

        [Theory]
        [InlineData(PageComponentEnum.SALEINOICE, "销售出库", "SO1", "销售退货", "SB1")]
        [InlineData(PageComponentEnum.PURCHASEINOICE, "采购入库", "PI1", "采购退货", "PB1")]
        public void Invoices(PageComponentEnum page, string menu1, string bill1, string menu2, string bill2)
        {
            // a confirmed purchase return of the seeded receipt's supplier
            var back = new JObject { ["transId"] = "PB1", ["billTypeId"] = "1002", ["customerId"] = "S1", ["transDate"] = DateTime.Today, ["amount"] = 110m,
                ["details"] = new JObject { ["list"] = new JArray(new JObject { ["transDetailId"] = "PB1D1", ["transId"] = "PB1", ["goodsId"] = "GD3", ["goodsUnitId"] = "GD3U1", ["qty"] = 2, ["unitPrice"] = 55, ["amount"] = 110, ["warehouseId"] = "W01", ["_state"] = "Add" }) } };
            // Inserts PB1 through the PURCHASE_BACK_EDIT type as a return of 2 × 55 = 110 with a
            // single line. It must succeed before it can be confirmed.
            Assert.True(HttpUtils.Url(Api.FormInsert).SetQueryParam("type", PageComponentEnum.PURCHASE_BACK_EDIT).post<object>(back).isSuccess());
            // Confirms PB1 so that the purchase invoice's 采购退货 import can list it.
            Assert.True(HttpUtils.Url(Api.FormConfirm).SetQueryParam("type", PageComponentEnum.PURCHASE_BACK_EDIT).SetQueryParam("key", "PB1").post<object>().isSuccess());
            var fill = new List<Func<Form, bool>>();
            // The steps run in order: the first import, then the second, then the save.
            fill.AddRange(import(menu1, bill1));
            fill.AddRange(import(menu2, bill2));
            // 保存 waits until both imports have landed, that is at least two invoice lines.
            fill.Add(f => { if (!(f is frmEditByBillBase) || ((InvoiceMain)((frmEditByBillBase)f).getRow()).details.list.Count < 2) return false; click(f, "保存"); return true; });
            // With no expected total, the invoice's header amount is compared to the sum of its
            // saved lines.
            document(page, null, fill.ToArray());
        }

        /// <summary>
        /// The price cell's drop-down lists the goods' prices for the page's side: sales prices on
        /// sales bills, the purchase price on purchase bills (jxc/goodsRelatePrice).
        /// </summary>
        [Theory]
        [InlineData(PageComponentEnum.SALEOUT, "C1", "零售价：4500")]
        [InlineData(PageComponentEnum.SALEORDER, "C1", "零售价：4500")]
        [InlineData(PageComponentEnum.SALEPRICING, "C1", "零售价：4500")]
        [InlineData(PageComponentEnum.PURCHASEIN, "S1", "进价：3000")]
        public void PriceDropDownOffersThePagesPrices(PageComponentEnum page, string customerId, string price)
        {
            var messages = new List<string>();
            List<string> prices = null;
            run(messages, () => route(page).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmEditByBillBase)) return false;
                    set(f, "customerId", customerId);
                    // A single GD1 line at price 0, so any price the drop-down offers comes from
                    // the goods, not from the line.
                    call(layoutOf(f), "addDetailList", new List<object> { line("GD1", 1, 0) });
                    // The price grid is the first DataGridView with a unitPrice column. That
                    // column is cast to the select column type whose button opens the popup.
                    var col = (DataGridViewSelectColumn)all(f).OfType<DataGridView>().First(g => g.Columns.Contains("unitPrice")).Columns["unitPrice"];
                    // Simulates the cell button click on row 0 of the price column.
                    col.RaiseCellButtonClick(0, col.Index);
                    // _pl is the column's private popup list; its items are the offered prices.
                    var list = (PopupList)typeof(DataGridViewSelectColumn).GetField("_pl", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(col);
                    // Item texts are compared as shown, for example 零售价：4500.
                    prices = list.lstData.Items.Cast<object>().Select(x => x.ToString()).ToList();
                    // The popup is closed before 关闭, so it does not outlive the form it belongs
                    // to.
                    list.Close();
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            // Contains, not Equal: other prices may be offered too.
            Assert.Contains(price, prices);
        }

        /// <summary>
        /// Goods picked from the search popup (the goods list asked with the page's filter) open the
        /// quantity dialog at the page's price and become a line at that price.
        /// </summary>
        [Theory]
        [InlineData(PageComponentEnum.SALEOUT, "C1", 4500)]
        [InlineData(PageComponentEnum.PURCHASEIN, "S1", 3000)]
        public void GoodsPickedFromSearchPopupTakeThePagesPrice(PageComponentEnum page, string customerId, decimal price)
        {
            var messages = new List<string>();
            string dialogPrice = null;
            decimal? linePrice = null;
            run(messages, () => route(page).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmEditByBillBase)) return false;
                    set(f, "customerId", customerId);
                    // Builds the same goods list query the search popup makes, using the filter
                    // the form returns for its page, with listType PopupList.
                    var param = new ValteZo.Vo.ListParam { type = PageComponentEnum.Goods, listType = ListTypeEnum.PopupList, page = ValteZo.Vo.PageVo.init(), filter = (Dictionary<string, object>)call(f, "getSelectGoodsFilter") };
                    param.filter["search"] = "BJ0001";
                    // The query goes straight to FormList, and its first row stands for the picked
                    // goods.
                    var rows = (JArray)HttpUtils.Url(Api.FormList).post<ValteZo.Vo.ListData>(param).data.data.result;
                    var popup = f.GetType().GetField("searchPopup", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                    // selectRow is a public field the popup's change handler reads.
                    popup.GetType().GetField("selectRow").SetValue(popup, rows[0].ToObject<Dictionary<string, object>>());
                    // The handler is posted, because the quantity dialog it opens would otherwise
                    // block this step.
                    f.BeginInvoke(new Action(() => call(f, "SearchPopup_DataValueChanged", null, EventArgs.Empty)));
                    return true;
                },
                f =>
                {
                    if (!(f is CytaNex.service.trans.frmInputGoodsQty)) return false;
                    // The dialog's price text is read before 确定(F2) is clicked, to check the price
                    // it offers.
                    dialogPrice = ((CytaNex.service.trans.frmInputGoodsQty)f).txtUnitPrice.Text;
                    click(f, "确定(F2)");
                    return true;
                },
                f =>
                {
                    // Waits until the bill has at least one line.
                    if (!(f is frmEditByBillBase) || ((TransMain)((frmEditByBillBase)f).getRow()).details.list.Count == 0) return false;
                    linePrice = ((TransMain)((frmEditByBillBase)f).getRow()).details.list[0].unitPrice;
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            // The dialog text must parse as a decimal; it must equal the page's price, 4500 for
            // SALEOUT and 3000 for PURCHASEIN.
            Assert.Equal(price, decimal.Parse(dialogPrice));
            Assert.Equal(price, linePrice);
        }

        /// <summary>
        /// 条码扫描 (frmBarcodeInput) finds the goods by its barcode and adds it as a line at the page's
        /// price; the same code scanned again adds 1 to that line.
        /// </summary>
        [Fact]
        public void BarcodeScanAddsTheGoodsAsALine()
        {
            var messages = new List<string>();
            List<TransDetail> lines = null;
            string log = null;
            run(messages, () => route(PageComponentEnum.SALEOUT).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmEditByBillBase)) return false; set(f, "customerId", "C1"); click(f, "条码扫描"); return true; },
                f =>
                {
                    if (!(f is CytaNex.service.goods.frmBarcodeInput)) return false;
                    var box = all(f).OfType<TextBox>().First();
                    // The same code goes in twice through the private KeyDown handler with Enter,
                    // as a scanner would send it.
                    for (int i = 0; i < 2; i++)
                    {
                        box.Text = "6901000000035";
                        call(f, "txtBarcode_KeyDown", box, new KeyEventArgs(Keys.Enter));
                    }
                    // The scan log ListBox keeps one entry per scan, joined with | for a single
                    // comparison.
                    log = string.Join("|", all(f).OfType<ListBox>().First().Items.Cast<object>());
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmEditByBillBase)) return false; lines = ((TransMain)((frmEditByBillBase)f).getRow()).details.list; click(f, "关闭"); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            Assert.Equal("[6901000000035] 无线鼠标|[6901000000035] 无线鼠标", log);
            // One line, not two: the second scan raised GD3's quantity to 2, at price 120 in W01.
            Assert.Equal(new[] { "GD3/2/120/W01" }, lines.Select(l => l.goodsId + "/" + l.qty + "/" + l.unitPrice + "/" + l.warehouseId));
        }

        /// <summary>The pick dialog (添加) shows warehouse names and books the ticked goods to the one chosen.</summary>
        [Fact]
        public void PickedGoodsTakeTheChosenWarehouse()
        {
            var messages = new List<string>();
            string shown = null;
            List<TransDetail> lines = null;
            run(messages, () => route(PageComponentEnum.SALEOUT).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmEditByBillBase)) return false; set(f, "customerId", "C1"); click(f, "添加"); return true; },
                f =>
                {
                    // Waits until the pick dialog lists GD3.
                    if (!(f is CytaNex.service.goods.frmGoodsSelectListDialog) || !has(f, "goodsId", "GD3")) return false;
                    var dialog = (CytaNex.service.goods.frmGoodsSelectListDialog)f;
                    // The warehouse combo holds JObjects; W02 is chosen by its warehouseId.
                    dialog.cmbWarehouse.SelectedItem = dialog.cmbWarehouse.Items.Cast<JObject>().First(w => (string)w["warehouseId"] == "W02");
                    // The combo's text must show the name 门店仓, not the id.
                    shown = dialog.cmbWarehouse.Text;
                    int i = rows(f).FindIndex(r => (string)r["goodsId"] == "GD3");
                    // A single cell click on column 0 of GD3's row ticks it.
                    call(dialog.dgv, "OnCellClick", new DataGridViewCellEventArgs(0, i));
                    click(f, "添加选择的商品");
                    return true;
                },
                f => { if (!(f is frmEditByBillBase)) return false; lines = ((TransMain)((frmEditByBillBase)f).getRow()).details.list; click(f, "关闭"); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            Assert.Equal("门店仓", shown);
            // The line must carry both W02 and its name from the chosen warehouse.
            Assert.Equal(new[] { "GD3/W02/门店仓" }, lines.Select(l => l.goodsId + "/" + l.warehouseId + "/" + l.warehouseName));
        }

        /// <summary>
        /// In the pick dialog a second mouse click on a goods' 选择 box unticks it: the bill gets
        /// only the goods ticked once.
        /// </summary>
        [Fact]
        public void GoodsTickedTwiceIsNotPicked()
        {
            var messages = new List<string>();
            List<TransDetail> lines = null;
            run(messages, () => route(PageComponentEnum.SALEOUT).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmEditByBillBase)) return false; set(f, "customerId", "C1"); click(f, "添加"); return true; },
                f =>
                {
                    if (!(f is CytaNex.service.goods.frmGoodsSelectListDialog) || !has(f, "goodsId", "GD3")) return false;
                    var grid = ((CytaNex.service.goods.frmGoodsSelectListDialog)f).dgv;
                    // GD3 is clicked twice, which should untick it, and GD1 once.
                    foreach (string goods in new[] { "GD3", "GD3", "GD1" })
                    {
                        // Screen rectangle of column 0 in the goods' row, relative to the grid.
                        var cell = grid.GetCellDisplayRectangle(0, rows(f).FindIndex(r => (string)r["goodsId"] == goods), false);
                        // The lParam packs y into the high 16 bits and x into the low ones at the
                        // cell's centre. A cell at Left 0, Width 40, Top 22, Height 20 gives x 20
                        // and y 32, so (32 << 16) | 20.
                        var at = (IntPtr)(((cell.Top + cell.Height / 2) << 16) | (cell.Left + cell.Width / 2));
                        // WM_LBUTTONDOWN, WM_LBUTTONUP, as the mouse sends them
                        call(grid, "WndProc", Message.Create(grid.Handle, 0x201, (IntPtr)1, at));
                        call(grid, "WndProc", Message.Create(grid.Handle, 0x202, IntPtr.Zero, at));
                    }
                    click(f, "添加选择的商品");
                    return true;
                },
                f => { if (!(f is frmEditByBillBase)) return false; lines = ((TransMain)((frmEditByBillBase)f).getRow()).details.list; click(f, "关闭"); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            // Only GD1 remains, as GD3's second click cleared its tick.
            Assert.Equal(new[] { "GD1" }, lines.Select(l => l.goodsId));
        }

        /// <summary>A confirmed bill's 审核 box in the list holds true, so it is drawn ticked.</summary>
        [Fact]
        public void ConfirmedBillIsTickedInTheList()
        {
            var messages = new List<string>();
            object confirmed = null;
            run(messages, () => route(PageComponentEnum.PURCHASEIN).execute(true),
                f =>
                {
                    // Waits for the list showing the bill number CR202506020001.
                    if (!has(f, "transNum", "CR202506020001")) return false;
                    var row = ((frmListBase)f).getGrid().Rows.Cast<DataGridViewRow>().First(r => (string)((JObject)r.DataBoundItem)["transNum"] == "CR202506020001");
                    // The raw cell value, not its formatted text.
                    confirmed = row.Cells["confirmFlag"].Value;
                    f.Close();
                    return true;
                });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            // Equal with a boxed true passes only for a bool true; a string "True" or a number
            // would fail.
            Assert.Equal(true, confirmed);
        }

        /// <summary>A stocktake line added from the goods list starts at the warehouse's book stock.</summary>
        [Fact]
        public void StocktakeLineStartsAtBookStock()
        {
            var messages = new List<string>();
            decimal? book = null;
            // fromPageType StocktakeCommon with warehouse W01 is the filter under which the goods
            // list returns stock columns.
            var filter = new Dictionary<string, object> { { "fromPageType", PageComponentEnum.StocktakeCommon.ToString() }, { "warehouseId", "W01" }, { "search", "BJ0001" } };
            // The expected book stock is GD1's W01 quantity as goodsRelateWch reports it. First
            // throws when W01 is absent.
            decimal expected = (decimal)HttpUtils.Url(Api.goodsRelateWch).SetQueryParam("goodsId", "GD1").getResp<List<JObject>>().data.First(w => (string)w["warehouseId"] == "W01")["qty"];
            run(messages, () => route(PageComponentEnum.INVENTORY).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmEditByBillBase)) return false;
                    set(f, "warehouseId", "W01");
                    // A SelectList query of the goods, as the stocktake's add list would make it.
                    var param = new ValteZo.Vo.ListParam { type = PageComponentEnum.Goods, listType = ListTypeEnum.SelectList, page = ValteZo.Vo.PageVo.init(), filter = filter };
                    var rows = (JArray)HttpUtils.Url(Api.FormList).post<ValteZo.Vo.ListData>(param).data.data.result;
                    // The returned row is added as it comes, so the book quantity must come from
                    // the list query itself.
                    call(layoutOf(f), "addDetailList", new List<object> { rows[0].ToObject<Dictionary<string, object>>() });
                    // storeQty on the first line is the value under test.
                    book = ((Stocktake)((frmEditByBillBase)f).getRow()).details.list[0].storeQty;
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            // Checked as positive so that an unset zero cannot pass the equality.
            Assert.True(expected > 0);
            Assert.Equal(expected, book);
        }

        /// <summary>
        /// A bill's 附件 menu: 添加附件 uploads a file (frmAttachEdit, file/*) and lists it; once the
        /// bill is confirmed its attachments can no longer be added or deleted.
        /// </summary>
        [Fact]
        public void BillAttachmentsAreReadOnlyOnceConfirmed()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "送货签收单.pdf");
            // A minimal PDF header gives the upload a real file to send.
            System.IO.File.WriteAllText(file, "%PDF-1.4");
            // Mono's file dialog starts on the desktop folder and complains when there is none
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            var messages = new List<string>();
            var seen = new List<string>();
            run(messages, () => route(PageComponentEnum.SALEOUT).execute(true),
                f => { if (!has(f, "transId", "SO2")) return false; select(f, "transId", "SO2"); click(f, "查看"); return true; },
                f => { if (!(f is frmEditByBillBase)) return false; clickMenu(f, "添加附件..."); return true; },
                f => { if (f.Text != "附件") return false; click(f, "..."); return true; },
                f => fileDialog(f, file),
                f => { if (f.Text != "附件" || !all(f).OfType<TextBox>().Any(t => t.Text == file)) return false; click(f, "确定"); return true; },
                f =>
                {
                    // The toolbar item text 附件(1) appears once one attachment is listed; until
                    // then the step waits.
                    var attachments = f is frmEditByBillBase ? all(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Text == "附件(1)") : null;
                    if (attachments == null) return false;
                    // Records the enabled drop-down items in order. The expected text has an
                    // enabled item with empty text between the file name and 添加附件....
                    seen.Add(string.Join(",", ((ToolStripDropDownItem)attachments).DropDownItems.Cast<ToolStripItem>().Where(i => i.Enabled).Select(i => i.Text)));
                    // Confirms the bill from the same form, so the next step checks the menu on a
                    // confirmed bill.
                    clickMenu(f, "审核");
                    return true;
                },
                f =>
                {
                    // Waits for the server to hold SO2 as confirmed.
                    if (!(f is frmEditByBillBase) || !(bool)record(PageComponentEnum.SALEOUT, "SO2")["confirmFlag"]) return false;
                    // An empty result means neither 添加附件... nor 删除附件 is enabled.
                    seen.Add(string.Join(",", new[] { "添加附件...", "删除附件" }.Where(t => menu(f, t).Enabled)));
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            Assert.Equal(new[] { "送货签收单.pdf,,添加附件...,删除附件", "" }, seen);
        }

        /// <summary>The confirmed sales order's 下推 → 销售出库 opens a delivery with the order's lines, which saves.</summary>
        [Fact]
        public void SalesOrderPushedDownToDelivery()
        {
            // SOD2 is confirmed first so that it can be pushed down.
            Assert.True(HttpUtils.Url(Api.FormConfirm).SetQueryParam("type", PageComponentEnum.SALEORDER).SetQueryParam("key", "SOD2").post<object>().isSuccess());
            // The order's lines are read through SALES_ORDER to compare with the delivery's.
            var order = ((JArray)record(PageComponentEnum.SALES_ORDER, "SOD2")["details"]["list"]).Cast<JObject>().ToList();
            var messages = new List<string>();
            List<TransDetail> lines = null;
            string key = null;
            run(messages, () => route(PageComponentEnum.SALEORDER).execute(true),
                f => { if (!has(f, "transId", "SOD2")) return false; select(f, "transId", "SOD2"); click(f, "查看"); return true; },
                f => { if (!(f is frmEditByBillBase)) return false; clickMenu(f, "销售出库"); return true; },
                f =>
                {
                    // The delivery is matched by its form type name, since the order's own edit
                    // form is also a bill form.
                    if (f.GetType().Name != "frmTransEdit") return false;
                    var delivery = (TransMain)((frmEditByBillBase)f).getRow();
                    lines = delivery.details.list;
                    // The new delivery's key is kept to find the saved record.
                    key = delivery.transId;
                    click(f, "保存");
                    return true;
                },
                f => { if (f.GetType().Name != "frmTransEdit" || record(PageComponentEnum.SALEOUT, key) == null) return false; click(f, "关闭"); return true; },
                f => { if (!(f is frmEditByBillBase)) return false; click(f, "关闭"); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            // Goods and quantity must match line for line, in the order's order.
            Assert.Equal(order.Select(l => (string)l["goodsId"] + "/" + (decimal)l["qty"]), lines.Select(l => l.goodsId + "/" + l.qty));
            var saved = record(PageComponentEnum.SALEOUT, key);
            // The delivery keeps its source order's id in orgBillId.
            Assert.Equal("SOD2", (string)saved["orgBillId"]);
            // the order's employee, not the page's default
            Assert.Equal("E002", (string)saved["employeeId"]);
            // Each saved line's orgDetailId must equal the matching order line's orderDetailId, in
            // order.
            Assert.Equal(order.Select(l => (string)l["orderDetailId"]), ((JArray)saved["details"]["list"]).Select(l => (string)l["orgDetailId"]));
        }

        static decimal stock(object line)
        {
            // The warehouse route's select list, loaded for the line's goods, is the stock popup's
            // data. First throws when there is no W01 row.
            var rows = route(PageComponentEnum.WAREHOUSE).getSelectDataList().loadDataByDataRow(line);
            return (decimal)rows.First(r => (string)r["warehouseId"] == "W01")["qty"];
        }

        /// <summary>Confirming a delivery of 2 of a goods lowers the W01 stock its warehouse popup shows by 2.</summary>
        [Fact]
        public void ConfirmedDeliveryLowersStock()
        {
            var messages = new List<string>();
            decimal before = 0, after = 0;
            string key = null;
            run(messages, () => route(PageComponentEnum.SALEOUT).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                entry(k => key = k, new Dictionary<string, object> { { "customerId", "C1" } }, line("GD3", 2, 120)),
                f =>
                {
                    // Reads the stock only after the save reached the server and before
                    // confirming.
                    if (!(f is frmEditByBillBase) || record(PageComponentEnum.SALEOUT, key) == null) return false;
                    before = stock(((TransMain)((frmEditByBillBase)f).getRow()).details.list[0]);
                    clickMenu(f, "审核");
                    return true;
                },
                f =>
                {
                    if (!(f is frmEditByBillBase) || !(bool)record(PageComponentEnum.SALEOUT, key)["confirmFlag"]) return false;
                    // Reads it again once the server holds the bill as confirmed.
                    after = stock(((TransMain)((frmEditByBillBase)f).getRow()).details.list[0]);
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            // A delivery of 2 must lower W01 stock by exactly 2.
            Assert.Equal(before - 2, after);
        }

        /// <summary>
        /// An amount typed on a line whose discount and tax columns show is split into net and
        /// tax: 2 for 226 at 13% saves 200 net and 26 tax.
        /// </summary>
        [Fact]
        public void AmountTypedOnATaxedLineKeepsTheTaxOutOfTheNetPrice()
        {
            var messages = new List<string>();
            string key = null;
            run(messages, () => route(PageComponentEnum.PURCHASEIN).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmEditByBillBase)) return false;
                    // The key of the new bill, to fetch it after saving.
                    key = (string)call(f, "getKeyValue");
                    set(f, "customerId", "S1");
                    object layout = layoutOf(f);
                    call(layout, "addDetailList", new List<object> { line("GD3", 2, 100) });
                    // dgv is the layout's private grid; its rows carry their TransDetail in Tag.
                    var grid = (DataGridView)layout.GetType().GetField("dgv", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(layout);
                    // Shows both columns, since the net and tax split applies to lines whose
                    // discount and tax columns show.
                    grid.Columns["discount"].Visible = grid.Columns["tax"].Visible = true;
                    var row = (TransDetail)grid.Rows[0].Tag;
                    // The tax rate is 13%, stored as a fraction.
                    row.tax = 0.13m;
                    row.amount = 226m;
                    // Fires the layout's change handling as if amount had been edited. 226 / 1.13
                    // gives 200 net and 26 tax.
                    call(layout, "gridValueChanged", grid, row, "amount");
                    click(f, "保存");
                    return true;
                },
                f => { if (!(f is frmEditByBillBase) || record(PageComponentEnum.PURCHASEIN, key) == null) return false; click(f, "关闭"); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.True(messages.Count == 0, string.Join("\n", messages));
            var saved = (JObject)record(PageComponentEnum.PURCHASEIN, key)["details"]["list"][0];
            // Amount, net amount and tax amount, in that order.
            Assert.Equal(new[] { 226m, 200m, 26m }, new[] { (decimal)saved["amount"], (decimal)saved["amountNtax"], (decimal)saved["taxAmount"] });
        }

        /// <summary>Without 允许负库存 (seeded), confirming an other stock-out of goods with none on hand is refused.</summary>
        [Fact]
        public void StockOutBelowZeroIsRefused()
        {
            var messages = new List<string>();
            string key = null;
            run(messages, () => route(PageComponentEnum.OTHEROUTSTOCK).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                entry(k => key = k, new Dictionary<string, object> { { "billTypeId", "1201" } }, line("GD5", 1, 2600)),
                f => { if (!(f is frmEditByBillBase) || record(PageComponentEnum.OTHEROUTSTOCK, key) == null) return false; clickMenu(f, "审核"); return true; },
                f => { if (!(f is frmEditByBillBase) || messages.Count == 0) return false; click(f, "关闭"); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            // The refusal must be the only message, with its exact text.
            Assert.Equal(new[] { "商品[台式主机]在仓库[主仓库]的库存不足，不允许负库存！" }, messages);
            // The refused bill must stay unconfirmed on the server.
            Assert.False((bool)record(PageComponentEnum.OTHEROUTSTOCK, key)["confirmFlag"]);
        }

        /// <summary>An invoice's import refuses bills of two customers: 必须添加相同往来单位的记录.</summary>
        [Fact]
        public void InvoiceRefusesBillsOfAnotherCustomer()
        {
            // SO2 is confirmed here; the pick list step below waits until both SO1 and SO2 are
            // listed.
            Assert.True(HttpUtils.Url(Api.FormConfirm).SetQueryParam("type", PageComponentEnum.SALEOUT).SetQueryParam("key", "SO2").post<object>().isSuccess());
            var messages = new List<string>();
            int lines = -1;
            Form invoice = null;
            run(messages, () => route(PageComponentEnum.SALEINOICE).execute(true),
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmEditByBillBase)) return false; invoice = f; clickMenu(f, "销售出库"); return true; },
                f =>
                {
                    if (!has(f, "transId", "SO1") || !has(f, "transId", "SO2")) return false;
                    // Both bills are ticked, then added together.
                    tick(f, "SO1");
                    tick(f, "SO2");
                    click(f, "添加选择的记录");
                    return true;
                },
                f => { if (messages.Count == 0) return false; return true; },
                f => { if (!has(f, "transId", "SO2")) return false; f.Close(); return true; },
                f =>
                {
                    // Only the invoice form opened at the start passes.
                    if (f != invoice) return false;
                    lines = ((InvoiceMain)((frmEditByBillBase)f).getRow()).details.list.Count;
                    click(f, "关闭");
                    return true;
                },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; });
            Assert.Equal(new[] { "必须添加相同往来单位的记录" }, messages);
            // The refused import must leave the invoice with no lines at all.
            Assert.Equal(0, lines);
        }
    }
}
