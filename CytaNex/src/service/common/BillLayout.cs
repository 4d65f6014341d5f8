/*
 * Binds a bill's header fields, footer fields and detail grid to one BillMainBase<T> entity, and
 * gives subclasses virtual hooks to specialise the behaviour. initalLayout must run first: it
 * builds the header and footer ControlLayoutHelper instances from the EditLayout items grouped
 * "head" and "footer", restores this user's saved column widths and sets up the grid columns.
 * loadData then pushes an entity into both helpers and the EditGridHelper, and updateData or
 * updateMain pull the edits back into that same entity. Control and cell change events pass
 * through the isLoad flag, so fieldValueChanged, gridValueChanged and DetailDataChanged only run
 * after a load has finished. Column widths are stored per user when the hosting form closes.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Utils;
using ValteZo.Vo;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    /// <summary>
    /// 单据表头、表尾处理
    /// </summary>
    public class BillLayout<T> where T : EntityRowBase, new()
    {
        /// <summary>
        /// Created in initalLayout, so every method that walks their Items needs initalLayout to
        /// have run first.
        /// </summary>
        protected ValteZo.Controls.ControlLayoutHelper headHelper;
        protected ValteZo.Controls.ControlLayoutHelper footerHelper;
        /// <summary>
        /// Created in the constructor, unlike the two layout helpers, so grid events are wired
        /// before any layout exists.
        /// </summary>
        protected EditGridHelper<T> dgvHelper;
        protected EditLayout edit;
        /// <summary>
        /// Set by loadData; updateData, updateMain and setEditable all work on whatever entity was
        /// loaded last.
        /// </summary>
        protected BillMainBase<T> entityMain;
        protected DataGridView dgv;
        protected Panel pelHeader;
        protected Panel pelFooter;


        /// <summary>
        /// Kept false while loadData fills the controls and grid, so the values it sets do not
        /// reach the change hooks.
        /// </summary>
        protected bool isLoad = false;

        /// <summary>
        /// Holds the last value passed to setEditable.
        /// </summary>
        protected bool canEdit = false;

        public event CellAfterSetValue UnitCellAfterSetValueEvent;
        /// <summary>
        /// 字段值变化事件
        /// </summary>
        public event EventHandler FieldValueChangedEvent;

        /// <summary>
        /// Controls registered through addLayoutControl are handed to headHelper.addResizeControl
        /// inside initalLayout, so they must be added before that call.
        /// </summary>
        protected List<Control> layoutControls = new List<Control>();

        /// <summary>
        /// The grid must already sit on a form, because FindForm is used to hook FormClosing for
        /// saving column widths.
        /// </summary>
        public BillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter)
        {
            this.dgv = dgv;
            this.pelFooter = pelFooter;
            this.pelHeader = pelHeader;
            dgvHelper = new EditGridHelper<T>(this.dgv);
            dgvHelper.CellDataChangedEvent += DgvHelper_CellDataChangedEvent;
            dgvHelper.UnitCellAfterSetValueEvent += DgvHelper_UnitCellAfterSetValueEvent;
            this.dgv.FindForm().FormClosing += BillLayout_FormClosing;
        }

        /// <summary>
        /// Relays the grid helper's unit-cell event to this class's own subscribers, if there are
        /// any.
        /// </summary>
        private void DgvHelper_UnitCellAfterSetValueEvent(object sender, DataGridViewCellAfterSetValue e)
        {
            if (this.UnitCellAfterSetValueEvent != null)
            {
                this.UnitCellAfterSetValueEvent(sender, e);
            }
        }

        /// <summary>
        /// 设置表头数据值(不遵守数据接口)
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void setBillMainValue(string field, object value)
        {
            // Every header and footer control whose fieldName matches exactly receives the value,
            // and a name that matches nothing changes nothing; only the controls change here, not
            // entityMain.
            headHelper.Items.ForEach(item =>
            {
                if (item.fieldName.Equals(field))
                {
                    item.getControl().setValue(value);
                }
            });
            footerHelper.Items.ForEach(item =>
            {
                if (item.fieldName.Equals(field))
                {
                    item.getControl().setValue(value);
                }
            });
        }

        public void setBillMainEnable(string field, bool enable)
        {
            // Toggles a single field by exact name in both header and footer; setEditable later
            // overwrites this for all fields at once.
            headHelper.Items.ForEach(item =>
            {
                if (item.fieldName.Equals(field))
                {
                    item.getControl().DataEnable = enable;
                }
            });
            footerHelper.Items.ForEach(item =>
            {
                if (item.fieldName.Equals(field))
                {
                    item.getControl().DataEnable = enable;
                }
            });
        }
        /// <summary>
        /// 设置编辑状态
        /// </summary>
        /// <param name="canEdit"></param>
        public void setEditable(bool canEdit)
        {
            // Applies canEdit to every header and footer control regardless of its own readOnly
            // setting, then reloads entityMain so the grid redraws in the new mode; a prior
            // loadData is needed because loadData reads entityMain.details.
            this.canEdit = canEdit;
            //设置表头
            headHelper.Items.ForEach(item =>
            {
                item.getControl().DataEnable = canEdit;
            });
            //设置表尾
            footerHelper.Items.ForEach(item =>
            {
                item.getControl().DataEnable = canEdit;
            });
            //设置明细列表
            dgvHelper.setColumnsEdit(canEdit);
            //重新加载数据（修改状态）
            loadData(this.entityMain);
        }
        /// <summary>
        /// 获得所有控件参数
        /// </summary>
        /// <returns></returns>
        public List<ControlItem> getControlItems()
        {
            // Header items come first and footer items second, so a Find by fieldName returns the
            // header item when both groups hold that name.
            List<ControlItem> items = new List<ControlItem>();
            items.AddRange(this.headHelper.Items);
            items.AddRange(this.footerHelper.Items);
            return items;
        }

        public void addLayoutControl(Control control)
        {
            this.layoutControls.Add(control);
        }

        public EditGridHelper<T> Grid
        {
            get { return this.dgvHelper; }
        }
        /// <summary>
        /// 明细发生变化
        /// </summary>
        public virtual void DetailDataChanged(bool calcuteRow) { }

        /// <summary>
        /// A second call only replaces detailList and returns, so controls are built once and the
        /// new detail list is not pushed to the grid here.
        /// </summary>
        public void initalLayout(EditLayout edit)
        {
            if (this.edit != null)
            {
                this.edit.detailList = edit.detailList;
                return;
            }
            this.edit = edit;
            headHelper = new ControlLayoutHelper();
            footerHelper = new ControlLayoutHelper();

            // Only header controls subscribe to DataValueChanged; footer edits never reach
            // fieldValueChanged or FieldValueChangedEvent.
            this.edit.items.FindAll(item => "head".Equals(item.groupId)).ForEach(item =>
            {
                ControlItem ctl = headHelper.addField(item.fieldName, item.caption, item.type, item.selectType);
                ctl.aclLimit = item.aclLimit;
                ctl.displayFormat = item.displayFormat;
                ctl.readOnly = item.readOnly;
                ctl.colSpan = item.colSpan;
                ctl.fullSize = item.fullSize;
                ctl.selectType = item.selectType;
                ctl.getControl().DataValueChanged += this.BillLayout_DataValueChanged;
                // relateId must name a PageComponentEnum member or Enum.Parse throws, and the
                // control created for that field must implement IDataListSource for the cast to
                // succeed.
                if (!String.IsNullOrEmpty(item.relateId))
                {
                    // 特殊处理关联
                    PageComponentEnum component = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), item.relateId);
                    ValteZo.Service.Base.ListServiceBase serviceBase = SysGlobal.menuAction.getService(component) as ValteZo.Service.Base.ListServiceBase;
                    ((IDataListSource)ctl.getControl()).setSelectDataList(serviceBase, false);
                }
            });
            // The header is laid out only after all of its fields have been added.
            headHelper.builderLayout(this.pelHeader, 10, 3);
            this.edit.items.FindAll(item => "footer".Equals(item.groupId)).ForEach(item =>
            {
                ControlItem ctl = footerHelper.addField(item.fieldName, item.caption, item.type, item.selectType);
                ctl.aclLimit = item.aclLimit;
                ctl.displayFormat = item.displayFormat;
                ctl.readOnly = item.readOnly;
                ctl.selectType = item.selectType;
                if (!String.IsNullOrEmpty(item.relateId))
                {
                    // 特殊处理关联
                    PageComponentEnum component = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), item.relateId);
                    ValteZo.Service.Base.ListServiceBase serviceBase = SysGlobal.menuAction.getService(component) as ValteZo.Service.Base.ListServiceBase;
                    ((IDataListSource)ctl.getControl()).setSelectDataList(serviceBase, false);
                }
            });
            footerHelper.builderLayout(this.pelFooter, 5, 4);

            foreach (Control c in layoutControls)
            {
                headHelper.addResizeControl(c);
            }
            // Saved widths are written into the column definitions before initalColumns builds the
            // grid, so the grid opens at the user's widths.
            updateListConfigColumnWidth(edit.component, this.edit.detailList);
            this.initalColumns(this.edit.detailList.columns);
        }

        /// <summary>
        /// Looks up the current user's profile under the component name plus "-edit" (for example
        /// "PURCHASE_ORDER-edit") and overwrites only the columns with a stored width; any
        /// exception is swallowed so the layout falls back to default widths.
        /// </summary>
        private void updateListConfigColumnWidth(PageComponentEnum page, ListConfig list)
        {
            try
            {
                GridUserProfile profile = GridUserProfile.own();
                if (profile.users.ContainsKey(SysGlobal.User.userId))
                {
                    FormGridProfile fgp = profile.users[SysGlobal.User.userId];
                    String key = page.ToString() + "-edit";
                    if (fgp.ListColumn.ContainsKey(key))
                    {
                        GridColumn gcl = fgp.ListColumn[key];
                        list.columns.ForEach(col =>
                        {
                            if (gcl.columns.ContainsKey(col.field))
                            {
                                col.width = gcl.columns[col.field];
                            }
                        });
                    }

                }
            }
            catch { }
        }

        /// <summary>
        /// Saving on form close persists the widths the user dragged during the session.
        /// </summary>
        private void BillLayout_FormClosing(object sender, FormClosingEventArgs e)
        {
            saveListConfigColumnWidth();
        }

        /// <summary>
        /// Creates the user entry and the component key when they are missing, writes the current
        /// width of each grid column, keeps stored widths for columns no longer shown, and swallows
        /// any error; needs edit to be set by initalLayout.
        /// </summary>
        public void saveListConfigColumnWidth()
        {
            try
            {
                GridUserProfile profile = GridUserProfile.own();
                FormGridProfile fgp = new FormGridProfile();
                if (profile.users.ContainsKey(SysGlobal.User.userId))
                {
                    fgp = profile.users[SysGlobal.User.userId];
                }
                else
                {
                    profile.users.Add(SysGlobal.User.userId, fgp);
                }
                string key = this.edit.component.ToString() + "-edit";
                GridColumn grid = new GridColumn();
                if (fgp.ListColumn.ContainsKey(key))
                {
                    grid = fgp.ListColumn[key];
                }
                else
                {
                    fgp.ListColumn.Add(key, grid);
                }
                foreach (DataGridViewColumn d in this.dgv.Columns)
                {
                    // Only columns whose Tag is a Column definition carry a field name to store a
                    // width under; the others are skipped.
                    Column col = d.Tag as Column;
                    if (col != null)
                    {
                        grid.columns[col.field] = d.Width;
                    }
                }
                profile.save();
            }
            catch { }
        }

        /**
         * 初始化明细表控件
         */
        protected virtual void initalColumns(List<Column> columns)
        {
            // These three components get foreColor set on every column before the grid is built.
            if (edit.component == PageComponentEnum.BUSINESS_IN || edit.component == PageComponentEnum.PURCHASE_ORDER || edit.component == PageComponentEnum.SENT)
            {
                foreach (Column c in columns)
                {
                    c.foreColor = "#f10909";
                }
            }
            // Tax visibility is settled first, then the grid is built from the column list, then
            // subclasses may adjust columns in gridColumnChanged.
            dgvHelper.resetColumnByTax(columns);
            dgvHelper.initalColumns(columns);
            this.gridColumnChanged();
        }
        /**
         * 更新明细表选项
         */
        public virtual void updateColumns(List<Column> columns)
        {
            // Keeps detailList in step with the grid, so a later taxColumnShow rebuilds from these
            // columns.
            dgvHelper.initalColumns(columns);
            this.edit.detailList.columns = columns;
        }
        /// <summary>
        /// 界面装载数据
        /// </summary>
        /// <param name="row"></param>
        public virtual void loadData(object row)
        {
            // Change hooks are muted until the header, footer and grid are all filled.
            this.isLoad = false;
            entityMain = (BillMainBase<T>)row;
            headHelper.setRow(row);
            footerHelper.setRow(row);

            // A missing detail list is replaced by an empty one, so the grid always has a list to
            // bind and edit.
            if (entityMain.details == null)
            {
                entityMain.details = new DetailListBase<T>();
                entityMain.details.list = new List<T>();
            }
            dgvHelper.setDataList(entityMain.details);
            dgvHelper.loadData();
            this.isLoad = true;
        }
        /// <summary>
        /// 界面保存数据 ,保存表体，再更新表头。
        /// </summary>
        /// <returns></returns>
        public virtual object updateData()
        {
            // Throws when the entity has no key. The order matters: DetailDataChanged(true) lets
            // subclasses recalculate first, then the grid writes its rows using the key, then
            // updateMain copies the header and footer into the entity.
            if (entityMain.getKeyValue() == null)
            {
                throw new Exception("业务ID未被初始化!");
            }
            DetailDataChanged(true);
            dgvHelper.updateData(entityMain.getKeyValue());
            return this.updateMain();
        }
        /// <summary>
        /// 界面更新数据
        /// </summary>
        /// <returns></returns>
        public virtual object updateMain()
        {
            // Copies the header and footer control values into the loaded entity and returns that
            // same instance.
            if (entityMain.getKeyValue() == null)
            {
                throw new Exception("业务ID未被初始化!");
            }
            headHelper.updateRow(this.entityMain);
            footerHelper.updateRow(this.entityMain);
            return this.entityMain;
        }

        private void BillLayout_DataValueChanged(object sender, EventArgs e)
        {
            if (!this.isLoad)
            {
                return;
            }
            // Passes the control that raised the event, so fieldValueChanged can branch on its
            // FieldName.
            dDataControlBase control = sender as dDataControlBase;
            this.fieldValueChanged(control, e);
        }

        private void DgvHelper_CellDataChangedEvent(DataGridView grid, DataGridViewCell cell, T row, string FieldName)
        {
            if (!this.isLoad)
            {
                return;
            }
            // Row-level hook first, then the bill-level hook without full recalculation.
            this.gridValueChanged(grid, row, FieldName);
            this.DetailDataChanged(false);
        }

        protected virtual void gridValueChanged(DataGridView grid, T row, string FieldName) { }

        protected virtual void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            // Choosing an invoice type from the popup re-evaluates the tax columns from the
            // selected row. The external event below still fires for every field, so overrides
            // should call this base method to keep both behaviours.
            if (control.FieldName.Equals("invoiceTypeId"))
            {
                ListPopupEventArgs le = e as ListPopupEventArgs;
                if (le != null && le.SelectedRow != null)
                {
                    this.resetColumnByTax(le.SelectedRow);
                }
            }
            if (this.FieldValueChangedEvent != null)
            {
                this.FieldValueChangedEvent(control, e);
            }
        }

        protected void resetColumnByTax(Dictionary<string, object> row)
        {
            // With BillColumnTax set to "1" the columns are left as they are. A null row is
            // replaced by the current row of the invoiceTypeId control, and a layout without that
            // field stops here.
            string BillColumnTax = SysGlobal.getVaiable("BillColumnTax");//单据价格显示模式.1：不含税,2:含税
            if ("1".Equals(BillColumnTax))
            {
                return;
            }
            if (row == null)
            {
                ControlItem item = getControlItems().Find(v => v.fieldName.Equals("invoiceTypeId"));
                if (item != null)
                {
                    row = item.getControl().getRow();
                }
                else
                {
                    return;
                }
            }
            decimal tax = 0;
            if (row != null)
            {
                // The tax value is converted with cDecimal, e.g. 0.13 gives tax > 0 and shows the
                // tax columns, while 0 hides them.
                tax = CommonUtils.cDecimal(row["tax"]);
            }
            this.taxColumnShow(tax > 0 || "1" == BillColumnTax);
        }

        protected void taxColumnShow(bool show)
        {
            // Toggles the tax, taxPrice and amountNtax columns, whichever are present, then
            // rebuilds the grid, runs the subclass column hook and reloads rows so the change is
            // drawn.
            Column col = edit.detailList.columns.Find(v => v.field.Equals("tax"));
            if (col != null)
            {
                col.show = show;
            }
            col = edit.detailList.columns.Find(v => v.field.Equals("taxPrice"));
            if (col != null)
            {
                col.show = show;
            }
            col = edit.detailList.columns.Find(v => v.field.Equals("amountNtax"));
            if (col != null)
            {
                col.show = show;
            }
            dgvHelper.initalColumns(edit.detailList.columns);
            this.gridColumnChanged();
            dgvHelper.loadData();
        }
        /// <summary>
        /// 拆分可使用数量
        /// </summary>
        protected virtual void gridColumnChanged() { }
        /// <summary>
        /// 物料批量选择
        /// </summary>
        public void batchFill()
        {
            dgvHelper.batchFill();
        }
        /// <summary>
        /// 添加明细
        /// </summary>
        /// <param name="list"></param>
        public void addDetailList(List<object> list)
        {
            // Every element must be a Dictionary<string, object>, or the foreach cast throws. A
            // null list does nothing. Rows are added through getAddDetail, reloaded once, and then
            // a full recalculation is requested.
            if (list != null)
            {
                foreach (Dictionary<string, object> dr in list)
                {
                    Grid.addRow(getAddDetail(dr));
                }
                Grid.loadData();
                this.DetailDataChanged(true);
            }
        }
        /// <summary>
        /// 获得转换的产品明细
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected virtual T getImportDetail(T row)
        {
            return row;
        }
        /// <summary>
        /// 转单加载明细
        /// </summary>
        /// <param name="main"></param>
        public void importDetail(BillMainBase<T> main)
        {
            // Each source row goes through getImportDetail, whose default returns it unchanged,
            // and the rows are reloaded once at the end without full recalculation.
            foreach (T row in main.details.list)
            {
                Grid.addRow(getImportDetail(row));
            }
            Grid.loadData();
            this.DetailDataChanged(false);
        }

        public void updateDetailRowByQty(Dictionary<string, object> dr, string keyField, string valueField)
        {
            // Finds the first row whose keyField value as a string equals dr[keyField] and adds 1
            // to its valueField, e.g. qty 2 becomes 3. gridValueChanged is always told "qty",
            // whatever valueField is. If there is no match, or dr lacks keyField, a new row from
            // getAddDetail is appended instead.
            bool matching = false;
            foreach (T row in Grid.detail.list)
            {
                string rowKeyValue = CommonUtils.getObjectValue(row, keyField)?.ToString();
                if (dr.ContainsKey(keyField) && dr[keyField].ToString().Equals(rowKeyValue))
                {
                    object value = CommonUtils.getObjectValue(row, valueField);
                    CommonUtils.setObjectValue(row, valueField, CommonUtils.cDecimal(value) + 1);
                    matching = true;
                    this.gridValueChanged(dgv, row, "qty");
                    break;
                }
            }
            if (!matching)
            {
                Grid.addRow(getAddDetail(dr));
            }
            // Totals are recalculated before the reload, so the redrawn grid shows the new sums.
            Grid.CalculateTotalRow();
            Grid.loadData();
            this.DetailDataChanged(false);
        }
        /// <summary>
        /// 删除行
        /// </summary>
        public virtual void removeSelectRow()
        {
            // The grid helper decides which row is removed, and the detail hook runs afterwards.
            Grid.removeRow();
            this.DetailDataChanged(false);
        }
        /// <summary>
        /// 根据所选设置
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected virtual T getAddDetail(Dictionary<string, object> dr)
        {
            // The default is a blank row; subclasses map the selected record's values into it.
            return new T();
        }
        /// <summary>
        /// 获取明细行数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="dr"></param>
        /// <returns></returns>
        protected string getValueString(string key, Dictionary<string, object> dr)
        {
            // Returns null when the key is absent, so callers can tell a missing value from a
            // converted empty one; the number, int and date helpers below follow the same rule.
            if (dr.ContainsKey(key))
            {
                return CommonUtils.getString(dr[key]);
            }
            return null;
        }

        protected decimal? getValueNumber(string key, Dictionary<string, object> dr)
        {
            if (dr.ContainsKey(key))
            {
                return CommonUtils.cDecimal(dr[key]);
            }
            return null;
        }

        protected int? getValueInt(string key, Dictionary<string, object> dr)
        {
            if (dr.ContainsKey(key))
            {
                return CommonUtils.cInt(dr[key]);
            }
            return null;
        }

        protected DateTime? getValueDate(string key, Dictionary<string, object> dr)
        {
            if (dr.ContainsKey(key))
            {
                return CommonUtils.cDateTime(dr[key]);
            }
            return null;
        }

        /// <summary>
        /// 请求获得单据编号
        /// </summary>
        /// <param name="billTable"></param>
        /// <param name="billTypeId"></param>
        /// <returns></returns>
        protected string generalBillNum(string billTable, string billTypeId)
        {
            // Posts billTable and billTypeId as query parameters and returns the number from the
            // response data; a response that is not a success, or an exception (after an error
            // message is shown), yields null, which callers must handle.
            string url = Api.genBillNum;
            try
            {
                var r = HttpUtils.Url(url).SetQueryParam("billTable", billTable)
                    .SetQueryParam("billTypeId", billTypeId).post<string>();
                if (r.isSuccess())
                {
                    return r.data;
                }
            }
            catch (Exception)
            {
                CommonUtils.errorMessage("系统异常！");
            }
            return null;
        }
    }
}
