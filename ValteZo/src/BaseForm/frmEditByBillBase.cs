/*
 * Builds the two toolbars of a bill editing window and routes their clicks to overridable hooks
 * and to the edit service. buildMainToolStrip and buildSubToolStrip keep the strips they are
 * given. initSourceBillMenus later fills the push-down and import menus from layout, so it has to
 * run after both strips are built and layout is set. updateButtonStatus applies the server's
 * button states, including the approve dropdown items, and makes the detail edit buttons follow
 * the Save button. Successful save, approve, unapprove, close, unclose and delete actions set
 * billChanged, which clickClose turns into a DialogResult of OK. The print actions build a
 * BestReport from header and footer values plus a detail DataView, taken either from the live form
 * or from a bill row object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Print.VelraRen;
using ValteZo.Properties;
using ValteZo.Service.Base;
using ValteZo.Service.Print;
using ValteZo.Utils;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// 单据编辑窗口基类：主工具栏（新增、保存、删除、审核/反审核、关闭、下推、打印、关闭窗口）
    /// 和明细工具栏（添加、删除、批量填充、条码扫描、导入单据、表格设置）。
    /// 子类在构建工具栏前设置 show* 开关，并重写 click*、getKeyValue、reloadData。
    /// </summary>
    public partial class frmEditByBillBase : frmEditBase
    {
        /// <summary>
        /// These switches are read only while the build methods run, so a subclass must set them
        /// before calling buildMainToolStrip or buildSubToolStrip. Changing them later adds or
        /// removes nothing. showButtonByPushDown affects the main strip; the other four affect the
        /// detail strip.
        /// </summary>
        protected bool showButtonByPushDown = true;
        protected bool showImportBill = true;
        protected bool showBarcodeScan = true;
        protected bool showBatchFill = true;
        protected bool showAdd = true;

        /// <summary>
        /// 单据的编辑布局，子类在 setRow 中从 service.getEditLayout() 取得
        /// </summary>
        protected EditLayout layout;

        /// <summary>
        /// 明细工具栏（buildSubToolStrip 传入的工具栏）
        /// </summary>
        protected ToolStrip toolStripSub;

        /// <summary>
        /// Set by buildMainToolStrip. clickAppr reads it without a null check, so the main strip
        /// must be built before approve can be clicked.
        /// </summary>
        private ToolStrip toolStripBill;

        /// <summary>
        /// 明细工具栏中编辑明细的按钮（子类另加的按钮不在其中）
        /// </summary>
        private List<ToolStripItem> detailEditItems = new List<ToolStripItem>();

        /// <summary>
        /// 本窗口保存、审核或删除过单据，关闭时以 OK 返回，列表据此刷新
        /// </summary>
        private bool billChanged = false;

        public frmEditByBillBase()
        {
            InitializeComponent();
        }

        #region 工具栏

        /// <summary>
        /// The Name comes from the ButtonName value, so later Items.ContainsKey and Items[key]
        /// lookups by that name find this button.
        /// </summary>
        protected ToolStripButton generalToolButton(ButtonName name, string text, Image image, EventHandler click)
        {
            return new ToolStripButton(text, image, click)
            {
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                TextImageRelation = TextImageRelation.ImageAboveText,
                Name = name.ToString()
            };
        }

        /// <summary>
        /// Same as generalToolButton, but the image sits beside the text for the smaller detail
        /// strip.
        /// </summary>
        protected ToolStripButton generalToolSubButton(ButtonName name, string text, Image image, EventHandler click)
        {
            return new ToolStripButton(text, image, click)
            {
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Name = name.ToString()
            };
        }

        /// <summary>
        /// Takes a plain string name so callers can prefix "_" and keep the dropdown's key apart
        /// from the item keys inside it. For example, "_Approl" is the container and "Approl" is
        /// its menu item.
        /// </summary>
        private ToolStripDropDownButton generalDropDownButton(string name, string text, Image image)
        {
            return new ToolStripDropDownButton(text, image)
            {
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                TextImageRelation = TextImageRelation.ImageAboveText,
                Name = name
            };
        }

        /// <summary>
        /// 主工具栏。新增放在最前面：子类插入的按钮也可能叫 New，按名称查找时找到第一个。
        /// </summary>
        protected void buildMainToolStrip(ToolStrip tools)
        {
            toolStripBill = tools;
            tools.Items.Add(generalToolButton(ButtonName.New, "新增", Resources.add, (s, e) => clickNew()));
            tools.Items.Add(generalToolButton(ButtonName.Save, "保存", Resources.save, (s, e) => clickSave()));
            tools.Items.Add(generalToolButton(ButtonName.Delete, "删除", Resources.delete1, (s, e) => clickDelete()));
            tools.Items.Add(new ToolStripSeparator());

            //审核、反审核、关闭、反关闭在同一个下拉菜单
            var tsbAppr = generalDropDownButton("_" + ButtonName.Approl.ToString(), "审核", Resources.ok);
            // The approve and unapprove items carry ButtonName keys so updateButtonStatus can find
            // them inside tsbAppr.DropDownItems.
            var item = tsbAppr.DropDownItems.Add("审核", Resources.ok, (s, e) => clickAppr());
            item.Name = ButtonName.Approl.ToString();
            item = tsbAppr.DropDownItems.Add("反审核", Resources.undo, (s, e) => clickUnAppr());
            item.Name = ButtonName.UnApprol.ToString();
            tsbAppr.DropDownItems.Add(new ToolStripSeparator());
            // These two items get no Name, so the key lookup in updateButtonStatus never matches
            // them and their visibility and enabled state are left as built.
            tsbAppr.DropDownItems.Add("关闭单据", Resources.close, (s, e) => clickCloseBill());
            tsbAppr.DropDownItems.Add("反关闭", Resources.undo, (s, e) => clickUnCloseBill());
            tools.Items.Add(tsbAppr);

            if (showButtonByPushDown)
            {
                // The dropdown starts hidden and empty. initSourceBillMenus fills it from
                // layout.pushDownToBills and sets it hidden again when no targets exist.
                var tsbPushDown = generalDropDownButton("_" + ButtonName.PushDown.ToString(), "下推", Resources.task);
                tsbPushDown.Visible = false;
                tools.Items.Add(tsbPushDown);
            }
            tools.Items.Add(new ToolStripSeparator());

            var tsbPrint = generalDropDownButton(ButtonName.Print.ToString(), "打印", Resources.print);
            tsbPrint.DropDownItems.Add("打印", Resources.print, (s, e) => clickPrint(false));
            tsbPrint.DropDownItems.Add("打印预览", Resources.printview, (s, e) => clickPrint(true));
            // The report data is built at click time through getReportPrintAction, so it reflects
            // what is on screen at that moment.
            tsbPrint.DropDownItems.Add("导出Excel", Resources.excel, (s, e) => new BillPrintService(service.getComponent(), getReportPrintAction()).ExportExcel());
            // The design dialog is disposed by the using block as soon as ShowDialog returns.
            tsbPrint.DropDownItems.Add("设计打印格式", Resources.design, (s, e) => { using (var frm = new frmBillPrintDesign(service.getComponent(), getReportPrintAction())) frm.ShowDialog(); });
            tools.Items.Add(tsbPrint);
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", Resources.close, (s, e) => clickClose()));
        }

        /// <summary>
        /// 明细工具栏，这些按钮只在单据可保存时可用（见 updateButtonStatus）。
        /// </summary>
        protected void buildSubToolStrip(ToolStrip tools)
        {
            // Only the items added to detailEditItems are toggled by updateButtonStatus. The
            // import and grid-setting buttons are added outside that list.
            toolStripSub = tools;
            if (showAdd)
            {
                // The name New does not clash with the main strip's New, because each ToolStrip
                // has its own Items collection.
                detailEditItems.Add(generalToolSubButton(ButtonName.New, "添加", Resources.add, (s, e) => clickAdd()));
            }
            detailEditItems.Add(generalToolSubButton(ButtonName.Delete, "删除", Resources.delete1, (s, e) => clickRemove()));
            if (showBatchFill)
            {
                // Both this button and the barcode button are named None, so a key lookup for None
                // returns only the first one.
                detailEditItems.Add(generalToolSubButton(ButtonName.None, "批量填充", Resources.data, (s, e) => clickBatchFill()));
            }
            if (showBarcodeScan)
            {
                detailEditItems.Add(generalToolSubButton(ButtonName.None, "条码扫描", Resources.search1, (s, e) => clickBarcodeInput()));
            }
            foreach (ToolStripItem item in detailEditItems)
            {
                tools.Items.Add(item);
            }
            if (showImportBill)
            {
                var tsbImport = new ToolStripDropDownButton("导入单据", Resources.folder)
                {
                    DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    Name = ButtonName.导入单据.ToString()
                };
                tools.Items.Add(tsbImport);
            }
            // Right-aligned and kept out of detailEditItems, so it stays enabled even when the
            // bill cannot be saved.
            var tsbGridSetting = generalToolSubButton(ButtonName.GridSetting, "表格设置", Resources.design, (s, e) => clickGridSetting());
            tsbGridSetting.Alignment = ToolStripItemAlignment.Right;
            tools.Items.Add(tsbGridSetting);
        }

        /// <summary>
        /// 按编辑布局填充下推菜单（layout.pushDownToBills）和导入单据菜单（layout.importByBills）。
        /// </summary>
        protected void initSourceBillMenus()
        {
            // Edits count as allowed when there is no main strip or no Save button; otherwise the
            // Save button's Enabled state decides. For example, on an approved bill with Save
            // disabled, canEdit is false and the import menu is disabled.
            bool canEdit = toolStripBill == null || !toolStripBill.Items.ContainsKey(ButtonName.Save.ToString()) || toolStripBill.Items[ButtonName.Save.ToString()].Enabled;
            if (toolStripBill != null && toolStripBill.Items.ContainsKey("_" + ButtonName.PushDown.ToString()))
            {
                var tsbPushDown = toolStripBill.Items["_" + ButtonName.PushDown.ToString()] as ToolStripDropDownButton;
                // Clearing first lets this method run again, for example after a reload, without
                // duplicating menu entries.
                tsbPushDown.DropDownItems.Clear();
                if (layout != null && layout.pushDownToBills != null)
                {
                    foreach (RelatePage page in layout.pushDownToBills)
                    {
                        // The RelatePage travels in Tag so pushDownClick can recover it. Targets
                        // without permission are listed but disabled.
                        var item = new ToolStripMenuItem(page.title, null, pushDownClick) { Tag = page, Enabled = page.permission };
                        tsbPushDown.DropDownItems.Add(item);
                    }
                }
                if (tsbPushDown.DropDownItems.Count == 0)
                {
                    tsbPushDown.Visible = false;
                }
            }
            if (toolStripSub != null && toolStripSub.Items.ContainsKey(ButtonName.导入单据.ToString()))
            {
                var tsbImport = toolStripSub.Items[ButtonName.导入单据.ToString()] as ToolStripDropDownButton;
                tsbImport.DropDownItems.Clear();
                if (layout != null && layout.importByBills != null)
                {
                    foreach (RelatePage page in layout.importByBills)
                    {
                        var item = new ToolStripMenuItem(page.title, null, importBillClick) { Tag = page, Enabled = page.permission };
                        tsbImport.DropDownItems.Add(item);
                    }
                }
                // The import button is shown only when at least one source bill type exists, and
                // it is enabled only while the bill is editable.
                tsbImport.Visible = tsbImport.DropDownItems.Count > 0;
                tsbImport.Enabled = canEdit;
            }
        }

        private void importBillClick(object sender, EventArgs e)
        {
            // This handler is attached only to the import menu items, so sender is always a
            // ToolStripItem whose Tag holds a RelatePage.
            clickImportBill((sender as ToolStripItem).Tag as RelatePage);
        }

        /// <summary>
        /// 以本单为源单，打开目标单据的新增窗口
        /// </summary>
        private void pushDownClick(object sender, EventArgs e)
        {
            var page = (sender as ToolStripItem).Tag as RelatePage;
            // When the target type resolves to no service, or to one that is not a
            // ListServiceBase, the click does nothing.
            var listService = SysGlobal.menuAction.getService(page.type) as ListServiceBase;
            if (listService == null)
            {
                return;
            }
            BillSource billSource = new BillSource();
            // The source is identified by this bill's component name and its key. The key comes
            // from getKeyValue, which returns null unless a subclass overrides it.
            billSource.sourceType = service.getComponent().ToString();
            billSource.sourceKey = getKeyValue();
            listService.getListAdpter().editService.pushDownForm(billSource);
        }

        /// <summary>
        /// 先按父类应用按钮状态，再设置审核下拉菜单中的审核、反审核项；
        /// 编辑明细的按钮跟随保存按钮。
        /// </summary>
        protected override void updateButtonStatus(ToolStrip toolStripMain, ToolStrip toolStripButtons, List<ButtonStatus> actionList)
        {
            // The base call runs first, so the Save button's Enabled state read below is already
            // current.
            base.updateButtonStatus(toolStripMain, toolStripButtons, actionList);
            if (actionList == null || toolStripMain == null)
            {
                return;
            }
            // Items inside the approve dropdown are not top-level strip items, so the base lookup
            // cannot reach them; they are matched here by key.
            if (toolStripMain.Items.ContainsKey("_" + ButtonName.Approl.ToString()))
            {
                var tsbAppr = toolStripMain.Items["_" + ButtonName.Approl.ToString()] as ToolStripDropDownItem;
                foreach (ButtonStatus v in actionList)
                {
                    if (tsbAppr.DropDownItems.ContainsKey(v.key.ToString()))
                    {
                        var item = tsbAppr.DropDownItems[v.key.ToString()];
                        item.Visible = v.visible;
                        // An item is enabled only when it is not disabled and the user has
                        // permission. For example, disabled=false with permission=false leaves the
                        // item greyed out.
                        item.Enabled = !v.disabled && v.permission;
                    }
                }
            }
            // The detail edit buttons mirror Save. A saved-and-locked bill therefore also blocks
            // adding, removing, batch fill and barcode input.
            if (toolStripMain.Items.ContainsKey(ButtonName.Save.ToString()))
            {
                bool canEdit = toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
                foreach (ToolStripItem item in detailEditItems)
                {
                    item.Enabled = canEdit;
                }
            }
        }

        #endregion

        #region 子类重写

        /// <summary>
        /// 单据主键
        /// </summary>
        protected virtual string getKeyValue()
        {
            // The default null key is passed straight to confirm, unConfirm, close, unClose,
            // delete and push-down, so bill subclasses need to override it.
            return null;
        }

        /// <summary>
        /// 从服务器重新读取单据并显示
        /// </summary>
        protected virtual void reloadData()
        {
        }

        /// <summary>
        /// 保存前校验，子类校验通过后调用父类
        /// </summary>
        protected virtual bool validSave()
        {
            // Returning false stops both saving and the save-before-approve step in clickAppr.
            return true;
        }

        protected virtual void clickAdd()
        {
        }

        protected virtual void clickRemove()
        {
        }

        protected virtual void clickBatchFill()
        {
        }

        protected virtual void clickBarcodeInput()
        {
        }

        protected virtual void clickGridSetting()
        {
        }

        protected virtual void clickImportBill(RelatePage item)
        {
        }

        /// <summary>
        /// 打印用的表头表尾控件
        /// </summary>
        protected virtual List<ControlItem> getControlItems()
        {
            return null;
        }

        /// <summary>
        /// 打印用的明细数据
        /// </summary>
        protected virtual DataView getDetailView()
        {
            return null;
        }

        #endregion

        #region 按钮事件

        /// <summary>
        /// 在本窗口中开始一张新单据
        /// </summary>
        protected virtual void clickNew()
        {
            // The service opens the new bill in this same window instead of a new one.
            service.createForm(this);
        }

        protected virtual void clickSave()
        {
            if (!validSave())
            {
                return;
            }
            // billChanged is set and the window reloads only when save reports success; a failed
            // save leaves the screen as the user typed it.
            if (service.save())
            {
                billChanged = true;
                MessageTip.ShowTip("保存成功", this);
                reloadData();
            }
        }

        /// <summary>
        /// 审核。单据还可编辑时先保存，再审核服务器上的单据。
        /// </summary>
        protected virtual void clickAppr()
        {
            // While the bill is still editable, it is saved first so the server approves what is
            // on screen. If validation or saving fails, approval is not attempted. billChanged is
            // already set after the save, even if the confirm call then fails.
            if (toolStripBill.Items.ContainsKey(ButtonName.Save.ToString()) && toolStripBill.Items[ButtonName.Save.ToString()].Enabled)
            {
                if (!validSave() || !service.save())
                {
                    return;
                }
                billChanged = true;
            }
            if (service.confirm(getKeyValue()))
            {
                billChanged = true;
                reloadData();
            }
        }

        protected virtual void clickUnAppr()
        {
            if (service.unConfirm(getKeyValue()))
            {
                billChanged = true;
                reloadData();
            }
        }

        protected virtual void clickCloseBill()
        {
            if (service.close(getKeyValue()))
            {
                billChanged = true;
                reloadData();
            }
        }

        protected virtual void clickUnCloseBill()
        {
            if (service.unClose(getKeyValue()))
            {
                billChanged = true;
                reloadData();
            }
        }

        protected virtual void clickDelete()
        {
            // Deletion goes ahead only after the user confirms.
            if (!confirmMessage("您确认要删除这张单据吗？"))
            {
                return;
            }
            try
            {
                // The delete request is posted directly through HttpUtils, passing the component
                // name as type and the bill key as key.
                var resp = HttpUtils.Url(Api.FormDelete)
                    .SetQueryParam("type", service.getComponent().ToString())
                    .SetQueryParam("key", getKeyValue())
                    .post<object>();
                if (resp.isSuccess())
                {
                    billChanged = true;
                    // After a successful delete, clickClose sees billChanged and returns OK, so a
                    // calling list can refresh.
                    clickClose();
                    return;
                }
                alertMessage(resp.message);
            }
            catch (Exception e)
            {
                // The inner exception's message is shown when one exists, since it usually carries
                // the underlying cause.
                errorMessage(e.InnerException != null ? e.InnerException.Message : e.Message);
            }
        }

        protected virtual void clickClose()
        {
            // DialogResult is set only for modal windows. A docked, non-modal window simply
            // closes.
            if (billChanged && Modal)
            {
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void clickPrint(bool isPrintView)
        {
            new BillPrintService(service.getComponent(), getReportPrintAction()).Print(isPrintView);
        }

        /// <summary>
        /// 打印数据：表头表尾控件作为报表变量，明细作为明细数据源
        /// </summary>
        protected BestReport getReportPrintAction()
        {
            // Validate runs validation on the focused control before texts are read, so a value
            // still being typed is taken into account.
            Validate();
            return getReportPrintAction(layout, getControlItems(), item => item.getControl().getText(), getDetailView());
        }

        /// <summary>
        /// 按单据数据生成打印数据（编辑服务按单据主键打印时用，如云打印）：表头表尾字段的显示值作为报表变量，
        /// 未删除的明细作为明细数据源
        /// </summary>
        public static BestReport getReportPrintAction(EditLayout layout, object row)
        {
            // A missing layout or row yields no report instead of an empty one.
            if (layout == null || row == null)
            {
                return null;
            }
            DataTable dt = new DataTable();
            // orderNum is typed int and every other detail column is string. With no detailList,
            // the table has no columns and every row is empty.
            layout.detailList?.columns.ForEach(col =>
            {
                dt.Columns.Add(col.field, col.field == "orderNum" ? typeof(int) : typeof(string));
            });
            // Reads row.details.list. A null or non-enumerable value becomes an empty sequence,
            // and every element must be an EntityRowBase for the cast in the loop.
            object details = CommonUtils.getObjectValue(CommonUtils.getObjectValue(row, "details"), "list");
            foreach (EntityRowBase item in (details as System.Collections.IEnumerable) ?? new object[0])
            {
                // Rows marked for deletion are left out of the printed details.
                if (item._state == RowState.Delete)
                {
                    continue;
                }
                DataRow dr = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    // A DataRow rejects plain null, so missing values become DBNull.Value.
                    dr[col.ColumnName] = CommonUtils.getObjectValue(item, col.ColumnName) ?? DBNull.Value;
                }
                dt.Rows.Add(dr);
            }
            // Header and footer texts come from the row object through each layout item, not from
            // on-screen controls.
            return getReportPrintAction(layout, layout.items, item => item.getText(row), new DataView(dt));
        }

        private static BestReport getReportPrintAction(EditLayout layout, List<ControlItem> items, Func<ControlItem, string> text, DataView detail)
        {
            var rep = new BestReport();
            rep.AllowPrint = true;
            if (items != null)
            {
                foreach (ControlItem item in items)
                {
                    // Variables are keyed by fieldName, so a later item with the same field name
                    // overwrites an earlier one.
                    rep.ReportVariableName[item.fieldName] = item.caption;
                    rep.ReportVariableValue[item.fieldName] = text(item);
                }
            }
            var reportSource = new BestReportSource();
            reportSource.Caption = layout == null ? null : layout.title;
            if (layout != null && layout.detailList != null)
            {
                foreach (var col in layout.detailList.columns)
                {
                    // Detail columns are keyed by field and carry the layout's caption and display
                    // format for the report designer.
                    reportSource.Columns[col.field] = new FieldColumn
                    {
                        FieldName = col.field,
                        Caption = col.title,
                        DisplayFormat = col.displayFormat
                    };
                }
            }
            // The single report source is marked as the detail band, and its data is the DataView
            // passed in, which may be null.
            reportSource.IsDetail = true;
            reportSource.dataView = detail;
            rep.ReportSource.Add(reportSource);
            // The company is attached from SysGlobal so report headers can show it.
            rep.company = SysGlobal.getCompany();
            return rep;
        }

        #endregion
    }
}
