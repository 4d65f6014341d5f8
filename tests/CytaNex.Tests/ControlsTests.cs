/*
 * Drives the ValteZo input controls on a real shown form: text, combo and date boxes, a pick box,
 * a tree combo and an editable grid's pick column, with the pick controls fed by an in-memory
 * lookup list. Each test builds its controls, places them with show, then either sets values
 * through the controls' own API or changes the inner WinForms child found with find, and checks
 * value, text, changed flag and the DataValueChanged sender. Keys are delivered by calling the
 * protected OnKeyDown through reflection. Application.DoEvents is pumped after each step so queued
 * messages settle before asserting. Every test closes its form in finally.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using Xunit;

namespace CytaNex.Tests
{
    /// <summary>
    /// The input controls on a form, as an edit screen uses them: values set, typed and read
    /// back, and the pick boxes filled from a lookup list.
    /// </summary>
    [Collection("WinForms")]
    public class ControlsTests
    {
        /// <summary>
        /// A lookup list held in memory: search matches the display text.
        /// </summary>
        class RowList : ISelectDataList
        {
            /// <summary>
            /// Parsed once in the constructor; loadData hands out a new list over the same JObject
            /// instances, so a caller can drop or reorder entries without touching this list, but
            /// edits to a row are shared.
            /// </summary>
            public List<JObject> rows;
            /// <summary>
            /// applyFields joins the display and value fields with a comma, so for Goods it is
            /// goodsName,goodsId; DefaultWhere starts as an empty dictionary, not null.
            /// </summary>
            public RowList(string json, string display, string value)
            {
                rows = JArray.Parse(json).ToObject<List<JObject>>();
                displayField = display;
                valueField = value;
                applyFields = display + "," + value;
                DefaultWhere = new Dictionary<string, object>();
            }
            public string displayField { get; set; }
            public string valueField { get; set; }
            /// <summary>
            /// Stays null unless set; only the tree combo test sets it, to parentId.
            /// </summary>
            public string parentField { get; set; }
            public string applyFields { get; set; }
            public bool isFilter { get; set; }
            public Dictionary<string, object> DefaultWhere { get; set; }
            public List<JObject> loadData() { return new List<JObject>(rows); }
            public List<T> loadDataObject<T>() { return rows.Select(r => r.ToObject<T>()).ToList(); }
            /// <summary>
            /// The row argument is not used: the whole list comes back.
            /// </summary>
            public List<JObject> loadDataByDataRow(object row) { return loadData(); }
            public List<JObject> loadDataBySearch(string search)
            {
                // A case-sensitive substring test on the display text, in list order: "苹果" returns
                // G1 then G3 and leaves out G2; a null search becomes "", which every row
                // contains.
                return rows.FindAll(r => r[displayField].ToString().Contains(search ?? ""));
            }
            public Dictionary<string, object> validData(object value, bool init = false)
            {
                // Values are compared as strings, so 2 and "2" find the same row, and a null value
                // is compared as the empty string; init is not used.
                JObject r = rows.Find(v => v[valueField].ToString() == Convert.ToString(value));
                // Null when no row holds the value, otherwise the row's fields as a dictionary.
                return r == null ? null : r.ToObject<Dictionary<string, object>>();
            }
        }

        /// <summary>
        /// G1's display text is a prefix of G3's, so searching for it yields two rows, G1 first.
        /// </summary>
        const string Goods = "[{goodsId:'G1',goodsName:'苹果'},{goodsId:'G2',goodsName:'香蕉'},{goodsId:'G3',goodsName:'苹果汁'}]";

        /// <summary>
        /// Only direct children are searched and the first of type T wins, so this reaches the
        /// inner box a wrapper holds at its top level; null when none.
        /// </summary>
        static T find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T) return (T)c;
            }
            return null;
        }

        /// <summary>
        /// A key pressed in the control (SendKeys reaches no window under Xvfb without a window
        /// manager).
        /// </summary>
        static void key(Control c, Keys k)
        {
            // OnKeyDown is protected, so it is fetched from Control by reflection; Invoke
            // dispatches virtually, so a control's override still runs. DoEvents then runs any
            // work the handler queued.
            typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(c, new object[] { new KeyEventArgs(k) });
            Application.DoEvents();
        }

        /// <summary>
        /// Stacks the controls down the left edge, 8 pixels apart and each 300 wide; with three
        /// controls 20 high they sit at tops 10, 38 and 66.
        /// </summary>
        static Form show(params Control[] controls)
        {
            Form form = new Form();
            form.Width = 600;
            form.Height = 400;
            int top = 10;
            foreach (Control c in controls)
            {
                c.Top = top;
                c.Left = 10;
                c.Width = 300;
                top += c.Height + 8;
                form.Controls.Add(c);
            }
            // Showing the form and pumping once creates the handles before any value is set.
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void TextComboAndDateBoxesTakeValueAndReportTypedChange()
        {
            dTextBox txt = new dTextBox() { Caption = "名称", FieldName = "name" };
            dCombBox cmb = new dCombBox() { Caption = "状态", FieldName = "state" };
            // Items pair display text with stored value: 启用 is "1" and 停用 is "0", so setValue("0")
            // shows 停用.
            cmb.setSelectDataList(new ComboxList(new List<ComboxItem>() { ComboxItem.parse("启用", "1"), ComboxItem.parse("停用", "0") }), false);
            dDateBox date = new dDateBox() { Caption = "日期", FieldName = "billDate" };
            Form form = show(txt, cmb, date);
            try
            {
                List<object> senders = new List<object>();
                // A control may raise the event more than once for one edit, which is why the
                // check below takes Distinct.
                txt.DataValueChanged += (s, e) => senders.Add(s);
                cmb.DataValueChanged += (s, e) => senders.Add(s);
                date.DataValueChanged += (s, e) => senders.Add(s);

                // Values set in code are checked first; the sender list is cleared afterwards so
                // only the edits below are counted.
                txt.setValue("螺丝");
                cmb.setValue("0");
                date.setValue(new DateTime(2024, 3, 5));
                Assert.Equal("螺丝", txt.getValue());
                Assert.Equal("0", cmb.getValue());
                Assert.Equal("停用", cmb.Text);
                Assert.Equal("2024-03-05", date.getText());

                // the user edits each box
                senders.Clear();
                // Changing the inner TextBox, ComboBox and DateTimePicker directly stands for the
                // user's edit; the wrappers must pass each change on as their own
                // DataValueChanged.
                find<TextBox>(txt).Text = "螺丝钉";
                // Index 0 is 启用, so the combo's value becomes "1".
                find<ComboBox>(cmb).SelectedIndex = 0;
                find<DateTimePicker>(date).Value = new DateTime(2024, 3, 6);
                // Distinct keeps first-seen order, so this also checks the events came in edit
                // order.
                Assert.Equal(new object[] { txt, cmb, date }, senders.Distinct().ToArray());
                Assert.Equal("螺丝钉", txt.getValue());
                Assert.Equal("1", cmb.getValue());
                Assert.Equal(new DateTime(2024, 3, 6), date.getValue());
                // hasChanged compares with the value last loaded by setValue, so both boxes now
                // report a change.
                Assert.True(txt.hasChanged());
                Assert.True(cmb.hasChanged());
                // Only the end of the description is fixed: the new display text after "=> ".
                Assert.EndsWith("=> 启用", cmb.getChangdDesc());
            }
            finally
            {
                form.Close();
            }
        }
        [Fact]
        public void SelectBoxTypedSearchPopsListAndPickFillsValueAndText()
        {
            dSelectBox box = new dSelectBox() { Caption = "货品", FieldName = "goodsId", SelectButtonType = SelectButtonType.List };
            // The pick box searches and resolves on goodsName and stores goodsId.
            box.setSelectDataList(new ComboxList(new RowList(Goods, "goodsName", "goodsId")), false);
            Form form = show(box);
            try
            {
                // the record loads with its stored value
                box.setValue("G2");
                // setValue resolves the stored id to its display text, and loading a record is not
                // counted as a change.
                Assert.Equal("香蕉", box.Text);
                Assert.False(box.hasChanged());

                ListPopupEventArgs picked = null;
                // The cast yields null if the event carries other args, which the NotNull below
                // would catch.
                box.DataValueChanged += (s, e) => picked = e as ListPopupEventArgs;
                TextBox input = find<TextBox>(box);
                input.Focus();
                // The typed text is the search: RowList returns G1 and G3; DoEvents lets the list
                // pop up before the keys.
                input.Text = "苹果";
                Application.DoEvents();
                // the list shows 苹果 and 苹果汁: down to the second, Enter takes it
                key(input, Keys.Down);
                key(input, Keys.Enter);

                Assert.NotNull(picked);
                // The pick sets value, text and the event args together.
                Assert.Equal("G3", box.getValue());
                Assert.Equal("苹果汁", box.Text);
                Assert.Equal("苹果汁", picked.SelectText);
                // getRow gives the picked row's fields, not only its value.
                Assert.Equal("G3", box.getRow()["goodsId"]);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Grid row entity: its key is goodsId, orderNum is kept for the grid's ordering, and
        /// setParentKey does nothing.
        /// </summary>
        class Line : EntityRowBase
        {
            public string goodsId { get; set; }
            public string goodsName { get; set; }
            public decimal? qty { get; set; }
            public int orderNum { get; set; }
            public override string getKeyValue() { return goodsId; }
            public override void setOrderNum(int orderNum) { this.orderNum = orderNum; }
            public override int getOrderNum() { return orderNum; }
            public override void setParentKey(object id) { }
        }

        class Menu : IMenuAction
        {
            /// <summary>
            /// Hands the goods list to the GOODS component only; any other component gets null.
            /// </summary>
            public IServiceBase getService(PageComponentEnum component)
            {
                return component == PageComponentEnum.GOODS ? new ComboxList(new RowList(Goods, "goodsName", "goodsId")) : null;
            }
        }

        [Fact]
        public void GridSelectColumnPickFillsTheRowFields()
        {
            // menuAction is a static on SysGlobal, so this assignment stays in place after the
            // test.
            SysGlobal.menuAction = new Menu();
            EditGridView<Line> grid = new EditGridView<Line>();
            grid.Height = 150;
            // The first column is a pick box whose list comes from Menu through serviceName GOODS;
            // qty is also writable.
            grid.initalColumns(new List<Column>()
            {
                new Column() { field = "goodsName", title = "货品", type = ColumnType.SelectBox, serviceName = "GOODS", readOnly = false, width = 120 },
                new Column() { field = "goodsId", title = "编码" },
                new Column() { field = "qty", title = "数量", readOnly = false }
            });
            // One line with qty 2 and no goods chosen yet.
            DetailListBase<Line> detail = new DetailListBase<Line>() { list = new List<Line>() { new Line() { qty = 2 } } };
            grid.setDataList(detail);
            Form form = show(grid);
            try
            {
                grid.loadData();
                // Making the pick cell current starts editing it, which must bring up the select
                // control.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Application.DoEvents();
                Assert.IsType<DataGridViewSelectControl>(grid.EditingControl);

                // Insert opens the list under the cell, as the cell's drop-down button does
                key(grid.EditingControl, Keys.Insert);
                DataGridViewSelectColumn col = (DataGridViewSelectColumn)grid.Columns[0];
                Assert.True(col.pl.Visible);
                // All three goods are listed, G1 first.
                Assert.Equal(3, col.pl.lstData.Items.Count);
                col.pl.MoveDown();
                col.pl.MoveDown();
                // From G1, two moves land on G3, and SetCurrentValue takes it.
                col.pl.SetCurrentValue();

                Line line = detail.list[0];
                // The pick writes both the display field and goodsId into the entity and into the
                // bound cell, and closes the list.
                Assert.Equal("G3", line.goodsId);
                Assert.Equal("苹果汁", line.goodsName);
                Assert.Equal("G3", grid.Rows[0].Cells["goodsId"].Value);
                Assert.Equal("苹果汁", grid.EditingControl.Text);
                Assert.False(col.pl.Visible);

                // End moves to the row's last writable cell
                Message msg = new Message();
                // ProcessCmdKey is protected on GridViewBase, so it is reached by reflection with
                // an empty Message.
                typeof(GridViewBase).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(grid, new object[] { msg, Keys.End });
                Assert.Equal("qty", grid.CurrentCell.OwningColumn.Name);
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>
        /// Depth-first: each node is checked before its children, and the first node with the text
        /// wins; null if none has it.
        /// </summary>
        static TreeNode node(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode c = node(n.Nodes, text);
                if (c != null) return c;
            }
            return null;
        }

        [Fact]
        public void TreeComboPicksChildNode()
        {
            // 水果 (11) has parentId 1, so it sits under 食品; parentField is set next so the tree can
            // be built from it.
            RowList groups = new RowList("[{groupId:'1',groupName:'食品',parentId:''},{groupId:'11',groupName:'水果',parentId:'1'},{groupId:'2',groupName:'五金',parentId:''}]", "groupName", "groupId");
            groups.parentField = "parentId";
            dTreeCombBox tree = new dTreeCombBox() { Caption = "分类", FieldName = "groupId" };
            tree.setSelectDataList(new ComboxList(groups), false);
            Form form = show(tree);
            try
            {
                object sender = null;
                tree.DataValueChanged += (s, e) => sender = s;
                // Dropping the box down and pumping lets its tree fill before the nodes are
                // searched.
                tree.treeCombox.DroppedDown = true;
                Application.DoEvents();
                TreeNode fruit = node(tree.treeCombox.treeView.Nodes, "水果");
                Assert.Equal("食品", fruit.Parent.Text);
                // Selecting a node is the pick itself; no extra confirmation is sent.
                tree.treeCombox.treeView.SelectedNode = fruit;
                Application.DoEvents();

                // The sender must be the wrapper, not its inner tree combo.
                Assert.Same(tree, sender);
                Assert.Equal("11", tree.getValue());
                Assert.Equal("水果", tree.Text);

                // a value no group holds leaves none selected
                tree.setValue("99");
                // The earlier pick 11 does not survive: the value reads back null.
                Assert.Null(tree.getValue());
            }
            finally
            {
                form.Close();
            }
        }
    }
}
