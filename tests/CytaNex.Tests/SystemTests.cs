/*
 * Exercises the system functions by opening their routes through ComponentUtils, answering each
 * dialog with scripted steps and then checking what the server returns through HttpUtils. The
 * constructor gives each test a reset, signed-in server. Dispose closes leftover forms, resets the
 * server and signs in again, reloads the options and puts back the globals captured in the field
 * initializers, so later tests start from the same state. Steps recognise forms by type, by type
 * name, or by the private msgbox_text field of message boxes. until pumps the message loop while a
 * list, label or log fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service;
using CytaNex.service.attachment;
using CytaNex.service.billtype;
using CytaNex.service.billtype.otherstock;
using CytaNex.service.goodsInit;
using CytaNex.service.system;
using CytaNex.service.system.option;
using CytaNex.system;
using CytaNex.menus;
using Xunit;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The system functions as the menu opens them: start of business, period closing, cost
    /// recalculation, data clearing, options, user defaults, tools, users and roles, bill types and
    /// numbering, attachments, and the cloud print server.
    /// </summary>
    [Collection("StandIn")]
    public class SystemTests : IDisposable
    {
        /// <summary>
        /// Shared through the StandIn collection, so tests in this and other classes run one at a
        /// time against the same server.
        /// </summary>
        readonly StandInFixture server;
        // the globals the options and the sign-in change, put back for the other test classes
        readonly List<SystemVariable> variables0 = SysGlobal.variables;
        /// <summary>
        /// Field initializers run before the constructor body signs in, so these hold the values
        /// from before the test. The three digit settings are kept in this order and restored by
        /// index in Dispose.
        /// </summary>
        readonly int[] digits0 = { CommonUtils.DP_UnitPrice, CommonUtils.DP_Qty, CommonUtils.DP_Amount };
        readonly bool zero0 = CommonUtils.NumFmt_Zero_digit;
        /// <summary>
        /// Restored because a test signs in as another user and the permission list follows the
        /// sign-in.
        /// </summary>
        readonly List<CytaNex.entity.System.FunctionPermission> permission0 = MainService.permission;

        public SystemTests(StandInFixture server)
        {
            this.server = server;
            server.Reset();
            server.SignIn();
            // Supplies a bare form when no MDI form has been set, so code that reads
            // CommonUtils.MdiForm finds one.
            if (CommonUtils.MdiForm == null) CommonUtils.MdiForm = new Form();
        }

        public void Dispose()
        {
            // ToList copies the forms first because closing them changes Application.OpenForms.
            // Forms that report InvokeRequired, and the MDI form, are left open.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f != CommonUtils.MdiForm).ToList()) f.Close();
            server.Reset();
            server.SignIn();
            // Reloaded after the reset so SysOption again reflects the server's seeded options,
            // not ones a test saved.
            SysOption.GetInstance().load();
            SysGlobal.variables = variables0;
            CommonUtils.DP_UnitPrice = digits0[0];
            CommonUtils.DP_Qty = digits0[1];
            CommonUtils.DP_Amount = digits0[2];
            CommonUtils.NumFmt_Zero_digit = zero0;
            // Comes after the digit settings and the zero-digit flag have been put back.
            DataFormat.Reset();
            MainService.permission = permission0;
        }

        /// <summary>The route's service as the menu makes it.</summary>
        static IServiceBase route(PageComponentEnum route)
        {
            // This is the same lookup the menu uses, so each test runs the registered service for
            // the route.
            return ComponentUtils.getUtils().getService(route);
        }

        // ---- answering the dialogs ----

        /// <summary>The text of a message box, or null for any other form.</summary>
        static string text(Form f)
        {
            // Message boxes are told apart by their private msgbox_text field, read by reflection;
            // for any other form the result is null.
            var field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>A step that answers the next message box with OK and keeps its text.</summary>
        static Func<Form, bool> ok(List<string> seen)
        {
            return f =>
            {
                // Returns false for anything that is not a message box, so the step is kept for
                // one.
                if (text(f) == null) return false;
                seen.Add(text(f));
                f.DialogResult = DialogResult.OK;
                return true;
            };
        }

        /// <summary>A step acting on the form of this type.</summary>
        static Func<Form, bool> on(string type, Func<Form, bool> act)
        {
            // Matches on the type's simple name, so a form type can be named without referring to
            // it; act can still return false to pass over a form of the right type.
            return f => f.GetType().Name == type && act(f);
        }

        static Func<Form, bool> on(string type, Action<Form> act)
        {
            // Once the type matches, the Action overload always counts as handled.
            return on(type, f => { act(f); return true; });
        }

        static T named<T>(Control f, string name) where T : Control
        {
            // First throws when nothing matches, failing the step with an exception.
            return all(f).OfType<T>().First(c => c.Name == name);
        }

        static ToolStripItem item(Control f, string name)
        {
            // Searches only the top-level items of each ToolStrip, not the items inside
            // drop-downs.
            return all(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).First(i => i.Name == name);
        }

        /// <summary>Runs the message loop until the condition holds (20 s at most).</summary>
        static bool until(Func<bool> done)
        {
            // The deadline is 20 seconds from the call; on timeout the loop returns false, and
            // callers assert on that.
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                // DoEvents lets pending messages, such as posted clicks and grid updates, run on
                // this thread while waiting; the 10 ms sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        // ---- the server's answers ----

        static List<SystemVariable> variables()
        {
            // Read fresh from the server rather than from SysGlobal, so the assertions see what
            // was actually saved.
            return HttpUtils.Url(Api.LoadSystemVariable).post<List<SystemVariable>>().data;
        }

        static string variable(string name)
        {
            // First throws when no variable has that name.
            return variables().First(v => v.variableName == name).variableValue;
        }

        static List<JObject> rows(PageComponentEnum page, string display, string value)
        {
            // Rows as the select list for that page loads them, given the display and value field
            // names.
            return new CommonSelectDataList(page, display, value).loadData();
        }

        static JObject get(string type, string key)
        {
            // Fetches a single record by type and key through FormGet.
            return HttpUtils.Url(Api.FormGet).SetQueryParam("type", type).SetQueryParam("key", key).getResp<JObject>().data;
        }

        // ---- start of business, period closing, costs, data clearing ----

        [Fact]
        public void StartOfBusinessLocksOpeningStock()
        {
            // the stand-in is seeded as not yet started
            SysOption.GetInstance().load();
            // Two message boxes follow the click; both are answered with OK, and the last text
            // kept is the one checked below.
            var seen = new List<string>();
            using (script(
                on("frmStartBusiness", f => { Assert.True(named<Button>(f, "btStart").Enabled); click(f, "启用系统"); }),
                ok(seen),
                ok(seen)))
            {
                route(PageComponentEnum.STARTSYSTEM).execute();
            }
            Assert.Equal("系统启用成功！", seen.Last());
            // Both the stored variable and the reloaded SysOption must show that the system has
            // started.
            Assert.Equal("1", variable("SYS_START"));
            Assert.True(SysOption.GetInstance().SYS_START);

            // the opening stock page now offers no adding, deleting, saving or importing
            var adp = (CommonListAdpter)((ListServiceBase)route(PageComponentEnum.INV)).getListAdpter();
            // A fresh ToolStrip filled by the adapter lets the buttons' enabled state be read
            // without showing the page.
            var tools = new ToolStrip();
            adp.BuildToolStrip(tools);
            Assert.False(tools.Items.Cast<ToolStripItem>().First(i => i.Text == "新增").Enabled);
            Assert.False(tools.Items.Cast<ToolStripItem>().First(i => i.Text == "保存").Enabled);
        }

        [Fact]
        public void ClosingAPeriodOpensTheNext()
        {
            var seen = new List<string>();
            string period = null;
            using (script(
                on("frmBalaPeriodInv", f =>
                {
                    // Returns false while the 结账 button is still disabled.
                    if (!named<Button>(f, "btBala").Enabled) return false;
                    // The last row's first cell is taken as the period being closed; it feeds both
                    // the expected message and the status lookup below.
                    period = named<DataGridView>(f, "dgv").Rows.Cast<DataGridViewRow>().Last().Cells[0].Value.ToString();
                    click(f, "结账");
                    return true;
                }),
                ok(seen),
                ok(seen),
                on("frmBalaPeriodInv", f => click(f, "关闭"))))
            {
                route(PageComponentEnum.BALPERIODENDING).execute();
            }
            Assert.Equal("期间[" + period + "]结账完成！", seen.Last());
            // Read from the server after the form has closed.
            var periods = HttpUtils.Url(Api.getBalaPeriodInv).post<List<JObject>>().data;
            Assert.Equal("2", (string)periods.First(p => (string)p["period"] == period)["status"]);
            Assert.Equal("0", (string)periods.Last()["status"]);
            // Ordinal comparison: the newly opened period's string must sort after the closed one,
            // character by character.
            Assert.True(string.CompareOrdinal((string)periods.Last()["period"], period) > 0);
        }

        [Fact]
        public void RecalculatedCostOfABill()
        {
            // the notebook sold on 2025-06-10: 5 opening (14500) + 10 bought (30000) before it
            Assert.Equal(5900m, (decimal)get("SALEOUT", "SO1")["details"]["list"].First(l => (string)l["goodsId"] == "GD1")["cost"]);
            string done = null;
            using (script(
                on("frmCalculateCost", f => click(f, "开始计算")),
                on("frmCalculateCost", f =>
                {
                    // Returns false until the progress label starts with 成本计算完成; only then is the
                    // form closed.
                    done = named<Label>(f, "lblProgress").Text;
                    if (!done.StartsWith("成本计算完成")) return false;
                    click(f, "关闭");
                    return true;
                })))
            {
                route(PageComponentEnum.CALCCOST).execute();
            }
            // The expected count comes from the server's current bill list, so the message must
            // name the number of bills actually recalculated.
            int bills = HttpUtils.Url(Api.getCurrentTransIdList).post<List<TransIdNum>>().data.Count;
            Assert.Equal("成本计算完成，共计算" + bills + "张单据。", done);
            decimal cost = (decimal)get("SALEOUT", "SO1")["details"]["list"].First(l => (string)l["goodsId"] == "GD1")["cost"];
            // Weighted average over 5 + 10 = 15 units: 44500 / 15 = 2966.666..., and times 2 that
            // is 5933.333..., rounded to 5933.33.
            Assert.Equal(Math.Round(44500m / 15 * 2, 2), cost);
        }

        [Fact]
        public void ClearedDataLeavesNoBills()
        {
            // Purchase bills must exist before clearing, or the empty checks below would prove
            // nothing.
            Assert.NotEmpty(rows(PageComponentEnum.PURCHASEIN, "transNum", "transId"));
            var seen = new List<string>();
            using (script(
                on("frmClearData", f => click(f, "清除数据")),
                ok(seen),
                ok(seen)))
            {
                route(PageComponentEnum.IMPORTORCLEAR).execute();
            }
            Assert.StartsWith("数据清除完成", seen.Last());
            Assert.Empty(rows(PageComponentEnum.PURCHASEIN, "transNum", "transId"));
            Assert.Empty(rows(PageComponentEnum.SALEOUT, "transNum", "transId"));
            // Goods are not bills and must survive the clear.
            Assert.NotEmpty(rows(PageComponentEnum.GOODS, "goodsName", "goodsId"));
        }

        // ---- options, user defaults, tools ----

        [Fact]
        public void SavedOptionsReadBack()
        {
            using (script(on("frmOption", f =>
            {
                named<TextBox>(f, "COMPANY").Text = "新华电脑商行";
                named<TextBox>(f, "DF_NUM_QTY").Text = "3";
                named<CheckBox>(f, "BillColumnTax").Checked = true;
                click(f, "保存(&S)");
            })))
            {
                route(PageComponentEnum.SYSPARAM).execute();
            }
            Assert.Equal("新华电脑商行", variable("COMPANY"));
            Assert.Equal("2", variable("BillColumnTax"));
            // Export_Rows was left untouched on the form and must still read 10000 after the save.
            Assert.Equal("10000", variable("Export_Rows"));
            Assert.Equal("新华电脑商行", SysGlobal.getCompany().Company);
            Assert.Equal("2", SysGlobal.getVaiable("BillColumnTax"));

            // The form is opened a second time and must load the saved values, including the
            // quantity digits, which are not checked on the server above.
            string company = null, qty = null;
            bool tax = false;
            using (script(on("frmOption", f =>
            {
                company = named<TextBox>(f, "COMPANY").Text;
                qty = named<TextBox>(f, "DF_NUM_QTY").Text;
                tax = named<CheckBox>(f, "BillColumnTax").Checked;
                click(f, "关闭(&C)");
            })))
            {
                route(PageComponentEnum.SYSPARAM).execute();
            }
            Assert.Equal("新华电脑商行", company);
            Assert.Equal("3", qty);
            Assert.True(tax);
        }

        /// <summary>
        /// The user defaults form as SETTINGS shows it (the route restarts the program on OK, so the
        /// form is shown here on its own).
        /// </summary>
        [Fact]
        public void UserDefaultsAreSaved()
        {
            var seen = new List<string>();
            DialogResult result;
            using (script(
                f =>
                {
                    // Waits until the warehouse select shows W01, so the value is changed only
                    // after the form has loaded it.
                    if (!(f is frmUserDefault) || ((dynamicSelect(f, "selWarehouse")).getValueString() != "W01")) return false;
                    dynamicSelect(f, "selWarehouse").setValue("W02");
                    click(f, "确定");
                    return true;
                },
                ok(seen)))
            {
                result = new frmUserDefault().ShowDialog();
            }
            Assert.Equal(DialogResult.OK, result);
            // A fresh load from the server; the department, which was not edited, must keep D01.
            UserVariableUtils uv = new UserVariableUtils().load();
            Assert.Equal("W02", uv.warehouseId);
            Assert.Equal("D01", uv.deptId);
        }

        static ValteZo.Controls.Data.dSelectBox dynamicSelect(Form f, string name)
        {
            return named<ValteZo.Controls.Data.dSelectBox>(f, name);
        }

        [Fact]
        public void ToolsTestTheConnection()
        {
            string log = null;
            using (script(
                on("frmTools", f => click(f, "测试连接")),
                on("frmTools", f =>
                {
                    // Returns false while the log is empty, so the form stays open until the
                    // connection test has written to it.
                    log = named<TextBox>(f, "txtLog").Text;
                    if (log.Length == 0) return false;
                    click(f, "关闭");
                    return true;
                })))
            {
                route(PageComponentEnum.TESTTOOLSPAGE).execute();
            }
            Assert.Contains("连接正常", log);
        }

        // ---- users and roles ----

        [Fact]
        public void AUserAddedWithARoleSeesOnlyWhatTheRolePermits()
        {
            // A null result means the sign-in succeeded, as with the other calls to login.
            Assert.Null(frmLogin.login("admin", "admin", "001"));
            var seen = new List<string>();
            using (script(
                on("frmUserManage", f => { named<TabControl>(f, "tabMain").SelectedIndex = 1; f.BeginInvoke(new Action(item(f, "tsbRoleAdd").PerformClick)); }),
                on("frmRoleEdit", f => { named<TextBox>(f, "txtRoleName").Text = "仓管员"; click(f, "确定"); }),
                on("frmUserManage", f =>
                {
                    // Returns false until the new role's row appears in the role grid.
                    DataGridView roles = named<DataGridView>(f, "dgvRole");
                    DataGridViewRow row = roles.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == "仓管员");
                    if (row == null) return false;
                    // The permissions below are set and saved while the new role's row is current.
                    roles.CurrentCell = row.Cells[0];
                    // 商品: only 查看
                    Control goods = all(f).First(c => c is UserControl && all(c).OfType<Label>().Any(l => l.Text == "商品"));
                    all(goods).OfType<CheckBox>().First(c => c.Text == "查看").Checked = true;
                    click(f, "保存权限");
                    return true;
                }),
                ok(seen),
                on("frmUserManage", f => { named<TabControl>(f, "tabMain").SelectedIndex = 0; f.BeginInvoke(new Action(item(f, "tsbUserAdd").PerformClick)); }),
                on("frmUserEdit", f =>
                {
                    // The role list fills after the form opens, so the step returns false until it
                    // has items.
                    ComboBox role = named<ComboBox>(f, "cmbRole");
                    if (role.Items.Count == 0) return false;
                    named<TextBox>(f, "txtUserName").Text = "ck";
                    named<TextBox>(f, "txtName").Text = "李四";
                    named<TextBox>(f, "txtPassword").Text = "ck123";
                    // The role items' type is not referred to here, so roleName is read by
                    // reflection. If the role is missing, FindIndex gives -1 and nothing is
                    // selected.
                    role.SelectedIndex = role.Items.Cast<object>().ToList().FindIndex(r => (string)r.GetType().GetProperty("roleName").GetValue(r) == "仓管员");
                    click(f, "确定");
                    return true;
                }),
                on("frmUserManage", f =>
                {
                    // Waits for the new user's row before closing the manager.
                    if (!named<DataGridView>(f, "dgvUser").Rows.Cast<DataGridViewRow>().Any(r => (string)r.Cells[0].Value == "ck")) return false;
                    click(f, "关闭");
                    return true;
                })))
            {
                route(PageComponentEnum.USERMANAGER).execute();
            }
            Assert.Equal(new[] { "角色[仓管员]的权限已保存！" }, seen);

            // Signs the server session in as the new user so the calls that follow see that user's
            // permissions.
            server.SignIn("ck", "ck123");
            var info = HttpUtils.Url(Api.GetSystemInfo).post<JObject>().data;
            var permission = info["systemInfo"]["permission"].Select(p => (string)p["functionId"] + ":" + (string)p["permissions"]).ToList();
            // Goods is the only function granted, matching the single box that was ticked.
            Assert.Equal(new[] { "Goods:0" }, permission);
            var actions = get("GOODS", "GD1")["actionList"];
            // The goods record's action list must allow View and deny Save for this user.
            Assert.True((bool)actions.First(a => (string)a["key"] == "View")["permission"]);
            Assert.False((bool)actions.First(a => (string)a["key"] == "Save")["permission"]);
        }

        // ---- bill types and numbering ----

        static string nextNumber(string billTypeId)
        {
            // Asks the server for the next TransMain number for that bill type.
            return HttpUtils.Url(Api.genBillNum).SetQueryParam("billTable", "TransMain").SetQueryParam("billTypeId", billTypeId).post<string>().data;
        }

        [Fact]
        public void ABillTypesPrefixShowsInTheNextNumber()
        {
            using (script(on("frmCodeSettting", f =>
            {
                DataGridView dgv = named<DataGridView>(f, "dgv");
                DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == "1001");
                if (row == null) return false;
                // Cells are addressed by column name; the counter part is set to three digits
                // wide.
                row.Cells["prefix"].Value = "CG";
                row.Cells["codeType"].Value = "yyMMdd";
                row.Cells["numLen"].Value = 3;
                click(f, "保存");
                return true;
            })))
            {
                route(PageComponentEnum.CODINGRULES).execute();
            }
            // The number is built as prefix CG, then today's date as yyMMdd (six digits), then the
            // first counter value padded to numLen 3, which gives 001.
            Assert.Equal("CG" + DateTime.Today.ToString("yyMMdd") + "001", nextNumber("1001"));
        }

        /// <summary>A rule with an empty 日期格式 numbers without a date part, as its 示例 shows.</summary>
        [Fact]
        public void AnEmptyDateFormatLeavesTheDateOut()
        {
            using (script(on("frmCodeSettting", f =>
            {
                DataGridViewRow row = named<DataGridView>(f, "dgv").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells[0].Value == "1001");
                if (row == null) return false;
                row.Cells["prefix"].Value = "WXD";
                row.Cells["codeType"].Value = "";
                row.Cells["numLen"].Value = 3;
                row.Cells["suffix"].Value = "S";
                click(f, "保存");
                return true;
            })))
            {
                route(PageComponentEnum.CODINGRULES).execute();
            }
            // With no date part the number is prefix, counter and suffix: WXD + 001 + S.
            Assert.Equal("WXD001S", nextNumber("1001"));
        }

        /// <summary>Opens the route's list from the menu (docked) once its rows have loaded.</summary>
        static frmListBase openList(PageComponentEnum page, Func<List<JObject>, bool> loaded)
        {
            ((ListServiceBase)route(page)).execute(false);
            // Polls the open list forms for the newest visible one whose bound rows satisfy
            // loaded; the assignment inside the lambda hands that form out.
            frmListBase list = null;
            Assert.True(until(() => (list = Application.OpenForms.OfType<frmListBase>().LastOrDefault(f => f.Visible && loaded(listRows(f)))) != null), page + " not listed");
            return list;
        }

        static List<JObject> listRows(frmListBase list)
        {
            // Rows whose DataBoundItem is not a JObject, such as a new-row placeholder, are
            // dropped.
            return list.getGrid().Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as JObject).Where(r => r != null).ToList();
        }

        [Fact]
        public void ABillTypeEditedFromItsList()
        {
            frmListBase list = openList(PageComponentEnum.BILLTYPE, rs => rs.Any(r => (string)r["billTypeId"] == "1003"));
            DataGridView grid = list.getGrid();
            // WinForms refuses an invisible cell as CurrentCell, so the row's first visible cell
            // is used; this row becomes the one View opens.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)((JObject)r.DataBoundItem)["billTypeId"] == "1003").Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            using (script(
                f =>
                {
                    if (!(f is frmBillTypeEdit)) return false;
                    all(f).OfType<ValteZo.Controls.Data.dTextBox>().First(c => c.FieldName == "prefix").Text = "SO";
                    click(f, "确定");
                    return true;
                }))
            {
                // Clicked inside the script so that the edit dialog it opens is answered.
                item(list, "View").PerformClick();
            }
            // Polled, because the list shows the changed prefix only after it reloads.
            Assert.True(until(() => listRows(list).Any(r => (string)r["billTypeId"] == "1003" && (string)r["prefix"] == "SO")));
            // Only the prefix and the yyyyMMdd date part are checked, not the counter after them.
            Assert.StartsWith("SO" + DateTime.Today.ToString("yyyyMMdd"), nextNumber("1003"));
        }

        [Fact]
        public void ANewOtherStockInTypeBelongsToItsPage()
        {
            ListServiceBase list = (ListServiceBase)route(PageComponentEnum.BILLTYPEOTHERINSTOCK);
            using (script(f =>
            {
                if (!(f is frmBillTypeEdit)) return false;
                all(f).OfType<ValteZo.Controls.Data.dTextBox>().First(c => c.FieldName == "billTypeId").Text = "1103";
                all(f).OfType<ValteZo.Controls.Data.dTextBox>().First(c => c.FieldName == "billTypeName").Text = "盘盈入库";
                all(f).OfType<ValteZo.Controls.Data.dTextBox>().First(c => c.FieldName == "prefix").Text = "PY";
                click(f, "确定");
                return true;
            }))
            {
                Assert.True(list.getListAdpter().editService.createForm());
            }
            var types = rows(PageComponentEnum.BILLTYPEOTHERINSTOCK, "billTypeName", "billTypeId");
            JObject added = types.First(t => (string)t["billTypeId"] == "1103");
            // Created from the other-stock-in list, the type is tied to that page and has dc 1.
            Assert.Equal("OTHERINSOCK", (string)added["page"]);
            Assert.Equal(1, (int)added["dc"]);
            Assert.StartsWith("PY", nextNumber("1103"));
        }

        // ---- attachments ----

        [Fact]
        public void AnAttachmentIsUploadedOpenedAndDeleted()
        {
            // The record keeps this file's name and extension, which the checks below compare.
            string file = Path.Combine(Path.GetTempPath(), "报价说明.txt");
            File.WriteAllText(file, "附件内容");
            using (script(
                f =>
                {
                    if (!(f is frmAttachEdit)) return false;
                    // The button opens a file chooser, and the next step answers it with this
                    // path.
                    click(f, "...");
                    return true;
                },
                f => fileDialog(f, file),
                f =>
                {
                    // Waits until the chosen path has reached txtFile before filling in the memo
                    // and confirming.
                    if (!(f is frmAttachEdit) || named<TextBox>(f, "txtFile").Text != file) return false;
                    all(f).OfType<ValteZo.Controls.Data.dMemoBox>().First().Text = "合同附件";
                    click(f, "确定");
                    return true;
                }))
            {
                Assert.True(new AttachmentEditService("C001", "customer").createForm());
            }
            List<JObject> list = rows(PageComponentEnum.PCE_ATTACHMENT, "attachmentName", "attachmentId");
            // Single fails unless exactly one attachment is listed.
            Attachment att = list.Single().ToObject<Attachment>();
            Assert.Equal("报价说明.txt", att.attachmentName);
            Assert.Equal(".txt", att.extName);
            Assert.Equal("C001", att.relateId);

            // the stored file is served back at its URL
            string url = HttpUtils.Url(Api.getFileURL).SetQueryParam("filePath", att.data).getResp<string>().data;
            string back = Path.Combine(Path.GetTempPath(), "attachment-back");
            // Downloaded into a temporary folder and compared with the text written above.
            HttpUtils.Url(url).DownloadFileAsync(back, "a.txt").Wait();
            Assert.Equal("附件内容", File.ReadAllText(Path.Combine(back, "a.txt")));

            // the manager lists it; the attachment's form deletes record and file
            var seen = new List<string>();
            using (script(
                f =>
                {
                    // Returns false while 删除 is still disabled.
                    if (!(f is frmAttachEdit) || !named<Button>(f, "btDelete").Enabled) return false;
                    click(f, "删除");
                    return true;
                },
                ok(seen)))
            {
                Assert.True(new AttachmentEditService("C001", "customer").modifyForm(att.attachmentId));
            }
            Assert.Empty(rows(PageComponentEnum.PCE_ATTACHMENT, "attachmentName", "attachmentId"));
            // Fetching the old URL must now fault; ContinueWith maps a faulted task to false.
            Assert.False(HttpUtils.Url(url).getFree<string>().ContinueWith(t => !t.IsFaulted).Result);
        }

        [Fact]
        public void TheAttachmentManagerListsAttachmentsWithoutAdding()
        {
            // The record is inserted directly through FormInsert, so the manager has something to
            // list without using an add dialog.
            HttpUtils.Url(Api.FormInsert).SetQueryParam("type", "PCE_ATTACHMENT").post<object>(
                new Attachment { attachmentId = "AT1", attachmentName = "合同.pdf", extName = ".pdf", relateId = "C001", type = "customer" });
            frmListBase form = openList(PageComponentEnum.ATTCHMANAGER, rs => rs.Any(r => (string)r["attachmentName"] == "合同.pdf"));
            ToolStripItem add = all(form).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).FirstOrDefault(i => i.Name == "New");
            // Passes when the manager has no New button or keeps it hidden.
            Assert.True(add == null || !add.Visible);
        }

        // ---- cloud print ----

        [Fact]
        public void ACloudPrintTaskIsTakenOffTheQueueAndPrinted()
        {
            // Any saved print server settings are removed so the window starts without them; the
            // finally block removes them again.
            string cfg = Path.Combine(Application.StartupPath, "pntSvr.cfg");
            if (File.Exists(cfg)) File.Delete(cfg);
            // as PrintServerService does before it runs the print server's window
            SysGlobal.menuAction = ComponentUtils.getUtils();
            Form form = new CytaNex.print.frmMain();
            try
            {
                form.Show();
                // after the window has listed the machine's printers (Mono reloads the list then)
                installPrinter();
                named<TextBox>(form, "txtUserName").Text = "admin";
                named<TextBox>(form, "txtPassword").Text = "admin";
                // Signs the print window in and starts its server, after which PrintServer.own
                // must find it.
                named<Button>(form, "btLogin").PerformClick();
                named<Button>(form, "btStart").PerformClick();
                PrintServer own = PrintServer.own();
                Assert.NotNull(own);
                var servers = HttpUtils.Url(Api.getPrintServerList).post<List<JObject>>().data;
                // The server's list of print servers must contain this machine's id.
                Assert.Contains(servers, s => (string)s["id"] == own.id);

                // a client puts a bill on the queue, to be printed with a template designed for the bill
                server.SignIn();
                var template = new ValteZo.Entity.Resource()
                {
                    id = Guid.NewGuid().ToString(),
                    pageId = PageComponentEnum.PURCHASE_IN_STOCK_EDIT.ToString(),
                    title = "采购入库单",
                    type = "bill_print",
                    data = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + listTemplate(report()).OuterXml
                };
                // The template is stored for the purchase-in bill page, and its id goes with the
                // task.
                new ValteZo.Service.Print.BillPrintService(PageComponentEnum.PURCHASE_IN_STOCK_EDIT, report()).insert(template);
                HttpUtils.Url(Api.addPrintTask).post<object>(new { serverId = own.id, pageType = "PURCHASEIN", key = "PI1", templeteId = template.id, printerName = "CytaNex-Test", description = "CR202506020001" });
                // Each count signs in again first and then reads the queue for this print server.
                Func<int> queued = () => { server.SignIn(); return HttpUtils.Url(Api.getPrintTask).SetQueryParam("serverId", own.id).post<List<JObject>>().data.Count; };
                Assert.Equal(1, queued());
                TextBox log = named<TextBox>(form, "txtLog");
                var seen = new List<string>();
                // Any message box shown while waiting is answered with OK and recorded; the test
                // expects none.
                using (script(ok(seen), ok(seen)))
                {
                    // Waits up to 20 seconds for the task's description to appear in the log; if
                    // it never does, the log text becomes the failure message.
                    Assert.True(until(() => log.Text.Contains("CR202506020001")), log.Text);
                }
                Assert.Equal(0, queued());
                // printed: neither "not implemented" nor an error is logged, and no message shown
                Assert.DoesNotContain("未实现云打印", log.Text);
                Assert.DoesNotContain("异常", log.Text);
                Assert.Empty(seen);
            }
            finally
            {
                // Runs even when an assertion fails, so the print window does not outlive the
                // test.
                form.Close();
                if (File.Exists(cfg)) File.Delete(cfg);
            }
        }
    }
}
