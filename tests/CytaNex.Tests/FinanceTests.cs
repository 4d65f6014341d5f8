using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using CalteZa.RuntimeCore.Docking;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.form.master.clearingAccountInit;
using CytaNex.menus;
using CytaNex.service.accountrans;
using CytaNex.service.arapDetail;
using CytaNex.service.arapDetail.initAp;
using CytaNex.service.arapDetail.initAr;
using CytaNex.service.arapDetail.initYf;
using CytaNex.service.arapDetail.initYs;
using CytaNex.service.arayverify;
using CytaNex.service.master.clearingAccount;
using CytaNex.service.master.clearingType;
using CytaNex.service.master.incexpType;
using CytaNex.service.master.invoiceType;
using CytaNex.service.master.paymentExpiry;
using CytaNex.service.rpbillmaster;
using CytaNex.service.rpbillother;
using Xunit;
using static CytaNex.Tests.MastersTests;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The finance pages as the menu opens them: receipts and payments written off against open
    /// bills, other income and expenses, other receivables and payables, write-offs, transfers,
    /// opening balances and the finance masters.
    /// </summary>
    [Collection("StandIn")]
    public class FinanceTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. Tests in the
        /// "StandIn" collection share the one fixture and do not run in parallel.
        /// </summary>
        public FinanceTests(StandInFixture server)
        {
            // Reset comes before SignIn so each test starts from the same data whatever earlier
            // tests saved. Receipt and ArapDetail still expect 4600 open on XS202506100001, even
            // though WriteOff lowers it to 4300.
            server.Reset();
            server.SignIn();
            // as the main window does once it opens (MainService.execute)
            SysGlobal.menuAction = ComponentUtils.getUtils();
            // the main window's document area, which bill forms and their goods search attach to
            if (CommonUtils.MdiDockPane == null)
            {
                // CommonUtils keeps these statically, so they are made once and reused by every
                // later test in the process.
                CommonUtils.MdiDockPane = new DockPanel();
                CommonUtils.MdiForm = new Form();
            }
        }

        /// <summary>
        /// Runs after each test; a window left open would otherwise be found by the next test's
        /// waitFor.
        /// </summary>
        public void Dispose()
        {
            // Waits before closing so loads still running do not land on windows being closed.
            settle();
            // The open forms are copied with ToList because closing a form changes
            // Application.OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
        }

        /// <summary>Lets loads still under way finish before their windows close.</summary>
        internal static void settle()
        {
            // A fixed half second, about fifty DoEvents passes at 10 ms each, whether or not
            // anything is pending.
            DateTime end = DateTime.Now.AddMilliseconds(500);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>The route's service as the menu makes it.</summary>
        internal static ListServiceBase menu(PageComponentEnum route)
        {
            // Every route used here yields a list service; any other service makes this cast
            // throw.
            return (ListServiceBase)ComponentUtils.getUtils().getService(route);
        }

        /// <summary>Runs the message loop until the condition holds (20 s at most).</summary>
        internal static bool pump(Func<bool> until)
        {
            // Returns false rather than throwing, so callers wrap it in Assert.True with a message
            // of their own.
            DateTime end = DateTime.Now.AddSeconds(20);
            // The condition is checked before any DoEvents, so a condition that already holds
            // returns at once without turning the loop.
            while (!until())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>The newest shown form of this type that fits.</summary>
        internal static T waitFor<T>(Func<T, bool> fits = null) where T : Form
        {
            T found = null;
            // The lambda assigns as it tests, so the match from the final successful check is what
            // is returned. Among the visible forms that fit, the last in Application.OpenForms is
            // taken.
            pump(() => (found = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && (fits == null || fits(f)))) != null);
            // On timeout the failure lists every open window and its message or title.
            Assert.True(found != null, typeof(T).Name + " not shown; " + shown());
            return found;
        }

        /// <summary>The open windows, for failure messages.</summary>
        internal static string shown()
        {
            // A form's message text is preferred to its title, so a message box shows what it
            // said.
            return "open: " + string.Join(" | ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + (message(f) ?? f.Text)));
        }

        /// <summary>Opens the route's list from the menu (docked; without a main window on its own) once rows fit.</summary>
        internal static frmListBase openList(PageComponentEnum route, Func<Form, bool> loaded)
        {
            // The snapshot lets the wait skip list windows already open. Without it, opening
            // ARAPDETAIL after RECEIPTMANAGEMENT could return the receipt list.
            var before = Application.OpenForms.Cast<Form>().ToList();
            menu(route).execute(false);
            return waitFor<frmListBase>(f => !before.Contains(f) && loaded(f));
        }

        /// <summary>
        /// The field is compared as a string; with no extra predicate, any row holding the value
        /// matches.
        /// </summary>
        internal static bool hasRow(Form list, string field, string value, Func<JObject, bool> and = null)
        {
            return rows(list).Any(r => (string)r[field] == value && (and == null || and(r)));
        }

        /// <summary>A toolbar item by name or, failing that, by text, in drop-downs too.</summary>
        internal static ToolStripItem tool(Form f, string key, ToolStrip strip = null)
        {
            // A recursive iterator that yields each item before its drop-down children, so nested
            // menu entries are searched too.
            IEnumerable<ToolStripItem> items(ToolStripItemCollection c)
            {
                foreach (ToolStripItem i in c)
                {
                    yield return i;
                    if (i is ToolStripDropDownItem d)
                        foreach (ToolStripItem s in items(d.DropDownItems)) yield return s;
                }
            }
            // With no strip given, every ToolStrip on the form is searched. Passing one matters
            // where two strips carry the same item, as with WriteOff's two "添加" buttons.
            var found = (strip == null ? all(f).OfType<ToolStrip>() : new[] { strip }).SelectMany(t => items(t.Items)).ToList();
            // A match by name across all items wins over any match by text. When neither matches,
            // First throws InvalidOperationException.
            return found.FirstOrDefault(i => i.Name == key) ?? found.First(i => i.Text == key);
        }

        /// <summary>Clicks a toolbar item (after the current step returns).</summary>
        internal static void press(Form f, string key, ToolStrip strip = null)
        {
            ToolStripItem item = tool(f, key, strip);
            // The click is posted, not run. A modal dialog it opens therefore does not block the
            // test; it runs on the next DoEvents inside pump.
            f.BeginInvoke(new Action(item.PerformClick));
        }

        internal static dDataControlBase field(Control f, string name)
        {
            // First throws if no data control on the form is bound to that field name.
            return all(f).OfType<dDataControlBase>().First(c => c.FieldName == name);
        }

        /// <summary>Sets a header field (a select box looks the value up afresh).</summary>
        internal static void set(Control f, string name, object value)
        {
            field(f, name).setValue(value);
        }

        internal static DataGridView grid(Form f, string name = "dgv")
        {
            // Bill forms name their main grid "dgv", so that is the default.
            return all(f).OfType<DataGridView>().First(d => d.Name == name);
        }

        internal static List<T> lines<T>(DataGridView dgv)
        {
            // Only rows whose Tag is a T are returned, so the grid's blank new row and untagged
            // rows drop out.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Tag).OfType<T>().ToList();
        }

        /// <summary>Types into a grid cell as the user does.</summary>
        internal static void edit(DataGridView dgv, int row, string field, string text)
        {
            // The column is found by its bound property, not its header text.
            DataGridViewColumn col = dgv.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == field);
            dgv.CurrentCell = dgv.Rows[row].Cells[col.Index];
            // BeginEdit(true) selects the cell text so setting Text replaces it. EndEdit then
            // commits it through the grid's own handlers. If editing cannot begin, EditingControl
            // is null and the next line throws.
            dgv.BeginEdit(true);
            dgv.EditingControl.Text = text;
            dgv.EndEdit();
        }

        /// <summary>In a pick list, ticks (clicks the first cell of) the rows whose field has one of the values and adds them.</summary>
        internal static bool pick(Form f, string field, params string[] values)
        {
            // Returns false without acting when the form is not a modal list or holds none of the
            // values, so the script keeps offering later forms to this step.
            if (!(f is frmListBase) || !f.Modal || !rows(f).Any(r => values.Contains((string)r[field]))) return false;
            DataGridView dgv = ((frmListBase)f).getGrid();
            // OnCellClick is protected, so reflection raises it as a real click would. That runs
            // the grid's own CellClick handling, which ticks the row.
            MethodInfo cellClick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Rows are matched through their bound JObject, so a row bound to anything else is
                // skipped.
                if (row.DataBoundItem is JObject r && values.Contains((string)r[field]))
                {
                    // the grid edits on enter: the current cell is moved off the tick column first
                    dgv.CancelEdit();
                    // Moving the current cell to column 1 first stops the click on the tick column
                    // from landing in an edit.
                    dgv.CurrentCell = row.Cells[1];
                    // Column 0 is the tick column.
                    cellClick.Invoke(dgv, new object[] { new DataGridViewCellEventArgs(0, row.Index) });
                }
            }
            // One press of "添加选择的记录" adds all rows ticked above.
            click(f, "添加选择的记录");
            return true;
        }

        /// <summary>
        /// Runs the action with the steps answering the dialogs it opens; returns once every step
        /// was taken and no dialog is left (the script is stopped then, so it touches no later test).
        /// </summary>
        internal static void answered(Action action, params Func<Form, bool>[] steps)
        {
            // Counts the steps that returned true; each step is wrapped so a true result bumps
            // this count.
            int taken = 0;
            // Disposing the script at the end of the using block stops its steps, even when the
            // assert throws.
            using (script(steps.Select(step => (Func<Form, bool>)(f => { bool t = step(f); if (t) taken++; return t; })).ToArray()))
            {
                action();
                // Waits until the count reaches the number of steps and no modal form is open. A
                // dialog still up, or a step that never fired, fails after pump's 20 s.
                Assert.True(pump(() => taken == steps.Length && !Application.OpenForms.Cast<Form>().Any(f => f.Modal)), "dialogs not answered; " + shown());
            }
        }

        /// <summary>A script step that keeps the text of a message box and answers it.</summary>
        internal static Func<Form, bool> answer(List<string> texts)
        {
            return f =>
            {
                // For a form with no message text this returns false, and the step waits for a
                // later form.
                string m = message(f);
                if (m == null) return false;
                // The text is kept before answering; WriteOffAboveOpenAmountRefused reads it from
                // texts[0].
                texts.Add(m);
                return ok(f);
            };
        }

        /// <summary>Saves a bill from its toolbar; done once the "保存成功" tip shows.</summary>
        internal static void save(Form bill)
        {
            // Success is judged by any MessageTip being open, whatever its text.
            press(bill, "Save");
            Assert.True(pump(() => Application.OpenForms.OfType<MessageTip>().Any()), "not saved; " + shown());
        }

        /// <summary>Approves a bill from its toolbar; done once the bill can no longer be saved.</summary>
        internal static void approve(Form bill)
        {
            press(bill, ButtonName.Approl.ToString());
            // Approval is judged by the Save item turning disabled.
            Assert.True(pump(() => !tool(bill, "Save").Enabled), "not approved; " + shown());
        }

        internal static decimal dec(JToken t)
        {
            return CommonUtils.cDecimal(t);
        }

        // ---- receipts and payments ----

        /// <summary>
        /// New receipt or payment: partner, account, the open bill picked from the partner's open
        /// bills, the amount spread over it with 分摊.
        /// </summary>
        static frmRpbillEdit rpbill(frmListBase list, string partner, string orgBillNum, decimal amount)
        {
            click(list, "新增");
            frmRpbillEdit bill = waitFor<frmRpbillEdit>();
            set(bill, "customerId", partner);
            set(bill, "clearingAccountId", "A02");
            // The pick step selects the partner's open bill in the modal list by its
            // arapDetailNum.
            answered(() => press(bill, "添加"), f => pick(f, "arapDetailNum", orgBillNum));
            // Exactly one line must appear before the amount is spread over it.
            Assert.True(pump(() => lines<ArayVerify>(bill.dgv).Count == 1), "no line added; " + shown());
            set(bill, "amount", amount);
            // With a single line, 分摊 gives it the whole header amount, e.g. 1000 becomes the
            // line's 1000, which the next wait checks.
            press(bill, "分摊");
            Assert.True(pump(() => lines<ArayVerify>(bill.dgv)[0].amount == amount));
            return bill;
        }

        /// <summary>Receipt against the customer's confirmed delivery: saved, approved, listed; the delivery's open amount drops by it.</summary>
        [Fact]
        public void Receipt()
        {
            // The listed receipt SK202506200001 marks the list as loaded.
            var list = openList(PageComponentEnum.RECEIPTMANAGEMENT, r => hasRow(r, "billNum", "SK202506200001"));
            frmRpbillEdit bill = rpbill(list, "C1", "XS202506100001", 1000);
            // the sales delivery: 9600, 5000 received before
            Assert.Equal(4600m, lines<ArayVerify>(bill.dgv)[0].unSettledAmount);
            // The number is read before saving so the saved bill can be found in the list
            // afterwards.
            string num = field(bill, "billNum").getText();
            save(bill);
            approve(bill);

            press(list, "刷新");
            // A02, set in rpbill, is expected to list as 工商银行.
            Assert.True(pump(() => hasRow(list, "billNum", num, r => (bool)r["confirmFlag"] && dec(r["amount"]) == 1000 && (string)r["accountName"] == "工商银行")), "receipt not listed");
            var ledger = openList(PageComponentEnum.ARAPDETAIL, r => hasRow(r, "arapDetailNum", "XS202506100001"));
            // 4600 open less the 1000 received leaves 3600.
            Assert.Equal(3600m, dec(rows(ledger).First(r => (string)r["arapDetailNum"] == "XS202506100001")["unSettledAmount"]));
        }

        [Fact]
        public void Payment()
        {
            var list = openList(PageComponentEnum.PAYMENTMANAGEMENT, r => hasRow(r, "billNum", "FK202506210001"));
            // a listed payment opens by its bill type with its write-off lines
            select(list, "billNum", "FK202506210001");
            click(list, "查看");
            // Matched by bill number so the seeded payment's view window is the one found.
            var seeded = waitFor<frmRpbillEdit>(f => field(f, "billNum").getText() == "FK202506210001");
            Assert.Equal("CR202506020001", lines<ArayVerify>(seeded.dgv).Single().orgBillNum);
            // Closed so that rpbill's waitFor<frmRpbillEdit> cannot return this window instead of
            // the new bill.
            seeded.Close();

            frmRpbillEdit bill = rpbill(list, "S1", "CR202506020001", 500);
            string num = field(bill, "billNum").getText();
            save(bill);
            approve(bill);

            press(list, "刷新");
            Assert.True(pump(() => hasRow(list, "billNum", num, r => (bool)r["confirmFlag"])), "payment not listed");
            var ledger = openList(PageComponentEnum.ARAPDETAIL, r => hasRow(r, "arapDetailNum", "CR202506020001"));
            // After the approved 500 payment, the test expects 12500 still open on CR202506020001.
            Assert.Equal(12500m, dec(rows(ledger).First(r => (string)r["arapDetailNum"] == "CR202506020001")["unSettledAmount"]));
        }

        /// <summary>Withdrawing an approved receipt gives the delivery its open amount back; then it can be deleted.</summary>
        [Fact]
        public void ReceiptWithdrawnAndDeleted()
        {
            var list = openList(PageComponentEnum.RECEIPTMANAGEMENT, r => rows(r).Count > 0);
            frmRpbillEdit bill = rpbill(list, "C1", "XS202506100001", 1000);
            string num = field(bill, "billNum").getText();
            save(bill);
            approve(bill);
            // Withdrawing approval makes Save available again, which the next wait checks.
            press(bill, ButtonName.UnApprol.ToString());
            Assert.True(pump(() => tool(bill, "Save").Enabled), "not withdrawn; " + shown());
            var ledger = openList(PageComponentEnum.ARAPDETAIL, r => hasRow(r, "arapDetailNum", "XS202506100001"));
            // Back to 4600: the withdrawn 1000 no longer counts against the delivery.
            Assert.Equal(4600m, dec(rows(ledger).First(r => (string)r["arapDetailNum"] == "XS202506100001")["unSettledAmount"]));

            // Delete is taken from toolStripMain specifically. The `ok` step handles the
            // confirmation that follows.
            answered(() => press(bill, "Delete", bill.toolStripMain), ok);
            Assert.True(pump(() => bill.IsDisposed || !bill.Visible), "not deleted; " + shown());
            press(list, "刷新");
            // The row count check stops a list caught mid-reload, with no rows yet, from passing
            // as "receipt gone".
            Assert.True(pump(() => !hasRow(list, "billNum", num) && rows(list).Count > 0), "receipt still listed");
        }

        /// <summary>The list names the employee the receipt was saved with, not the one it was created with.</summary>
        [Fact]
        public void ReceiptListsItsEmployee()
        {
            var list = openList(PageComponentEnum.RECEIPTMANAGEMENT, r => rows(r).Count > 0);
            frmRpbillEdit bill = rpbill(list, "C1", "XS202506100001", 1000);
            set(bill, "employeeId", "E003");
            string num = field(bill, "billNum").getText();
            save(bill);
            press(list, "刷新");
            Assert.True(pump(() => hasRow(list, "billNum", num, r => (string)r["employeeName"] == "李四")), "employee's name not listed");
        }

        /// <summary>A line written off above its open amount is refused on save with the line's figures.</summary>
        [Fact]
        public void WriteOffAboveOpenAmountRefused()
        {
            var list = openList(PageComponentEnum.RECEIPTMANAGEMENT, r => rows(r).Count > 0);
            frmRpbillEdit bill = rpbill(list, "C1", "XS202506100001", 1000);
            // The line is typed up to 5000 against 4600 open.
            edit(bill.dgv, 0, "amount", "5000");
            set(bill, "amount", 5000m);
            var texts = new List<string>();
            answered(() => press(bill, "Save"), answer(texts));
            // The refusal names both figures with two decimals: 4600.00 open and 5000.00 written
            // off.
            Assert.StartsWith("本次核销金额不能大于未核销金额", texts[0]);
            Assert.Contains("未核销金额：4600.00", texts[0]);
            Assert.Contains("本次核销金额：5000.00", texts[0]);
        }

        // ---- other income and expenses ----

        static void otherRpbill(PageComponentEnum route, string seeded, string item)
        {
            // The seeded bill's row marks the list as loaded.
            var list = openList(route, r => hasRow(r, "billNum", seeded));
            click(list, "新增");
            var bill = waitFor<frmOtherRpbillEdit>();
            set(bill, "clearingAccountId", "A01");
            answered(() => press(bill, "添加"), f => pick(f, "incexpTypeName", item));
            DataGridView dgv = grid(bill);
            Assert.True(pump(() => lines<IncexpDetail>(dgv).Count == 1), "no line added; " + shown());
            // The picked item's line gets 350, which the list must then show as the bill amount.
            edit(dgv, 0, "amount", "350");
            string num = field(bill, "billNum").getText();
            save(bill);
            approve(bill);
            press(list, "刷新");
            Assert.True(pump(() => hasRow(list, "billNum", num, r => (bool)r["confirmFlag"] && dec(r["amount"]) == 350)), "bill not listed");
        }

        [Fact]
        public void OtherReceive()
        {
            otherRpbill(PageComponentEnum.OTHERRECEIVE, "QTSR202506220001", "房租收入");
        }

        [Fact]
        public void OtherPayment()
        {
            otherRpbill(PageComponentEnum.OTHERPAYMENT, "QTZC202506230001", "运费");
        }

        // ---- other receivables and payables ----

        static frmBillEdit otherArap(PageComponentEnum route, string partner, out frmListBase list)
        {
            // The list is accepted as soon as rows(r) gives a non-null result.
            list = openList(route, r => rows(r) != null);
            click(list, "新增");
            var bill = waitFor<frmBillEdit>();
            set(bill, "customerId", partner);
            return bill;
        }

        static void otherArapSaved(PageComponentEnum route, string partner, string item)
        {
            var bill = otherArap(route, partner, out frmListBase list);
            answered(() => press(bill, "添加"), f => pick(f, "incexpTypeName", item));
            DataGridView dgv = grid(bill);
            Assert.True(pump(() => lines<IncexpDetail>(dgv).Count == 1), "no line added; " + shown());
            edit(dgv, 0, "amount", "420");
            // Other receivables and payables number their bills in arapDetailNum rather than
            // billNum.
            string num = field(bill, "arapDetailNum").getText();
            save(bill);
            approve(bill);
            press(list, "刷新");
            Assert.True(pump(() => hasRow(list, "arapDetailNum", num, r => (bool)r["confirmFlag"])), "bill not listed");
        }

        [Fact]
        public void OtherReceivable()
        {
            otherArapSaved(PageComponentEnum.OTHERYS, "C2", "其他收入");
        }

        [Fact]
        public void OtherPayable()
        {
            otherArapSaved(PageComponentEnum.OTHERYF, "S2", "办公费");
        }

        // ---- write-off, ledger, transfer ----

        /// <summary>Advance receipt set against the customer's receivable: both lose the amount written off.</summary>
        [Fact]
        public void WriteOff()
        {
            var list = openList(PageComponentEnum.ARAPVERIFY, r => rows(r) != null);
            click(list, "新增");
            var bill = waitFor<frmArayVerifyMasterEdit>();
            set(bill, "customerId", "C1");
            // toolStripButtons adds to dgv, the advance-receipt side.
            answered(() => press(bill, "添加", all(bill).OfType<ToolStrip>().First(t => t.Name == "toolStripButtons")), f => pick(f, "arapDetailNum", "QCSK202506010001"));
            Assert.True(pump(() => lines<ArayVerify>(bill.dgv).Count == 1), "no advance added");
            // toolStripButtons1 adds to dgv1, the receivable side; both items are named "添加".
            answered(() => press(bill, "添加", all(bill).OfType<ToolStrip>().First(t => t.Name == "toolStripButtons1")), f => pick(f, "arapDetailNum", "XS202506100001"));
            Assert.True(pump(() => lines<ArayVerify>(bill.dgv1).Count == 1), "no receivable added");
            // Both sides get the same 300, the amount set off against each other.
            edit(bill.dgv, 0, "amount", "300");
            edit(bill.dgv1, 0, "amount", "300");
            string num = field(bill, "billNum").getText();
            save(bill);
            approve(bill);

            press(list, "刷新");
            Assert.True(pump(() => hasRow(list, "billNum", num, r => (bool)r["confirmFlag"])), "write-off not listed");
            var ledger = openList(PageComponentEnum.ARAPDETAIL, r => hasRow(r, "arapDetailNum", "XS202506100001"));
            // 4600 open less 300 written off leaves 4300.
            Assert.Equal(4300m, dec(rows(ledger).First(r => (string)r["arapDetailNum"] == "XS202506100001")["unSettledAmount"]));
            // The test expects the advance QCSK202506010001 to have 500 open after giving up 300.
            Assert.Equal(500m, dec(rows(ledger).First(r => (string)r["arapDetailNum"] == "QCSK202506010001")["unSettledAmount"]));
        }

        [Fact]
        public void ArapDetail()
        {
            var ledger = openList(PageComponentEnum.ARAPDETAIL, r => hasRow(r, "arapDetailNum", "XS202506100001"));
            Assert.Equal(4600m, dec(rows(ledger).First(r => (string)r["arapDetailNum"] == "XS202506100001")["unSettledAmount"]));
            // CR202506020001's full amount of 33000, as against its open amount checked in
            // Payment.
            Assert.Equal(33000m, dec(rows(ledger).First(r => (string)r["arapDetailNum"] == "CR202506020001")["amount"]));
        }

        [Fact]
        public void AccountTransfer()
        {
            // Set only by the last step, once the list shows the approved transfer.
            bool done = false;
            // Each step acts only on the form it is waiting for and returns false for any other,
            // so the steps fire in order as the windows appear.
            using (script(
                f => { if (!(f is frmListBase)) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmAccountTransEdit)) return false;
                    set(f, "payAccountId", "A01");
                    set(f, "receiveAccountId", "A02");
                    set(f, "amount", 300m);
                    // Approl is pressed by the next step only once it turns enabled, i.e. once the
                    // transfer has been saved.
                    press(f, "Save");
                    return true;
                },
                // saved: approving is offered once the transfer exists
                f => { if (!(f is frmAccountTransEdit) || !tool(f, "Approl").Enabled) return false; press(f, "Approl"); return true; },
                f => { if (!(f is frmAccountTransEdit) || !all(f).OfType<Label>().Any(l => l.Text == "已审核" && l.Visible)) return false; press(f, "Close"); return true; },
                f =>
                {
                    // A01, set as the paying account, is expected to list as 现金 with the confirmed
                    // 300.
                    if (!(f is frmListBase) || !hasRow(f, "payAccountName", "现金", r => (bool)r["confirmFlag"] && dec(r["amount"]) == 300)) return false;
                    done = true;
                    // Closing the list here ends the flow started by execute(true).
                    f.Close();
                    return true;
                }))
                menu(PageComponentEnum.ACCOUNTTRANS).execute(true);
            // Fails if the approved transfer never appeared in the list before execute returned.
            Assert.True(done);
        }

        // ---- opening balances ----

        [Fact]
        public void OpeningReceivables()
        {
            // The list field and a seeded value mark the list as loaded. The fill step creates a
            // record expected to list as 期初测试, and the change step edits it to 期初测试二.
            crud(PageComponentEnum.INITAR, "description", "期初欠款", typeof(frmInitArEdit),
                f => { type(f, "部门", "D02"); type(f, "客户", "C2"); type(f, "初始余额", "1200"); type(f, "备注", "期初测试"); }, "期初测试",
                f => type(f, "备注", "期初测试二"), "期初测试二");
        }

        [Fact]
        public void OpeningPayables()
        {
            crud(PageComponentEnum.INITAP, "description", "期初应付", typeof(frmInitApEdit),
                f => { type(f, "部门", "D03"); type(f, "供应商", "S1"); type(f, "初始余额", "900"); type(f, "备注", "期初测试"); }, "期初测试",
                f => type(f, "备注", "期初测试二"), "期初测试二");
        }

        [Fact]
        public void OpeningAdvanceReceipts()
        {
            crud(PageComponentEnum.INITYS, "description", "期初预收", typeof(frmInitYsEdit),
                f => { type(f, "部门", "D02"); type(f, "客户", "C2"); type(f, "初始余额", "700"); type(f, "备注", "期初测试"); }, "期初测试",
                f => type(f, "备注", "期初测试二"), "期初测试二");
        }

        [Fact]
        public void OpeningAdvancePayments()
        {
            crud(PageComponentEnum.INITYF, "description", "期初预付", typeof(frmInitYfEdit),
                f => { type(f, "部门", "D03"); type(f, "供应商", "S2"); type(f, "初始余额", "400"); type(f, "备注", "期初测试"); }, "期初测试",
                f => type(f, "备注", "期初测试二"), "期初测试二");
        }

        // ---- finance masters ----

        [Fact]
        public void ClearingAccounts()
        {
            crud(PageComponentEnum.CLEARINGACCOUNT, "accountName", "工商银行", typeof(frmClearingAccountEdit),
                f => { type(f, "编码", "09"); type(f, "账户名称", "建设银行"); type(f, "开户银行", "建设银行浦东支行"); }, "建设银行",
                f => type(f, "账户名称", "建设银行二"), "建设银行二");
        }

        [Fact]
        public void ClearingAccountOpeningBalances()
        {
            // The opening amount is matched as text, so the seeded 100000 and the expected 2500
            // and 3000 are given as strings.
            crud(PageComponentEnum.CLEARINGACCINIT, "initAmount", "100000", typeof(frmClearingAccountInitEdit),
                f => { type(f, "结算账户", "A03"); type(f, "部门", "D01"); type(f, "期初金额", "2500"); }, "2500",
                f => type(f, "期初金额", "3000"), "3000");
        }

        [Fact]
        public void IncomeTypes()
        {
            crud(PageComponentEnum.INCEXPTYPERECEIVE, "incexpTypeName", "房租收入", typeof(frmIncexpTypeEdit),
                f => { type(f, "编号", "09"); type(f, "项目名称", "利息收入"); }, "利息收入",
                f => type(f, "项目名称", "存款利息"), "存款利息");
        }

        [Fact]
        public void ExpenseTypes()
        {
            crud(PageComponentEnum.INCEXPTYPEPAYMENT, "incexpTypeName", "运费", typeof(frmIncexpTypeEdit),
                f => { type(f, "编号", "09"); type(f, "项目名称", "差旅费"); }, "差旅费",
                f => type(f, "项目名称", "招待费"), "招待费");
        }

        [Fact]
        public void InvoiceTypes()
        {
            // The tax rate is typed as 0.06 into the 税率(%) box; only the invoice type name is
            // checked in the list.
            crud(PageComponentEnum.INVOICETYPE, "invoiceTypeName", "不开票", typeof(frmInvoiceTypeEdit),
                f => { type(f, "编码", "09"); type(f, "发票类型", "电子发票"); type(f, "税率(%)", "0.06"); }, "电子发票",
                f => type(f, "发票类型", "电子普通发票"), "电子普通发票");
        }

        [Fact]
        public void ClearingTypes()
        {
            crud(PageComponentEnum.CLEARINGTYPE, "clearingTypeName", "支票", typeof(frmClearingTypeEdit),
                f => { type(f, "编码", "09"); type(f, "结算方式", "汇票"); type(f, "结算账户", "A02"); }, "汇票",
                f => type(f, "结算方式", "银行汇票"), "银行汇票");
        }

        [Fact]
        public void PaymentTerms()
        {
            crud(PageComponentEnum.PAYMENTAGERIP, "paymentExpiryName", "月结30天", typeof(frmPaymentExpiryEdit),
                f => { type(f, "编码", "09"); type(f, "期限名称", "月结60天"); type(f, "天数", "60"); }, "月结60天",
                f => type(f, "期限名称", "月结90天"), "月结90天");
        }
    }
}
