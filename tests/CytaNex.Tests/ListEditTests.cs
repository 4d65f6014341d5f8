/*
 * Drives the list pages end to end against a server fixture that is reset and signed in before
 * each test. Each test opens a list as a modal dialog and hands script a series of steps; a step
 * returns false while the form it gets is not yet in the state it waits for, then acts on it by
 * clicking, typing, selecting or raising an event and returns true. Most tests' last step closes
 * the list so ShowDialog returns. Grid rows are read from the bound JObjects with the total row
 * kept apart, and results are checked after the dialog ends, sometimes again over HTTP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.service.dept;
using Xunit;
using static CytaNex.Tests.PrintTests;

namespace CytaNex.Tests
{
    /// <summary>
    /// The list engine against the stand-in: a list page loads its config and rows, pages, sorts,
    /// totals and filters; rows are added, edited and deleted through the edit form; a refused
    /// call leaves the grid as it was; a pick dialog hands back the ticked rows.
    /// </summary>
    [Collection("StandIn")]
    public class ListEditTests
    {
        public ListEditTests(StandInFixture server)
        {
            // xUnit builds a new instance for each test, so every test starts from the same reset
            // data and a signed-in user.
            server.Reset();
            server.SignIn();
        }

        static List<JObject> rows(Form f)
        {
            // Only JObject-bound rows are kept, and those carrying totalRow are dropped, so counts
            // cover data rows alone.
            return ((frmListBase)f).getGrid().Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as JObject)
                .Where(r => r != null && r["totalRow"] == null).ToList();
        }

        static JObject totalRow(Form f)
        {
            // The last total row, or null when the grid shows none.
            return ((frmListBase)f).getGrid().Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem as JObject)
                .LastOrDefault(r => r != null && r["totalRow"] != null);
        }

        static bool list(Form f, Func<List<JObject>, bool> rowsMatch)
        {
            // Used as the readiness check of most steps: false for any form that is not a list.
            return f is frmListBase && rowsMatch(rows(f));
        }

        static void select(Form f, string field, string value)
        {
            var grid = ((frmListBase)f).getGrid();
            // First throws when no row holds the value, which fails the step.
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem is JObject && (string)((JObject)r.DataBoundItem)[field] == value);
            // The first visible cell is taken because DataGridView refuses an invisible cell as
            // the current one.
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
        }

        static void raise(Control c, string method, EventArgs e)
        {
            // The protected handler is picked by its exact parameter type, so the args passed must
            // be of that type.
            c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static void headerClick(Form f, string field)
        {
            var grid = ((frmListBase)f).getGrid();
            int col = grid.Columns[field].Index;
            // Row index -1 marks the header; the mouse args make it a single left click.
            raise(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(col, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
        }

        /// <summary>The text of a message box, or null for any other form.</summary>
        static string message(Form f)
        {
            // Forms without this private field, such as the lists and edit forms, give null.
            var field = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return field == null ? null : (string)field.GetValue(f);
        }

        /// <summary>Answers a message box with OK and keeps its text.</summary>
        static Func<Form, bool> ok(List<string> messages)
        {
            return f =>
            {
                // Any other form makes this step wait, so it can sit between steps that expect a
                // message box.
                if (message(f) == null) return false;
                messages.Add(message(f));
                // Mono's message box: OK is its accept button (its DialogResult is None)
                f.BeginInvoke(new Action(((Button)f.AcceptButton).PerformClick));
                return true;
            };
        }

        static void type(Form f, string caption, string text)
        {
            // The first data control with the caption takes the text as its value.
            all(f).OfType<dDataControlBase>().First(c => c.Caption == caption).setValue(text);
        }

        /// <summary>Opens the list as the menu does, as a dialog (ListServiceBase.execute(true)).</summary>
        static void open(IListAdpter adp)
        {
            // filter must succeed before the form is built; ShowDialog then blocks until a step
            // closes the form, so the asserts after open see its final state.
            Assert.True(adp.filter());
            adp.getView().getForm().ShowDialog();
        }

        static decimal amount(JObject row)
        {
            return row["amount"].Value<decimal>();
        }

        [Fact]
        public void ListShowsRowsAndTotalPagesAndSorts()
        {
            var more = new JArray();
            for (int i = 1; i <= 60; i++)
            {
                // Sixty rows with amounts 1 to 60 join the five already there, giving the 65
                // checked below.
                more.Add(new JObject { ["warehouseId"] = "W01", ["goodsId"] = "GD1", ["goodsUnitId"] = "GD1U1", ["initStore"] = i, ["costPrice"] = 1, ["amount"] = i });
            }
            Assert.True(HttpUtils.Url(Api.FormBatchInsert).SetQueryParam("type", PageComponentEnum.INV).post<object>(more).isSuccess());
            // A page of 1000 returns every row at once, to compare against the paged grid.
            var param = new ListParam() { type = PageComponentEnum.INV, listType = ListTypeEnum.List, page = PageVo.page(1, 1000) };
            var all65 = ((JArray)HttpUtils.Url(Api.FormList).post<ListData>(param).data.data.result).ToObject<List<JObject>>();
            Assert.Equal(65, all65.Count);

            var adp = new CommonListAdpter();
            adp.setPageComponentEnum(PageComponentEnum.INV);
            JObject total = null;
            List<decimal> page1 = null, page2 = null;
            int loads = 0;
            using (script(
                f =>
                {
                    // The first page holds 50 of the 65 rows; the second holds the other 15.
                    if (!list(f, r => r.Count == 50)) return false;
                    total = totalRow(f);
                    // the layout is built again, as a filter does
                    ((frmListBase)f).getGrid().DataSourceChanged += (s, e) => loads++;
                    // BeginInvoke runs the reload after this step has returned rather than inside
                    // it.
                    f.BeginInvoke(new Action(() => adp.loadByFilter(null, "")));
                    return true;
                },
                f =>
                {
                    // Waits for the rebuilt layout's load before the header click.
                    if (!list(f, r => r.Count == 50) || loads < 1) return false;
                    headerClick(f, "amount");
                    return true;
                },
                f =>
                {
                    // The sort has landed once the first row holds the largest of all 65 amounts.
                    if (!list(f, r => r.Count == 50 && amount(r[0]) == all65.Max(amount))) return false;
                    page1 = rows(f).Select(amount).ToList();
                    click(f, "下页");
                    return true;
                },
                f =>
                {
                    if (!list(f, r => r.Count == 15)) return false;
                    page2 = rows(f).Select(amount).ToList();
                    f.Close();
                    return true;
                }))
            open(adp);

            // one load each for the rebuilt layout, the sort and the next page
            Assert.Equal(3, loads);
            // the footer totals every row, not only the page, and is labelled in the first column
            Assert.Equal("合计", (string)total["goodsNum"]);
            // Matches the sum over all 65 rows fetched directly, not just the 50 shown.
            Assert.Equal(all65.Sum(amount), amount(total));
            // sorted by amount, descending, and the sort holds on the next page
            Assert.Equal(page1.OrderByDescending(v => v), page1);
            Assert.Equal(page2.OrderByDescending(v => v), page2);
            // Every amount on page 2 is at most the smallest on page 1, so the sort spans all rows
            // rather than each page.
            Assert.True(page2.Max() <= page1.Min());
        }

        [Fact]
        public void CheckBoxColumnWidthIsSavedWithTheOthers()
        {
            var adp = new CommonListAdpter();
            adp.setPageComponentEnum(PageComponentEnum.CUSTOMER);
            int width = 0;
            using (script(f =>
            {
                if (!list(f, r => r.Count > 0)) return false;
                DataGridViewColumn disabled = ((frmListBase)f).getGrid().Columns["disabled"];
                // One pixel wider so the saved width differs from what the column had.
                width = disabled.Width + 1;
                disabled.Width = width;
                f.Close();
                return true;
            }))
                open(adp);

            // Widths are kept per user and per list; the key here reads CUSTOMER-List.
            var widths = ValteZo.Common.GridUserProfile.own().users[ValteZo.Common.SysGlobal.User.userId].ListColumn["CUSTOMER-" + ListTypeEnum.List].columns;
            Assert.Equal(width, widths["disabled"]);
        }

        [Fact]
        public void TagFilterNarrowsTheRows()
        {
            var adp = new CommonListAdpter();
            adp.setPageComponentEnum(PageComponentEnum.SALEOUT);
            int before = 0;
            bool monthSelected = false;
            using (script(
                f =>
                {
                    if (!list(f, r => r.Count > 0)) return false;
                    before = rows(f).Count;
                    var tag = all(f).OfType<TagLabel>().First(t => t.Text == "本月");
                    // The click is posted so it runs after this step returns.
                    f.BeginInvoke(new Action(() => raise(tag, "OnClick", EventArgs.Empty)));
                    return true;
                },
                f =>
                {
                    if (!list(f, r => r.Count == 0)) return false;
                    // Single also fails the test unless exactly one tag is selected.
                    monthSelected = all(f).OfType<TagLabel>().Single(t => t.Selected).Text == "本月";
                    f.Close();
                    return true;
                }))
            open(adp);

            // the seeded sales are from 2025: the default tag (全部) shows them, 本月 none
            Assert.Equal(3, before);
            Assert.True(monthSelected);
        }

        [Fact]
        public void AddEditDeleteReachTheServerAndTheGrid()
        {
            var messages = new List<string>();
            string added = null;
            // Adds department 09, opens it again with 查看 and renames it, then deletes it after the
            // confirmation.
            using (script(
                f => { if (!list(f, r => r.Any(x => (string)x["deptName"] == "销售部"))) return false; click(f, "新增"); return true; },
                f => { if (!(f is frmDeptEdit)) return false; type(f, "部门编码", "09"); type(f, "部门名称", "测试部"); click(f, "确定"); return true; },
                f =>
                {
                    if (!list(f, r => r.Any(x => (string)x["deptName"] == "测试部"))) return false;
                    // The new row's id comes from the grid, so the later checks can look for it.
                    added = (string)rows(f).First(x => (string)x["deptName"] == "测试部")["deptId"];
                    select(f, "deptName", "测试部");
                    click(f, "查看");
                    return true;
                },
                f => { if (!(f is frmDeptEdit)) return false; type(f, "部门名称", "测试二部"); click(f, "确定"); return true; },
                f =>
                {
                    if (!list(f, r => r.Any(x => (string)x["deptName"] == "测试二部"))) return false;
                    select(f, "deptName", "测试二部");
                    click(f, "删除");
                    return true;
                },
                ok(messages),
                f => { if (!list(f, r => r.Count == 4 && r.All(x => (string)x["deptId"] != added))) return false; f.Close(); return true; }))
            open(new DeptListService().getListAdpter());

            Assert.Equal(new[] { "您确认要删除这条记录吗？" }, messages);
            // The deleted key must no longer be found on the server.
            var gone = HttpUtils.Url(Api.FormGet).SetQueryParam("type", PageComponentEnum.DEPARTMENT).SetQueryParam("key", added).getResp<JObject>();
            Assert.False(gone.isSuccess());
        }

        [Fact]
        public void RefusedSaveAndDeleteShowTheMessageAndKeepTheGrid()
        {
            var messages = new List<string>();
            List<JObject> before = null, after = null;
            // Code 01 is already taken, so the save is refused and the edit form stays open to be
            // cancelled; 销售部 is in use, so its delete is refused after the confirmation.
            using (script(
                f => { if (!list(f, r => r.Count == 4)) return false; before = rows(f); click(f, "新增"); return true; },
                f => { if (!(f is frmDeptEdit)) return false; type(f, "部门编码", "01"); type(f, "部门名称", "重复部"); click(f, "确定"); return true; },
                ok(messages),
                f => { if (!(f is frmDeptEdit)) return false; click(f, "取消"); return true; },
                f => { if (!(f is frmListBase)) return false; select(f, "deptName", "销售部"); click(f, "删除"); return true; },
                ok(messages),
                ok(messages),
                f => { if (!(f is frmListBase)) return false; after = rows(f); f.Close(); return true; }))
            open(new DeptListService().getListAdpter());

            Assert.Equal(new[] { "编号[01]已存在！", "您确认要删除这条记录吗？", "该记录已被使用，不能删除！" }, messages);
            // Rows are compared as JSON text, field by field and in order.
            Assert.Equal(before.Select(r => r.ToString()), after.Select(r => r.ToString()));
        }

        [Fact]
        public void PickDialogReturnsTheTickedRows()
        {
            // A Windows Forms timer ticks only through the message loop, which the DoEvents loop
            // below keeps running.
            var guard = new System.Windows.Forms.Timer() { Interval = 20000 };
            var old = SynchronizationContext.Current;
            // With this context, continuations of the dialog's task are posted to this thread and
            // run inside the DoEvents loop; the old context comes back in finally.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                using (script(
                    f =>
                    {
                        if (!(f is frmCommonSelectListDialog) || !list(f, r => r.Count == 4)) return false;
                        var grid = ((frmListBase)f).getGrid();
                        foreach (DataGridViewRow row in grid.Rows)
                        {
                            string name = (string)((JObject)row.DataBoundItem)["deptName"];
                            if (name == "销售部" || name == "采购部")
                            {
                                // Only 销售部 and 采购部 are ticked.
                                row.Cells["sel"].Value = true;
                            }
                        }
                        click(f, "添加选择的记录");
                        return true;
                    }))
                {
                    // a dialog that keeps no tick stays open: closed after 20 s, the test then fails
                    guard.Tick += (s, e) => { foreach (var f in Application.OpenForms.OfType<frmCommonSelectListDialog>().ToList()) f.Close(); };
                    guard.Start();
                    var task = new DeptListService().selectListDialog();
                    DateTime start = DateTime.Now;
                    // Pumps messages until the task completes, giving up after 60 seconds.
                    while (!task.IsCompleted && (DateTime.Now - start).TotalSeconds < 60)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                    Assert.True(task.IsCompleted);
                    Assert.NotNull(task.Result);
                    var picked = task.Result.Cast<Dictionary<string, object>>().Select(r => (string)r["deptId"]).OrderBy(v => v);
                    // Ids sorted, so the order of the returned rows does not matter.
                    Assert.Equal(new[] { "D02", "D03" }, picked);
                }
            }
            finally
            {
                guard.Dispose();
                SynchronizationContext.SetSynchronizationContext(old);
            }
        }

        [Fact]
        public void TreeListShowsTheChosenGroupsRows()
        {
            // The tree's groups are departments, keyed by deptId and named by deptName; the list
            // shows employees.
            var adp = new CommonTreeListAdpter(new DeptEditService(), new DeptListService(), PageComponentEnum.SORT_DEPARTMENT, "deptId");
            adp.treeUtils.parentIdKey = "";
            adp.treeUtils.groupIdKey = "deptId";
            adp.treeUtils.groupNameKey = "deptName";
            adp.setPageComponentEnum(PageComponentEnum.EMPLOYEE);
            int allRows = 0;
            List<JObject> sales = null;
            using (script(
                f =>
                {
                    var tree = f is frmCommonTreeList ? ((frmCommonTreeList)f).tview : null;
                    // Waits until both the tree nodes and the rows have loaded.
                    if (tree == null || tree.Nodes.Count == 0 || !list(f, r => r.Count > 0)) return false;
                    allRows = rows(f).Count;
                    // 销售部 is a child of the first root node; selecting it reloads the rows.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "销售部");
                    return true;
                },
                f => { if (!list(f, r => r.Count < allRows)) return false; sales = rows(f); f.Close(); return true; }))
            open(adp);

            Assert.NotEmpty(sales);
            Assert.All(sales, r => Assert.Equal("D02", (string)r["deptId"]));
        }
    }
}
