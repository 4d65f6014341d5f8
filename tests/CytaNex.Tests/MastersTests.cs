/*
 * Drives the program's master-data pages end to end through their real forms. Each test opens a
 * page by its menu route and hands script a chain of steps, each a predicate over a form: it
 * returns false while the form is not the one it waits for, and once it is, it types, picks or
 * clicks and returns true. The helpers here read grid rows as JObjects, find controls by caption,
 * raise protected WinForms handlers by reflection and answer message boxes. Steps add markers to a
 * list, and the test asserts that list afterwards, so a chain that stalls part-way fails with the
 * markers it reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.form.master.brand;
using CytaNex.service.customer;
using CytaNex.service.customerGroup;
using CytaNex.service.goods;
using CytaNex.service.dept;
using CytaNex.service.employee;
using CytaNex.service.goodsGroup;
using CytaNex.service.goodsInit;
using CytaNex.service.goodsUnit;
using CytaNex.service.master.brand;
using CytaNex.service.master.deliveryType;
using CytaNex.service.master.industry;
using CytaNex.service.master.region;
using CytaNex.service.supplier;
using CytaNex.service.supplierGroup;
using CytaNex.service.warehouse;
using CytaNex.menus;
using Xunit;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The master data pages as the menu opens them: the list with the stand-in's records, then a
    /// record added through its edit form, edited and deleted.
    /// </summary>
    [Collection("StandIn")]
    public class MastersTests
    {
        /// <summary>
        /// Shared by every test of the "StandIn" collection, so server state such as the SYS_START
        /// variable set by started() is shared too.
        /// </summary>
        readonly StandInFixture server;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts with Reset followed by
        /// SignIn; the sign-in comes after the reset so it runs against the reset state.
        /// </summary>
        public MastersTests(StandInFixture server)
        {
            this.server = server;
            server.Reset();
            server.SignIn();
            // the main window the program opens first; edit forms open as windows of their own
            if (CommonUtils.MdiForm == null) CommonUtils.MdiForm = new Form();
            CommonUtils.MdiDockPane = null;
        }

        /// <summary>The route's service as the menu makes it.</summary>
        internal static ListServiceBase route(PageComponentEnum route)
        {
            // The cast throws InvalidCastException for a route whose service is not a
            // ListServiceBase.
            return (ListServiceBase)ComponentUtils.getUtils().getService(route);
        }

        internal static List<JObject> rows(Form f)
        {
            // The cast makes this throw for any form that is not a frmListBase. Rows whose
            // DataBoundItem is not a JObject are dropped rather than returned as nulls.
            var grid = ((frmListBase)f).getGrid();
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as JObject).Where(r => r != null).ToList();
        }

        internal static bool has(Form f, string field, string value)
        {
            // The type test comes first, so any form can be passed in: forms other than list forms
            // give false instead of an exception. A missing field casts to null and never matches.
            return f is frmListBase && rows(f).Any(r => (string)r[field] == value);
        }

        internal static void select(Form f, string field, string value)
        {
            var grid = ((frmListBase)f).getGrid();
            // First throws when no row holds the value, so callers check has before calling this.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem is JObject && (string)((JObject)r.DataBoundItem)[field] == value);
            // CurrentCell is set to the first visible cell because a hidden cell cannot be made
            // current. This makes the row the grid's CurrentRow, which choose and
            // IndustryAddedFromCustomerSelectBox read back.
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        /// <summary>The text of a message box, or null for any other form.</summary>
        internal static string message(Form f)
        {
            // Reads the private msgbox_text field by reflection. A form type without that field
            // gives null, so null here also means the form is not a message box.
            var field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>Answers a message box with its OK button.</summary>
        internal static bool ok(Form f)
        {
            // Returning false for other forms lets ok serve directly as a step of a script chain.
            // Setting DialogResult on a modal form closes it.
            if (message(f) == null) return false;
            f.DialogResult = DialogResult.OK;
            return true;
        }

        /// <summary>Clicks a label (the tabs of the customer detail).</summary>
        internal static void tap(Form f, string text)
        {
            // Labels inside a UserControl are skipped, so a label with the same text in an
            // embedded control is never the one clicked.
            press(all(f).OfType<Label>().First(l => l.Text == text && !(l.Parent is UserControl)));
        }

        internal static void press(Control c)
        {
            // Invokes the protected Control.OnClick by reflection. This raises the control's Click
            // handlers without mouse input, and it works on labels, panels and picture boxes,
            // which have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Picks a node of a tree select box as the user does.</summary>
        static void pick(Form f, string caption, string node)
        {
            // First throws if no dTreeCombBox has this caption.
            TreeView tree = all(f).OfType<dTreeCombBox>().First(c => c.Caption == caption).treeCombox.treeView;
            // the drop-down has been shown: the tree reports its selection once it has a window
            IntPtr window = tree.Handle;
            // Matches by node text at any depth. With duplicate names, the first node in
            // depth-first order wins.
            tree.SelectedNode = nodes(tree.Nodes).First(n => n.Text == node);
        }

        internal static IEnumerable<TreeNode> nodes(TreeNodeCollection list)
        {
            // Pre-order depth-first and lazy. For root A with children B and C, where B has child
            // D, the order is A, B, D, C. The recursion goes as deep as the tree.
            foreach (TreeNode n in list)
            {
                yield return n;
                foreach (TreeNode c in nodes(n.Nodes)) yield return c;
            }
        }

        internal static void type(Form f, string caption, string text)
        {
            // The value goes through setValue as a string. Select boxes such as "部门" therefore
            // receive a code like "D04" rather than a name.
            var box = all(f).OfType<dDataControlBase>().First(c => c.Caption == caption);
            box.setValue(text);
        }

        /// <summary>
        /// Opens the route's list as a dialog and runs: seeded row shown, New → fill → OK, new row
        /// shown, View → change → OK, changed row shown, Delete → confirm, row gone.
        /// </summary>
        internal static void crud(PageComponentEnum page, string field, string seeded, Type editForm, Action<Form> fill, string added, Action<Form> change, string changed, string save = "确定")
        {
            // Only the list steps add markers; the edit-form steps add none, so a complete run
            // leaves exactly four entries.
            var steps = new List<string>();
            // The chain waits for the seeded row and clicks 新增. It fills the edit form and saves
            // with the save caption ("确定" unless overridden). It waits for the added row, selects
            // it and clicks 查看, applies the change, waits for the changed row and deletes it. ok
            // answers the confirmation box. The last step requires the changed row gone and the
            // seeded row still present, so the delete must remove only the one record.
            using (script(
                f => { if (!has(f, field, seeded)) return false; steps.Add("list"); click(f, "新增"); return true; },
                f => { if (f.GetType() != editForm) return false; fill(f); click(f, save); return true; },
                f => { if (!has(f, field, added)) return false; steps.Add("added"); select(f, field, added); click(f, "查看"); return true; },
                f => { if (f.GetType() != editForm) return false; change(f); click(f, save); return true; },
                f => { if (!has(f, field, changed)) return false; steps.Add("changed"); select(f, field, changed); click(f, "删除"); return true; },
                ok,
                f => { if (!(f is frmListBase) || has(f, field, changed) || !has(f, field, seeded)) return false; steps.Add("deleted"); f.Close(); return true; }))
                route(page).execute(true);
            // When the chain stalls, the list is shorter, and the assert shows the last stage that
            // was reached.
            Assert.Equal(new[] { "list", "added", "changed", "deleted" }, steps);
        }

        [Fact]
        public void Departments()
        {
            // The seeded, added and changed names must all differ, because each step recognises
            // its list state only through has on these names.
            crud(PageComponentEnum.DEPARTMENT, "deptName", "销售部", typeof(frmDeptEdit),
                f => { type(f, "部门编码", "09"); type(f, "部门名称", "测试部"); }, "测试部",
                f => type(f, "部门名称", "测试二部"), "测试二部");
        }

        [Fact]
        public void Warehouses()
        {
            // "部门" takes a department code, not a department name, through setValue.
            crud(PageComponentEnum.WAREHOUSE, "warehouseName", "主仓库", typeof(frmWarehouseEdit),
                f => { type(f, "仓库编码", "09"); type(f, "仓库名称", "测试仓"); type(f, "部门", "D04"); }, "测试仓",
                f => type(f, "仓库名称", "测试二仓"), "测试二仓");
        }

        [Fact]
        public void Employees()
        {
            // The new employee is placed in department D02 by code, in the same way as the
            // warehouse above.
            crud(PageComponentEnum.EMPLOYEE, "employeeName", "张三", typeof(frmEmployeeEdit),
                f => { type(f, "工号", "009"); type(f, "姓名", "测试员"); type(f, "部门", "D02"); }, "测试员",
                f => type(f, "姓名", "测试二员"), "测试二员");
        }

        [Fact]
        public void Suppliers()
        {
            // Supplier rows carry their name in the customerName field, so has and select use that
            // field here.
            crud(PageComponentEnum.SUPPLIER, "customerName", "深圳电脑批发中心", typeof(frmSupplierEdit),
                f => { type(f, "供应商编码", "GY0099"); type(f, "供应商名称", "测试供应商"); }, "测试供应商",
                f => type(f, "供应商名称", "测试二供应商"), "测试二供应商");
        }

        [Fact]
        public void CustomerGroups()
        {
            crud(PageComponentEnum.CUSTOMERGROUP, "customerGroupName", "重点客户", typeof(frmCustomerGroupEdit),
                f => { type(f, "类别编码", "09"); type(f, "类别名称", "测试组"); }, "测试组",
                f => type(f, "类别名称", "测试二组"), "测试二组");
        }

        [Fact]
        public void GoodsGroups()
        {
            crud(PageComponentEnum.GOODSGROUP, "goodsGroupName", "配件", typeof(frmGoodsGroupEdit),
                f => { type(f, "类别编码", "09"); type(f, "类别名称", "测试类"); }, "测试类",
                f => type(f, "类别名称", "测试二类"), "测试二类");
        }

        [Fact]
        public void Brands()
        {
            // The new brand is keyed by the "编码" field, while its name goes in "品牌名称".
            crud(PageComponentEnum.BRAND, "brandName", "联想", typeof(frmBrandEdit),
                f => { type(f, "编码", "09"); type(f, "品牌名称", "测试牌"); }, "测试牌",
                f => type(f, "品牌名称", "测试二牌"), "测试二牌");
        }

        [Fact]
        public void Regions()
        {
            // The added and changed region names ("西北", "西南") are distinct from the seeded "华南",
            // as has requires.
            crud(PageComponentEnum.REGION, "regionName", "华南", typeof(frmRegionEdit),
                f => { type(f, "编码", "09"); type(f, "区域名称", "西北"); }, "西北",
                f => type(f, "区域名称", "西南"), "西南");
        }

        [Fact]
        public void DeliveryTypes()
        {
            // The delivery type is renamed from "快递" to "快递到付"; has compares whole strings, so the
            // two names never match each other.
            crud(PageComponentEnum.DELIVERYTYPE, "deliveryTypeName", "客户自提", typeof(frmDeliveryTypeEdit),
                f => { type(f, "编码", "09"); type(f, "交货方式", "快递"); }, "快递",
                f => type(f, "交货方式", "快递到付"), "快递到付");
        }

        /// <summary>View opens the customer's detail; its base information page saves the change.</summary>
        [Fact]
        public void Customers()
        {
            // crud cannot be used here: 查看 opens frmCustomerDetail instead of the edit form,
            // saving there raises a message box, and the list must be refreshed by hand. The
            // detail's save is checked twice: by the exact text "保存成功", and by a label showing the
            // new name before the detail is closed.
            var steps = new List<string>();
            using (script(
                f => { if (!has(f, "customerName", "上海华东电子有限公司")) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmCustomerEdit)) return false; type(f, "客户编码", "KH0099"); type(f, "客户名称", "测试客户"); click(f, "确定"); return true; },
                f => { if (!has(f, "customerName", "测试客户")) return false; steps.Add("added"); select(f, "customerName", "测试客户"); click(f, "查看"); return true; },
                f => { if (!(f is frmCustomerDetail)) return false; tap(f, "基本信息"); type(f, "客户名称", "测试二客户"); click(f, "保存"); return true; },
                f => { if (message(f) != "保存成功") return false; steps.Add("saved"); return ok(f); },
                f => { if (!(f is frmCustomerDetail) || !all(f).Any(c => c is Label && c.Text == "测试二客户")) return false; f.Close(); return true; },
                f => { if (!(f is frmListBase)) return false; click(f, "刷新"); return true; },
                f => { if (!has(f, "customerName", "测试二客户")) return false; steps.Add("changed"); select(f, "customerName", "测试二客户"); click(f, "删除"); return true; },
                ok,
                f => { if (!(f is frmListBase) || has(f, "customerName", "测试二客户")) return false; steps.Add("deleted"); f.Close(); return true; }))
                route(PageComponentEnum.CUSTOMER).execute(true);
            // The first step adds no marker, so the expected list starts at "added".
            Assert.Equal(new[] { "added", "saved", "changed", "deleted" }, steps);
        }

        /// <summary>A goods of an auto-numbered group gets the group's next number (genBillNum).</summary>
        [Fact]
        public void Goods()
        {
            // The number is read from the 商品编码 box during fill, after the group has been picked.
            string number = null;
            crud(PageComponentEnum.GOODS, "goodsName", "无线鼠标", typeof(frmGoodsEdit),
                f => { pick(f, "组别", "配件"); type(f, "商品名称", "测试商品"); type(f, "单位", "只"); number = all(f).OfType<dDataControlBase>().First(c => c.Caption == "商品编码").Text; }, "测试商品",
                f => type(f, "商品名称", "测试二商品"), "测试二商品", "保存");
            // The 配件 group's seeded goods are PJ0001 and PJ0002 (see GoodsGroupTreeFiltersGoods),
            // so the next number works out to PJ0003.
            Assert.Equal("PJ0003", number);
        }

        /// <summary>A goods of several units is refused while its first extra unit is empty.</summary>
        [Fact]
        public void GoodsWithoutUnitIsRefused()
        {
            // Stays null unless some message box appears after the save.
            string said = null;
            using (script(
                f => { if (!has(f, "goodsName", "无线鼠标")) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmGoodsEdit)) return false;
                    type(f, "商品名称", "测试商品");
                    // No "单位" is typed, so turning on multi-unit management leaves the first extra
                    // unit empty.
                    all(f).OfType<CheckBox>().First(c => c.Text == "多计量单位管理").Checked = true;
                    click(f, "保存");
                    return true;
                },
                f => { if (message(f) == null) return false; said = message(f); return ok(f); },
                f => { if (!(f is frmGoodsEdit)) return false; click(f, "关闭"); return true; },
                f => { if (!(f is frmListBase) || has(f, "goodsName", "测试商品")) return false; f.Close(); return true; }))
                route(PageComponentEnum.GOODS).execute(true);
            // The last step closes the list only while "测试商品" is absent from it. A goods that was
            // saved despite the message therefore stalls the chain.
            Assert.Equal("请输入单位", said);
        }

        /// <summary>
        /// A new goods carries the id of its base unit (what a bill line or the opening stock takes
        /// from the goods row); units emptied by the form (several units turned off) are dropped.
        /// </summary>
        [Fact]
        public void GoodsUnitsAreSavedFromTheForm()
        {
            // Captured from the list row after the new goods is saved, before the existing goods
            // is opened and edited.
            JObject added = null;
            using (script(
                f => { if (!has(f, "goodsName", "无线鼠标")) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmGoodsEdit)) return false; pick(f, "组别", "配件"); type(f, "商品名称", "测试商品"); type(f, "单位", "只"); click(f, "保存"); return true; },
                f => { if (!has(f, "goodsName", "测试商品")) return false; added = rows(f).First(r => (string)r["goodsName"] == "测试商品"); select(f, "goodsName", "无线鼠标"); click(f, "查看"); return true; },
                f => { if (!(f is frmGoodsEdit)) return false; all(f).OfType<CheckBox>().First(c => c.Text == "多计量单位管理").Checked = false; click(f, "保存"); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; }))
                route(PageComponentEnum.GOODS).execute(true);
            // Queries the UNIT service's select list filtered by goodsId and returns the unit ids
            // in the order the service returns them.
            Func<string, string[]> units = id => route(PageComponentEnum.UNIT).getSelectDataList().loadDataByDataRow(new Dictionary<string, object> { { "goodsId", id } }).Select(u => (string)u["goodsUnitId"]).ToArray();
            Assert.NotNull((string)added["goodsUnitId"]);
            // The new goods has exactly one unit, and it is the id carried on its list row.
            Assert.Equal(new[] { (string)added["goodsUnitId"] }, units((string)added["goodsId"]));
            // The Units test shows GD3 seeded with GD3U1 and GD3U2. After the save with multi-unit
            // management turned off, only GD3U1 is expected.
            Assert.Equal(new[] { "GD3U1" }, units("GD3"));
        }

        /// <summary>A follow-up added in the customer's detail shows as its last follow-up.</summary>
        [Fact]
        public void AFollowUpIsTheCustomersLast()
        {
            // The date uses the same yyyy-MM-dd form the label is compared against.
            string today = DateTime.Today.ToString("yyyy-MM-dd"), shown = null;
            using (script(
                f => { if (!has(f, "customerName", "上海华东电子有限公司")) return false; select(f, "customerName", "上海华东电子有限公司"); click(f, "查看"); return true; },
                f => { if (!(f is frmCustomerDetail)) return false; type(f, "跟进内容", "电话回访"); click(f, "添加跟进"); return true; },
                f => { if (!(f is frmCustomerDetail) || !(shown = all(f).First(c => c.Name == "lblFollowTime").Text).StartsWith(today)) return false; f.Close(); return true; },
                f => { if (!(f is frmListBase)) return false; f.Close(); return true; }))
                route(PageComponentEnum.CUSTOMER).execute(true);
            // shown is assigned inside the step's condition, so it holds the last label text read
            // even when the chain never finished.
            Assert.StartsWith(today, shown);
        }

        /// <summary>A group of the tree lists its goods and those of the groups under it.</summary>
        [Fact]
        public void GoodsGroupTreeFiltersGoods()
        {
            // The goods numbers are sorted before joining, so the comparison does not depend on
            // grid order.
            var seen = new List<string>();
            TreeView tree = null;
            // The test first waits for all five seeded goods. Selecting 配件 must narrow the list to
            // PJ0001 and PJ0002. Selecting 电脑 must give BJ0001, BJ0002 and DN0001, so its goods
            // include those of a group under it. Each step sets the tree selection and waits for
            // the next step to see the filtered grid.
            Func<Form, string, bool> shows = (f, names) => f is frmGoodsList && string.Join(",", rows(f).Select(r => (string)r["goodsNum"]).OrderBy(n => n)) == names;
            using (script(
                f => { if (!shows(f, "BJ0001,BJ0002,DN0001,PJ0001,PJ0002")) return false; tree = ((frmGoodsList)f).tview; tree.SelectedNode = nodes(tree.Nodes).First(n => n.Text == "配件"); return true; },
                f => { if (!shows(f, "PJ0001,PJ0002")) return false; seen.Add("配件"); tree.SelectedNode = nodes(tree.Nodes).First(n => n.Text == "电脑"); return true; },
                f => { if (!shows(f, "BJ0001,BJ0002,DN0001")) return false; seen.Add("电脑"); f.Close(); return true; }))
                route(PageComponentEnum.GOODS).execute(true);
            Assert.Equal(new[] { "配件", "电脑" }, seen);
        }

        /// <summary>
        /// A select box of the list service: its button opens the pick dialog, where choose picks a
        /// row and confirms; returns the box's value and text.
        /// </summary>
        static string[] pickInto(ListServiceBase service, params Func<Form, bool>[] choose)
        {
            // A bare host form carries one dSelectBox bound to the service; the caption and width
            // are set only so the box lays out.
            var host = new Form();
            var box = new dSelectBox() { Caption = "往来单位", Width = 300, SelectButtonType = SelectButtonType.Show };
            host.Controls.Add(box);
            box.setSelectDataList(service, false);
            string[] got = null;
            var steps = new List<Func<Form, bool>>();
            // The press is queued with BeginInvoke rather than made directly, so the step returns
            // before the pick dialog that the press opens runs.
            steps.Add(f => { if (f != host) return false; f.BeginInvoke(new Action(() => press(all(box).OfType<PictureBox>().First()))); return true; });
            steps.AddRange(choose);
            // The closing step waits until the box has a value, copies its value and text, and
            // closes the host, which ends ShowDialog. got remains null if this step is never
            // reached.
            steps.Add(f => { if (f != host || box.getValueString() == null) return false; got = new[] { box.getValueString(), box.Text }; f.Close(); return true; });
            using (script(steps.ToArray()))
                host.ShowDialog();
            return got;
        }

        /// <summary>
        /// choose returns false until the wanted row is both listed and current.
        /// </summary>
        static bool choose(Form f, string name)
        {
            if (!(f is frmCommonTreeSelectDialog) || !has(f, "customerName", name)) return false;
            // the list may load again after the tree is filled: pick once the choice stays
            var current = ((frmListBase)f).getGrid().CurrentRow;
            // On the first match, choose only selects the row and returns false. It confirms with
            // "添加选择的记录" on a later try, once the selection has survived any reload.
            if (current == null || (string)((JObject)current.DataBoundItem)["customerName"] != name)
            {
                select(f, "customerName", name);
                return false;
            }
            click(f, "添加选择的记录");
            return true;
        }

        [Fact]
        public void PickedCustomerFillsSelectBox()
        {
            // The box value is the record id, C2, and its text is the customer name.
            Assert.Equal(new[] { "C2", "杭州西湖科技有限公司" }, pickInto(route(PageComponentEnum.CUSTOMER), f => choose(f, "杭州西湖科技有限公司")));
        }

        /// <summary>Customers and suppliers: the list of customers, and a pick from it.</summary>
        [Fact]
        public void CustomersAndSuppliers()
        {
            bool listed = false;
            // The first check is that the combined route lists "广州珠江贸易公司" at all; the same route
            // is then used for a pick.
            using (script(f => { if (!has(f, "customerName", "广州珠江贸易公司")) return false; listed = true; f.Close(); return true; }))
                route(PageComponentEnum.CUSTOMERANDSUPPLIER).execute(true);
            Assert.True(listed);
            Assert.Equal(new[] { "C3", "广州珠江贸易公司" }, pickInto(route(PageComponentEnum.CUSTOMERANDSUPPLIER), f => choose(f, "广州珠江贸易公司")));
        }

        /// <summary>Customer or supplier: the pick dialog's tree switches to the suppliers.</summary>
        [Fact]
        public void CustomerOrSupplier()
        {
            bool listed = false;
            // The list opens on customers. The pick dialog needs its tree switched to "所有供应商"
            // before a supplier row can appear.
            using (script(f => { if (!has(f, "customerName", "上海华东电子有限公司")) return false; listed = true; f.Close(); return true; }))
                route(PageComponentEnum.CUSTORANDSUPP).execute(true);
            Assert.True(listed);
            Assert.Equal(new[] { "S1", "深圳电脑批发中心" }, pickInto(route(PageComponentEnum.CUSTORANDSUPP), f =>
            {
                // This step returns true once the tree node is set, without waiting for the grid.
                // The next step, choose, waits for the supplier row itself.
                if (!has(f, "customerName", "上海华东电子有限公司")) return false;
                TreeView tree = ((frmCommonTreeSelectDialog)f).tview;
                tree.SelectedNode = nodes(tree.Nodes).First(n => n.Text == "所有供应商");
                return true;
            }, f => choose(f, "深圳电脑批发中心")));
        }

        /// <summary>Units: the list of every goods' units, and the units a bill line of one goods offers.</summary>
        [Fact]
        public void Units()
        {
            // listed becomes true only when no 新增 toolbar item is Available. Available reflects
            // the item's own visibility setting even while its tool strip is not shown.
            bool listed = false;
            // a list only: the server's button states hide New, View and Delete
            using (script(f => { if (!has(f, "goodsUnitId", "GD4U1")) return false; listed = !all(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Any(i => i.Text == "新增" && i.Available); f.Close(); return true; }))
                route(PageComponentEnum.UNIT).execute(true);
            Assert.True(listed);
            // The rows are sorted before comparing, so the service's order does not matter.
            var units = route(PageComponentEnum.UNIT).getSelectDataList().loadDataByDataRow(new Dictionary<string, object> { { "goodsId", "GD3" } });
            Assert.Equal(new[] { "GD3U1", "GD3U2" }, units.Select(u => (string)u["goodsUnitId"]).OrderBy(u => u).ToArray());
        }

        /// <summary>Raises a grid event as the user's mouse or keys do.</summary>
        static void raise(DataGridView grid, string method, EventArgs e)
        {
            // GetMethod looks for an exact parameter type, so e must be the exact EventArgs type
            // the handler declares, for example DataGridViewCellCancelEventArgs for
            // OnCellBeginEdit. A mismatch finds no method and fails with a NullReferenceException.
            typeof(DataGridView).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(grid, new object[] { e });
        }

        /// <summary>The goods of the opening-stock grid (its rows hold the records, not JObjects).</summary>
        static Dictionary<string, decimal> stock(Form f)
        {
            // Returning null for other forms lets steps test both the form type and its contents
            // with one call.
            if (!(f is frmGoodsInitList)) return null;
            // Rows without a Tag are left out. ToDictionary keys on the goods name and throws if
            // two rows share one; quantities go through CommonUtils.cDecimal.
            return ((frmGoodsInitList)f).dgv.Rows.Cast<DataGridViewRow>().Where(r => r.Tag != null)
                .ToDictionary(r => (string)r.Cells["goodsName"].Value, r => CommonUtils.cDecimal(r.Cells["initStore"].Value));
        }

        /// <summary>Sets the system variable SYS_START on the stand-in and reloads the program's options.</summary>
        static void started(bool on)
        {
            // The variable is posted as a one-element array of name and value pairs. A failed
            // response fails the test with the server's message.
            var resp = ValteZo.Utils.HttpUtils.Url(ValteZo.Http.Api.SaveSystemVariable)
                .post<object>(new[] { new { variableName = "SYS_START", variableValue = on ? "1" : "0" } });
            Assert.True(resp.isSuccess(), resp.message);
            // The options are reloaded after the save, so the values read include the new
            // SYS_START.
            CytaNex.service.system.option.SysOption.GetInstance().load();
        }

        /// <summary>
        /// Opening stock of the first warehouse before the business starts: a goods picked, its
        /// quantity typed and saved in one batch, then removed and saved again.
        /// </summary>
        [Fact]
        public void OpeningStock()
        {
            // The variable is set explicitly, because OpeningStockLockedOnceStarted sets it to the
            // opposite value.
            started(false);
            var seen = new List<string>();
            DataGridView grid = null;
            using (script(
                f => { var s = stock(f); if (s == null || !s.ContainsKey("轻薄笔记本")) return false; grid = ((frmGoodsInitList)f).dgv; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmGoodsSelectListDialog) || !has(f, "goodsName", "台式主机")) return false;
                    var dgv = ((frmGoodsSelectListDialog)f).dgv;
                    // The goods row is found in the picker grid and clicked at column 0 through
                    // OnCellClick, the way a mouse click would select it.
                    int i = dgv.Rows.Cast<DataGridViewRow>().First(r => (string)((JObject)r.DataBoundItem)["goodsName"] == "台式主机").Index;
                    raise(dgv, "OnCellClick", new DataGridViewCellEventArgs(0, i));
                    click(f, "添加选择的商品");
                    return true;
                },
                f =>
                {
                    var s = stock(f); if (s == null || !s.ContainsKey("台式主机")) return false;
                    // typed into the cell: begin edit, value, end edit
                    var cell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["goodsName"].Value == "台式主机").Cells["initStore"];
                    // The quantity is wrapped in begin-edit and end-edit events, so the grid's
                    // edit handlers see 8 as if it had been typed.
                    raise(grid, "OnCellBeginEdit", new DataGridViewCellCancelEventArgs(cell.ColumnIndex, cell.RowIndex));
                    cell.Value = 8m;
                    raise(grid, "OnCellEndEdit", new DataGridViewCellEventArgs(cell.ColumnIndex, cell.RowIndex));
                    click(f, "保存");
                    return true;
                },
                f => { if (!(f is MessageTip) || !all(f).Any(c => c.Text == "保存成功")) return false; seen.Add("saved"); return true; },
                f => { if (!(f is frmGoodsInitList)) return false; click(f, "刷新"); return true; },
                f =>
                {
                    // A value of exactly 8 after 刷新 shows that the quantity came back from the
                    // server, not from the edited grid.
                    var s = stock(f); if (s == null || !s.ContainsKey("台式主机") || s["台式主机"] != 8m) return false;
                    seen.Add("reloaded");
                    // The current cell is put on the goods row so that 删除 acts on 台式主机.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["goodsName"].Value == "台式主机").Cells["goodsName"];
                    click(f, "删除");
                    return true;
                },
                f => { var s = stock(f); if (s == null || s.ContainsKey("台式主机")) return false; click(f, "保存"); return true; },
                f => { if (!(f is MessageTip)) return false; return true; },
                f => { if (!(f is frmGoodsInitList)) return false; click(f, "刷新"); return true; },
                f => { var s = stock(f); if (s == null || s.ContainsKey("台式主机") || !s.ContainsKey("轻薄笔记本")) return false; seen.Add("removed"); f.Close(); return true; }))
                route(PageComponentEnum.INV).execute(true);
            Assert.Equal(new[] { "saved", "reloaded", "removed" }, seen);
        }

        /// <summary>Once the business has started, the opening stock can no longer be added, deleted, saved or imported.</summary>
        [Fact]
        public void OpeningStockLockedOnceStarted()
        {
            // SYS_START is turned on before the list opens, so the list is built in the started
            // state.
            started(true);
            string[] enabled = null;
            using (script(f =>
            {
                var s = stock(f); if (s == null || !s.ContainsKey("轻薄笔记本")) return false;
                // The filter on empty text keeps items without a caption out of the captured list.
                // Items keep toolbar order, so the assert checks the order as well.
                enabled = all(f).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()).Where(i => i.Enabled && i.Text != "").Select(i => i.Text).ToArray();
                f.Close();
                return true;
            }))
                route(PageComponentEnum.INV).execute(true);
            Assert.Equal(new[] { "刷新", "导出Excel", "关闭" }, enabled);
        }

        /// <summary>
        /// A master reached from a select box of the customer form (industries): a new industry
        /// added in its pick dialog, picked, and saved with the new customer.
        /// </summary>
        [Fact]
        public void IndustryAddedFromCustomerSelectBox()
        {
            // Remains null unless the final list step finds the new customer.
            JObject saved = null;
            using (script(
                f => { if (!has(f, "customerName", "上海华东电子有限公司")) return false; click(f, "新增"); return true; },
                f =>
                {
                    if (!(f is frmCustomerEdit)) return false;
                    type(f, "客户编码", "KH0098"); type(f, "客户名称", "行业客户");
                    var box = all(f).OfType<dSelectBox>().First(c => c.Caption == "行业");
                    // The 行业 box's button is pressed through BeginInvoke, for the same reason as
                    // in pickInto.
                    f.BeginInvoke(new Action(() => press(all(box).OfType<PictureBox>().First())));
                    return true;
                },
                f => { if (!(f is frmCommonSelectDialog) || !has(f, "industryName", "制造业")) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmIndustryEdit)) return false; type(f, "编码", "09"); type(f, "行业名称", "教育"); click(f, "确定"); return true; },
                f =>
                {
                    // This is the same two-pass pattern as choose: select the new row, and confirm
                    // only on a later try while it is still current.
                    if (!(f is frmCommonSelectDialog) || !has(f, "industryName", "教育")) return false;
                    var current = ((frmListBase)f).getGrid().CurrentRow;
                    if (current == null || (string)((JObject)current.DataBoundItem)["industryName"] != "教育") { select(f, "industryName", "教育"); return false; }
                    click(f, "添加选择的记录");
                    return true;
                },
                f => { if (!(f is frmCustomerEdit) || all(f).OfType<dSelectBox>().First(c => c.Caption == "行业").Text != "教育") return false; click(f, "确定"); return true; },
                f =>
                {
                    if (!has(f, "customerName", "行业客户")) return false;
                    saved = rows(f).First(r => (string)r["customerName"] == "行业客户");
                    f.Close();
                    return true;
                }))
                route(PageComponentEnum.CUSTOMER).execute(true);
            Assert.NotNull(saved);
            // industryName on the list row shows that the customer was saved with the industry
            // picked in the dialog.
            Assert.Equal("教育", (string)saved["industryName"]);
        }

        static bool photoTab(Form f)
        {
            // Returns true for any frmGoodsEdit, so this step only switches to the 商品图片 tab and
            // never waits on its content.
            if (!(f is frmGoodsEdit)) return false;
            TabControl tabs = all(f).OfType<TabControl>().First();
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(t => t.Text == "商品图片");
            return true;
        }

        /// <summary>A goods photo uploaded into its slot, shown when the goods opens again, then deleted (file/*).</summary>
        [Fact]
        public void GoodsPhotos()
        {
            // in a folder of its own: Mono's file dialog can lock up closing while it draws the thumbnails of the folder it shows
            string dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // A unique file name in its own folder, holding an 8×8 PNG, gives the upload something
            // real to read.
            string file = System.IO.Path.Combine(dir, Guid.NewGuid().ToString("N") + ".png");
            using (var bmp = new System.Drawing.Bitmap(8, 8)) bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            string name = System.IO.Path.GetFileName(file);
            var seen = new List<string>();
            Func<Form, ucImage> slot = f => all(f).OfType<ucImage>().First(u => u.Name == "ucImage1");
            // A visible pelUpload panel is taken to mean the slot has no photo.
            Func<ucImage, bool> empty = u => all(u).OfType<Panel>().First(p => p.Name == "pelUpload").Visible;
            try
            {
                using (script(
                    f => { if (!has(f, "goodsName", "无线鼠标")) return false; select(f, "goodsName", "无线鼠标"); click(f, "查看"); return true; },
                    f => photoTab(f),
                    f => { if (!(f is frmGoodsEdit) || !empty(slot(f))) return false; var u = slot(f); f.BeginInvoke(new Action(() => press(all(u).OfType<Panel>().First(p => p.Name == "pelUpload")))); return true; },
                    f => fileDialog(f, file),
                    f => { if (!(f is frmGoodsEdit) || empty(slot(f))) return false; seen.Add("uploaded"); click(f, "关闭"); return true; },
                    f => { if (!(f is frmGoodsList) || f.OwnedForms.Length > 0) return false; select(f, "goodsName", "无线鼠标"); click(f, "查看"); return true; },
                    f => photoTab(f),
                    f =>
                    {
                        if (!(f is frmGoodsEdit) || slot(f).BackgroundImage == null) return false;
                        // "shown" is recorded only when the slot's name label matches the uploaded
                        // file's name. Otherwise the step still goes on, and the final assert
                        // fails.
                        if (all(slot(f)).OfType<Label>().First(l => l.Name == "lblName").Text == name) seen.Add("shown");
                        var u = slot(f);
                        f.BeginInvoke(new Action(() => press(all(u).OfType<Label>().First(l => l.Name == "btDelete"))));
                        return true;
                    },
                    f => { if (!(f is frmGoodsEdit) || !empty(slot(f))) return false; seen.Add("deleted"); click(f, "关闭"); return true; },
                    f => { if (!(f is frmGoodsList)) return false; f.Close(); return true; }))
                    route(PageComponentEnum.GOODS).execute(true);
            }
            finally
            {
                // The folder and everything in it are deleted even when the chain throws.
                System.IO.Directory.Delete(dir, true);
            }
            Assert.Equal(new[] { "uploaded", "shown", "deleted" }, seen);
        }

        /// <summary>
        /// The goods list's 导入: an .xls whose first row holds the import's column titles, picked with
        /// 选择文件..., shows its two rows, and 导入 (Form/importData) adds both goods to the list.
        /// </summary>
        [Fact]
        public void GoodsImportedFromExcel()
        {
            string dir = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string file = System.IO.Path.Combine(dir, "商品.xls");
            // Each dictionary is keyed by the import grid's column names. Columns a goods lacks
            // are written as empty cells.
            var goods = new[] { new Dictionary<string, string> { { "goodsNum", "IM0001" }, { "goodsName", "导入键盘" }, { "barcode", "6901000000101" } },
                new Dictionary<string, string> { { "goodsNum", "IM0002" }, { "goodsName", "导入耳机" }, { "unit", "副" } } };
            string done = null;
            bool listed = false;
            try
            {
                using (script(
                    f => { if (!has(f, "goodsName", "无线鼠标")) return false; click(f, "导入"); return true; },
                    f =>
                    {
                        // The sheet is built from the import dialog's own grid columns, once its
                        // 选择文件... button is enabled.
                        if (!(f is frmImportExcelBase) || !all(f).OfType<Button>().First(b => b.Text == "选择文件...").Enabled) return false;
                        var cols = all(f).OfType<DataGridView>().First().Columns.Cast<DataGridViewColumn>().ToList();
                        var book = new NPOI.HSSF.UserModel.HSSFWorkbook();
                        var sheet = book.CreateSheet();
                        // Row 0 holds the column header texts, and rows 1 to goods.Length hold the
                        // goods. For example, r = 2 reads goods[1], IM0002. Cells go to the same
                        // index as their column.
                        for (int r = 0; r <= goods.Length; r++)
                        {
                            var row = sheet.CreateRow(r);
                            foreach (var c in cols)
                                row.CreateCell(c.Index).SetCellValue(r == 0 ? c.HeaderText : goods[r - 1].TryGetValue(c.Name, out var v) ? v : "");
                        }
                        using (var fs = System.IO.File.Create(file)) book.Write(fs);
                        click(f, "选择文件...");
                        return true;
                    },
                    f => fileDialog(f, file),
                    f => { if (!(f is frmImportExcelBase) || !all(f).Any(c => c.Text == "共 2 行")) return false; click(f, "导入"); return true; },
                    f => { done = message(f); return ok(f); },
                    f => { if (!has(f, "goodsName", "导入键盘") || !has(f, "goodsName", "导入耳机")) return false; listed = true; f.Close(); return true; }))
                    route(PageComponentEnum.GOODS).execute(true);
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
            Assert.Equal("成功导入 2 行数据！", done);
            Assert.True(listed);
        }

        /// <summary>A supplier group added from the supplier list's group tree joins the tree (type 2).</summary>
        [Fact]
        public void SupplierGroupAddedFromTree()
        {
            bool shown = false;
            using (script(
                f =>
                {
                    if (!has(f, "customerName", "深圳电脑批发中心")) return false;
                    // The first item of the root node's context menu is clicked through
                    // BeginInvoke, so the group edit form opens after this step returns.
                    var add = ((frmCommonTreeList)f).tview.Nodes[0].ContextMenuStrip.Items[0];
                    f.BeginInvoke(new Action(add.PerformClick));
                    return true;
                },
                f => { if (!(f is frmSupplierGroupEdit)) return false; type(f, "类别编码", "09"); type(f, "类别名称", "测试供应商组"); click(f, "确定"); return true; },
                f => { if (!(f is frmCommonTreeList) || !nodes(((frmCommonTreeList)f).tview.Nodes).Any(n => n.Text == "测试供应商组")) return false; shown = true; f.Close(); return true; }))
                route(PageComponentEnum.SUPPLIER).execute(true);
            Assert.True(shown);
        }
    }
}
