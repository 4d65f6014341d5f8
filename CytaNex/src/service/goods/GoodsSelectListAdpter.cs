/*
 * Drives a multi-select goods picker dialog. A goods-group tree, a filter combo and a warehouse
 * combo feed getListParam, and each change in them reloads the main grid through loadData. Rows
 * ticked in the main grid, by clicking the first column, by double-clicking or by select all, are
 * copied into selectList as dictionaries, and fillSelectGrid redraws the second grid from that
 * list. Clicking the first column of the second grid removes the entry and unticks the matching
 * goodsId in the main grid. The JObject rows' "selected" field and selectList are kept in step by
 * hand, and getSelectList stamps the chosen warehouse onto each entry.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service.goodsGroup;
using CytaNex.service.warehouse;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.goods
{
    public class GoodsSelectListAdpter : CommonListAdpter
    {
        ComboBox cmbFilter;
        ComboBox cmbWch;
        Dictionary<string, Object> _filter;
        private frmGoodsSelectListDialog frm;
        /// <summary>
        /// hasStock and customerGoods mirror filter combo indexes 1 and 2; they are read only by
        /// getListParam and are never both true.
        /// </summary>
        private Boolean hasStock = false;
        private Boolean customerGoods = false;
        private DataGridViewEx dgv;
        private DataGridViewEx dgv1;
        /// <summary>
        /// Id of the goods group picked in the tree. It is null until a node is picked, is an empty
        /// string for a node without a Tag, and is always sent as the groupId filter.
        /// </summary>
        protected String groupId;
        GoodsGroupTreeUtils treeUtils;

        /// <summary>
        /// Ticked goods, held as dictionary copies of the grid rows. Each second-grid row's Tag
        /// points at the same dictionary, which lets Dgv1_CellClick remove the entry by reference.
        /// </summary>
        List<Object> selectList = new List<Object>();
        /// <summary>
        /// filter holds fixed query keys that getListParam copies into every request. A non-null
        /// fromCustomerId adds a third filter choice (index 2, mapped to customerGoods), and
        /// warehouseId preselects the warehouse combo.
        /// </summary>
        public GoodsSelectListAdpter(Dictionary<string, object> filter)
        {
            _filter = filter;
            form = new frmGoodsSelectListDialog();
            form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
            this.frm = (frmGoodsSelectListDialog)form;
           
            if (filter.ContainsKey("fromCustomerId") && filter["fromCustomerId"] != null)
            {
                this.frm.cmbFilter.Items.Add("业务往来商品");
            }
            this.frm.btAdd.Click += newClick;
            this.frm.btModify.Click += modifyClick;
            this.frm.btDelete.Click += deleteClick;
            this.frm.SearchChanged += Form_SearchChanged;
            this.frm.cmbFilter.SelectedIndexChanged += CmbFilter_SelectedIndexChanged;
            this.frm.cmbWarehouse.SelectedIndexChanged += CmbWarehouse_SelectedIndexChanged;
            this.cmbFilter = frm.cmbFilter;
            this.cmbWch = frm.cmbWarehouse;
            treeUtils = new GoodsGroupTreeUtils(this.frm.tview);
            this.frm.tview.AfterSelect += Tview_AfterSelect;

            ISelectDataList warcs = new WarehouseListService().getSelectDataList();
            warcs.isFilter = true;
            this.frm.cmbWarehouse.DisplayMember = "warehouseName";
            this.frm.cmbWarehouse.ValueMember = "warehouseId";
            this.frm.cmbWarehouse.DataSource = warcs.loadData();
            
            if (filter.ContainsKey("warehouseId"))
            {
                CommonUtils.setComboxValue(this.frm.cmbWarehouse, "warehouseId", filter["warehouseId"]);
            }
            else
            {
                // With no warehouse given, nothing is selected, so getListParam adds no
                // warehouseId and getSelectList leaves entries without a target warehouse.
                this.frm.cmbWarehouse.SelectedIndex = -1;
            }
            dgv1 = form.getGrid1();
            dgv = form.getGrid();
            dgv.CellClick += Dgv_CellClick;
            dgv.DataError += Dgv_DataError;
            dgv1.DataError += Dgv_DataError;
            dgv1.CellClick += Dgv1_CellClick;
            frm.FormClosing += Frm_FormClosing; ;
        }
        /// <summary>
        /// Double-clicking a data row ticks it and adds it to selectList if it is not ticked yet,
        /// then closes the dialog with OK. An already ticked row is not added twice, and the header
        /// row (index -1) is ignored.
        /// </summary>
        protected override void dgvDoubleClick(DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                JObject row = dgv.Rows[e.RowIndex].DataBoundItem as JObject;
                // The dictionary is a separate copy of the JObject, so the flag is set on both:
                // the JObject drives the checkbox, and the dictionary is what getSelectList
                // returns.
                Dictionary<string, object> drow = row.ToObject<Dictionary<string, object>>();
                if (drow["selected"] == null || !Convert.ToBoolean(drow["selected"]))
                {
                    row["selected"] = true;
                    drow["selected"] = true;
                    selectList.Add(drow);
                }

                dgv.Invalidate();
                dgv1.Invalidate();
                fillSelectGrid();
                confirmClick(null, null);
            }
        }
        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.saveListConfigColumnWidth();
        }

        private void CmbWarehouse_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.loadData();
        }

        /// <summary>
        /// Index 0 clears both flags, index 1 asks for goods in stock, and index 2, which exists
        /// only when fromCustomerId was given, asks for the customer's goods.
        /// </summary>
        private void CmbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            hasStock = cmbFilter.SelectedIndex == 1;
            customerGoods = cmbFilter.SelectedIndex == 2;
            this.loadData();
        }

        protected override ListTypeEnum getListType()
        {
            return ListTypeEnum.SelectList;
        }

        /// <summary>
        /// Only clicks in the checkbox column of a data row count. The entry leaves selectList, the
        /// second grid is rebuilt, and the main-grid row with the same goodsId is unticked.
        /// </summary>
        private void Dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                var irow = dgv1.Rows[e.RowIndex].Tag as Dictionary<string, object>;
                selectList.Remove(irow);
                fillSelectGrid();

                // Only the rows now loaded in the main grid are searched. If the goods is not
                // among them, row is null and only the selection list changes.
                var data = dgv.DataSource as List<JObject>;
                JObject row = data.Find(v => v.Value<string>("goodsId").ToString().Equals(irow["goodsId"].ToString()));
                if (row != null)
                {
                    row["selected"] = false;
                    dgv.Invalidate();
                }
            }
        }
        private void Dgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Bad cell values neither throw nor commit; the edit is cancelled.
            e.ThrowException = false;
            e.Cancel = true;
        }

        /// <summary>
        /// Ticks every loaded row that is not ticked yet and adds its copy to selectList. Rows on
        /// other pages or searches are not touched.
        /// </summary>
        private void selectAllClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow grow in dgv.Rows)
            {
                JObject row = grow.DataBoundItem as JObject;
                Dictionary<string, object> brow = row.ToObject<Dictionary<string, object>>();
                if (brow["selected"] == null || !Convert.ToBoolean(brow["selected"]))
                {
                    row["selected"] = true;
                    brow["selected"] = true;
                    selectList.Add(brow);
                }
            }

            dgv.Invalidate();
            dgv1.Invalidate();
            form.Validate();
            fillSelectGrid();
        }
        /// <summary>
        /// Unticks the loaded rows and removes the selectList entry with the same goodsId. Entries
        /// whose rows are not loaded now stay selected.
        /// </summary>
        private void unSelectAllClick(object sender, EventArgs e)
        {
            foreach (DataGridViewRow grow in dgv.Rows)
            {
                JObject row = grow.DataBoundItem as JObject;
                Dictionary<string, object> brow = row.ToObject<Dictionary<string, object>>();
                if (brow["selected"] != null && Convert.ToBoolean(brow["selected"]))
                {
                    row["selected"] = false;
                    // The stored dictionary is a different object from the JObject, so the entry
                    // is matched by goodsId.
                    var b = selectList.Find(v => ((Dictionary<string,object>)v)["goodsId"].ToString().Equals(row["goodsId"].ToString()));
                    if(b != null)
                    {
                        selectList.Remove(b);
                    }
                }
            }

            dgv.Invalidate();
            dgv1.Invalidate();
            form.Validate();
            fillSelectGrid();
        }

        /// <summary>
        /// Toggles a row when its checkbox column is clicked. Unticking removes the entry matched
        /// by goodsId, and ticking adds a fresh dictionary copy. Both grids are then repainted and
        /// the second grid is rebuilt.
        /// </summary>
        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                JObject row = dgv.Rows[e.RowIndex].DataBoundItem as JObject;
                Dictionary<string, object> brow = row.ToObject<Dictionary<string, object>>();
                if (brow["selected"] != null && Convert.ToBoolean(brow["selected"]))
                {
                    row["selected"] = false;
                    var b = selectList.Find(v => ((Dictionary<string, object>)v)["goodsId"].ToString().Equals(row["goodsId"].ToString()));
                    if (b != null)
                    {
                        selectList.Remove(b);
                    }
                }
                else
                {
                    row["selected"] = true;
                    brow["selected"] = true;
                    selectList.Add(brow);
                }
                dgv.Invalidate();
                dgv1.Invalidate();
                fillSelectGrid();
            }
        }

        private void Tview_AfterSelect(object sender, TreeViewEventArgs e)
        {
            groupId = "";
            if (e.Node.Tag != null)
            {
                GoodsGroup gp = e.Node.Tag as GoodsGroup;
                groupId = gp.goodsGroupId;
            }
            this.loadData();
        }

        private void Frm_SearchChanged(object sender, EventArgs e)
        {
            this.loadData();
        }

        /// <summary>
        /// Rebuilds the second grid from selectList in list order. Each cell takes the dictionary
        /// value under its column's DataPropertyName, so every such name, including "selected" for
        /// column 0, must be a key in each entry.
        /// </summary>
        void fillSelectGrid()
        {
            dgv1.Rows.Clear();
            foreach (Dictionary<string, object> dataRow in selectList)
            {
                DataGridViewRow ddRow = new DataGridViewRow();
                ddRow.CreateCells(dgv1);
                foreach (DataGridViewColumn column in dgv1.Columns)
                {
                    ddRow.Cells[column.Index].Value = dataRow[column.DataPropertyName];
                }
                ddRow.Tag = dataRow;
                dgv1.Rows.Add(ddRow);
            }
        }

        /// <summary>
        /// Builds the query. The caller's fixed keys go in first, then groupId and search text
        /// always overwrite. The stock and customer flags are added only when they are set.
        /// </summary>
        protected override ListParam getListParam()
        {
            ListParam param = base.getListParam();
            if (param.filter == null)
            {
                param.filter = new Dictionary<string, object>();
            }
            if (_filter != null && _filter.Count > 0)
            {
                foreach (string key in _filter.Keys)
                {
                    param.filter.Add(key, _filter[key]);
                }
            }
            param.filter["groupId"] = this.groupId;
            param.filter["search"] = this.getView().getSearchText();
            if (this.hasStock)
            {
                param.filter["hasStock"] = true;
            }
            if (this.customerGoods)
            {
                param.filter["customerGoods"] = true;
            }
            // Index 0 counts as no warehouse. For example, index 0 or -1 keeps any warehouseId
            // copied from the caller's filter, while index 2 replaces it with that entry's value.
            if (cmbWch.SelectedIndex > 0)
            {
                param.filter["warehouseId"] = cmbWch.SelectedValue.ToString();
            }
            return param;
        }
        /// <summary>
        /// Adds the toolbar buttons in this order: confirm, refresh, select all, unselect all and
        /// close. Each is tied to a handler in this class or its base.
        /// </summary>
        public override void BuildToolStrip(System.Windows.Forms.ToolStrip tools)
        {
            tools.Items.Add(generalToolButton(ButtonName.None, "添加选择的商品", ValteZo.Properties.Resources.ok, confirmClick));
            tools.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", ValteZo.Properties.Resources.refresh, refreshClick));
            tools.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "全选", ValteZo.Properties.Resources.selectall.ToBitmap(), selectAllClick));
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "取取选择", ValteZo.Properties.Resources.unselect.ToBitmap(), unSelectAllClick));
            tools.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", ValteZo.Properties.Resources.close, closeClick));
        }

        private void confirmClick(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. The selection stays in selectList for
            // getSelectList.
            form.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// Applies saved widths, then rebuilds both grids' columns from the visible listConfig
        /// entries (default width 80). Each grid gets a checkbox column bound to "selected" at
        /// index 0. It then clears the selection, reloads the tree, and enables the add and delete
        /// buttons from the actionList permissions.
        /// </summary>
        protected override void inititalGridColumn()
        {
            updateListConfigColumnWidth(this.listConfig);
            dgv.Columns.Clear();
            listConfig.columns.FindAll(v => {
                return v.show == true;
            }).ForEach(item =>
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = item.title;
                column.DataPropertyName = item.field;
                column.Tag = item;
                column.Width = item.width == null ? 80 : item.width.Value;
                if (!string.IsNullOrEmpty(item.sortField))
                {
                    // Only columns with a sortField get programmatic sorting, so the grid does not
                    // sort itself on a header click.
                    column.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                if (item.align == ColumnAlignEnum.Center)
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (item.align == ColumnAlignEnum.Right)
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                dgv.Columns.Add(column);
            });
            DataGridViewCheckBoxColumn sectionColumn = new DataGridViewCheckBoxColumn();
            sectionColumn.HeaderText = "选择";
            sectionColumn.DataPropertyName = "selected";
            sectionColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sectionColumn.Width = 50;
            dgv.Columns.Insert(0, sectionColumn);


            // The second grid gets the same visible fields, but without sort modes or column Tags.
            InitialDataGridView(dgv1);
            dgv1.Columns.Clear();

            listConfig.columns.FindAll(v => {
                return v.show == true;
            }).ForEach(item =>
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = item.title;
                column.DataPropertyName = item.field;
                column.Width = item.width == null ? 80 : item.width.Value;
                if (item.align == ColumnAlignEnum.Center)
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (item.align == ColumnAlignEnum.Right)
                {
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                dgv1.Columns.Add(column);
            });


            sectionColumn = new DataGridViewCheckBoxColumn();
            sectionColumn.HeaderText = "选择";
            sectionColumn.DataPropertyName = "selected";
            sectionColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            sectionColumn.Width = 50;
            dgv1.Columns.Insert(0, sectionColumn);

            // Cleared because the columns were rebuilt and fillSelectGrid depends on them.
            this.selectList.Clear();

            treeUtils.initalTreeData();

            if (listConfig.actionList != null)
            {
                foreach (ButtonStatus btn in listConfig.actionList)
                {
                    if (btn.key.Equals(ButtonName.New))
                    {
                        this.frm.btAdd.Enabled = btn.permission;
                    }
                    else if (btn.key.Equals(ButtonName.Delete))
                    {
                        this.frm.btDelete.Enabled = btn.permission;
                    }
                }
            }
        }
        /// <summary>
        /// Overrides listConfig widths with the current user's saved widths, matched by field;
        /// fields with no saved width keep theirs. Any exception is swallowed, leaving whatever was
        /// applied so far.
        /// </summary>
        private void updateListConfigColumnWidth(ListConfig list)
        {
            try
            {
                GridUserProfile users = GridUserProfile.own();
                if (users.users.ContainsKey(SysGlobal.User.userId))
                {
                    FormGridProfile gridProfile = users.users[SysGlobal.User.userId];

                    // Key shape is "<pageComponentEnum>-SelectList", for example "Goods-SelectList" if the
                    // enum value were Goods.
                    string fcolumKey = this.pageComponentEnum.ToString() + "-" + this.getListType().ToString();
                    if (gridProfile.ListColumn.ContainsKey(fcolumKey))
                    {
                        GridColumn columns = gridProfile.ListColumn[fcolumKey];
                        list.columns.ForEach(col =>
                        {
                            if (columns.columns.ContainsKey(col.field))
                            {
                                col.width = columns.columns[col.field];
                            }
                        });
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads the tree and lets the base class refresh. It then drops every selection and
        /// empties the second grid, but the rows' "selected" fields are not reset here.
        /// </summary>
        protected override void refreshClick(object sender, EventArgs e)
        {
            treeUtils.initalTreeData();
            base.refreshClick(sender, e);
            selectList.Clear();
            dgv1.Rows.Clear();
        }
        /// <summary>
        /// With a warehouse chosen (any index but -1, including 0), its value and shown text are
        /// written into each entry as toWarehouseId and toWarehouseName, changing the dictionaries
        /// in place. The live selectList is returned, not a copy.
        /// </summary>
        public override List<Object> getSelectList()
        {

            if (cmbWch.SelectedIndex != -1)
            {
                foreach (Object row in selectList)
                {
                    Dictionary<string, object> data = row as Dictionary<string, object>;
                    data["toWarehouseId"] = cmbWch.SelectedValue.ToString();
                    data["toWarehouseName"] = cmbWch.Text;
                }
            }
            return selectList;
        }


    }
}
