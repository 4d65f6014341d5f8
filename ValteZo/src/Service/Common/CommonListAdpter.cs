/*
 * Runs a generic paged list window: the constructor creates a frmCommonList and wires its paging,
 * search, closing and resize events, and loadConfig fetches a server list configuration that
 * drives the grid columns, quick-filter tags and toolbar. Each load posts a ListParam built from
 * the page, search text, current filters and DefaultWhere, then binds the returned JObject rows
 * plus an optional totals row to the grid. Shared fields (page, listConfig, data, currentFilters,
 * currentFilterTagId, currentFilterLabel, footer, listDataAll) carry state between filtering,
 * sorting, editing, printing and export. Callers set pageComponentEnum first, because loadData,
 * loadDataAll and Excel export do nothing while it is none; then loadConfig, filter or
 * loadByFilter loads the configuration, lays out the form and loads data. Subclasses adjust
 * behaviour through the protected virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Print.VelraRen;
using ValteZo.Print.Common;
using ValteZo.Properties;
using ValteZo.Service.Base;
using ValteZo.Service.Print;
using ValteZo.Utils;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;

namespace ValteZo.Service.Common
{
    /// <summary>
    /// One adapter owns exactly one form, created in the constructor. All requests identify the
    /// page by pageComponentEnum and the list kind by getListType.
    /// </summary>
    public class CommonListAdpter :IListAdpter
    {
        #region 列表基础方法

        /**
         * 表单实例
         */
        protected frmListBase form;
        /// <summary>
        /// allowAdd and allowDel matter only for SelectList lists; for any other list type the New
        /// and Delete buttons are always added.
        /// </summary>
        public bool allowAdd;
        public bool allowDel;
        /// <summary>
        /// allowImport and allowPrint only decide whether BuildToolStrip adds the import button and
        /// the two grid print buttons.
        /// </summary>
        protected bool allowImport;
        protected bool allowPrint;
        /// <summary>
        /// Created by generalPrintButtons and kept as a field so that tsbPrint_DropDownOpening can
        /// refill its submenu each time the print drop-down opens.
        /// </summary>
        private ToolStripMenuItem mnuSelectTemplete;
        /// <summary>
        /// Last successful ListData from loadData. Its keyField is how modifyForm and deleteRow
        /// read a row's key, and its footer is the sum row used by exportExcelClick, so both need
        /// at least one completed load.
        /// </summary>
        protected ListData data;
        /// <summary>
        /// Replaced on every config fetch. Layout, printing and button-status code dereference it,
        /// so those paths need a loaded configuration.
        /// </summary>
        protected ListConfig listConfig;
        /// <summary>
        /// Set by InitialDataGridView and read only by Dgv_RowEnter.
        /// </summary>
        private DataGridViewEx dgv;

        /// <summary>
        /// Before any configuration has loaded the title is an empty string; afterwards it is the
        /// configured title, which initalLayout also uses as the window text.
        /// </summary>
        protected virtual string getTitle()
        {
            if (listConfig != null)
            {
                return listConfig.title;
            }

            return string.Empty;
        }

        /// <summary>
        /// Holds the page number, page size and orderBy sent with every request. Changes to
        /// filters, layout or edited data replace it with PageVo.init(). Sorting writes orderBy
        /// into it.
        /// </summary>
        protected PageVo page = PageVo.init();

        /// <summary>
        /// Registers this adapter with a fresh frmCommonList and subscribes to its events.
        /// LocationChanged goes to the same handler as SizeChanged, so OnSizeChanged fires on moves
        /// as well as resizes. The form's pelCond panel becomes the quick-filter tag container.
        /// </summary>
        public CommonListAdpter()
        {
            // Starts empty rather than null so callers can add default conditions straight away;
            // getListParam merges its non-null entries into each request.
            DefaultWhere = new Dictionary<string, object>();
            form = new frmCommonList();
            form.setAdpter(this);
            form.PageChanged += Form_PageChanged;
            form.SearchChanged += Form_SearchChanged;
            form.FormClosing += Form_FormClosing;
            form.SizeChanged += Form_SizeChanged;
            form.LocationChanged += Form_SizeChanged;
            setFilterTagContainer(((frmCommonList)form).pelCond);
        }

        private void Form_SizeChanged(object sender, EventArgs e)
        {
            OnSizeChanged();
        }

        /// <summary>
        /// Empty hook, called on both resize and move of the form.
        /// </summary>
        protected virtual void OnSizeChanged()
        {
            
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Column widths the user dragged are written to the per-user grid profile when the
            // window closes, and updateListConfigColumnWidth applies them on the next config load.
            saveListConfigColumnWidth();
        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click on any cell opens the edit form for the current row, the same as the
            // default double-click action.
            if (e.Button == MouseButtons.Right)
            {
                modifyForm();
            }
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvDoubleClick(e);
        }

        private void Dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            this.dgvCellClick(e);
        }

        /// <summary>
        /// Empty hook for single cell clicks; subclasses override it.
        /// </summary>
        protected virtual void dgvCellClick(DataGridViewCellEventArgs e)
        {
            
        }


        /// <summary>
        /// Searching keeps the current page object; getListParam reads the search box text through
        /// getView. Errors are handled inside loadData.
        /// </summary>
        protected async void Form_SearchChanged(object sender, EventArgs e)
        {
            await loadData();
        }

        protected async void Form_PageChanged(object sender, EventArgs e)
        {
            // The pager's page carries no sort order, so the current one goes with it.
            form.getPage().orderBy = page.orderBy;
            // From here on the shared page is the pager's object, now carrying the kept sort
            // order, and loadData sends it as it is.
            page = form.getPage();
            await loadData();
        }

        /// <summary>
        /// Default double-click opens the selected row in the edit service; subclasses can override
        /// this, for example to return a selection.
        /// </summary>
        protected virtual void dgvDoubleClick(DataGridViewCellEventArgs e)
        {
            modifyForm();
        }

        /// <summary>
        /// Every button is named from ButtonName so that updateButtonStatus can find it by Name and
        /// apply the server's enabled, visible and permission flags.
        /// </summary>
        public virtual void BuildToolStrip(ToolStrip tools)
        {
            // For SelectList lists the New button appears only when allowAdd is set; for every
            // other list type it always appears. Delete follows the same rule with allowDel.
            if (!getListType().Equals(ListTypeEnum.SelectList) || this.allowAdd)
            {
                tools.Items.Add(generalToolButton(ButtonName.New, "新增", Resources.add, newClick));
            }

            tools.Items.Add(generalToolButton(ButtonName.View, "查看", Resources.modify, modifyClick));

            if (!getListType().Equals(ListTypeEnum.SelectList) || this.allowDel)
            {
                tools.Items.Add(generalToolButton(ButtonName.Delete, "删除", Resources.delete1, deleteClick));
            }

            tools.Items.Add(new ToolStripSeparator());
            // The filter button is offered only when the configuration defines filter items, so it
            // needs listConfig to be loaded before the toolbar is built.
            if (listConfig != null && listConfig.filterItems != null && listConfig.filterItems.Count > 0)
                tools.Items.Add(generalToolButton(ButtonName.Filter, "过滤", Resources.filter, filterClick));
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", Resources.refresh, refreshClick));
            tools.Items.Add(new ToolStripSeparator());
            if (allowPrint)
            {
                tools.Items.Add(generalToolButton(ButtonName.Print, "打印预览", Resources.printview, printViewClick));
                // Print preview and Print share the Print name; updateButtonStatus sets both.
                tools.Items.Add(generalToolButton(ButtonName.Print, "打印", Resources.print, printClick));
                tools.Items.Add(new ToolStripSeparator());
            }
            if (allowImport)
            {
                tools.Items.Add(generalToolButton(ButtonName.Import, "导入", Resources.excel, importExcelClick));
            }

            tools.Items.Add(generalToolButton(ButtonName.Export, "导出Excel", Resources.excel, exportExcelClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", Resources.close, closeClick));
            // The grid settings button is aligned right, so it sits at the far end of the toolbar
            // apart from the action buttons.
            var btnGridSetting = generalToolButton(ButtonName.GridSetting, "表格列设置", Resources.design,
                gridSettingClick);
            btnGridSetting.Alignment = ToolStripItemAlignment.Right;
            tools.Items.Add(btnGridSetting);
            // updateButtonStatus reads listConfig.actionList directly, so BuildToolStrip has to
            // run after the configuration has been loaded.
            updateButtonStatus(tools);
        }

        /// <summary>
        /// Builds a drop-down for template-based printing that BuildToolStrip does not add itself.
        /// Each entry builds its own BillPrintService from getReportPrintAction, so every action
        /// prints the current full data set.
        /// </summary>
        protected ToolStripDropDownButton generalPrintButtons()
        {
            var tsbPrint = generalToolButtonByDropDown(ButtonName.Print, "打印", Resources.print, null);

            tsbPrint.DropDown.Items.Add("打印", Resources.print, PrintClick);
            tsbPrint.DropDown.Items.Add("打印预览", Resources.printview, PrintPreviewClick);
            tsbPrint.DropDown.Items.Add("导出Excel", Resources.excel, PrintExportClick);
            tsbPrint.DropDown.Items.Add("设计打印格式", Resources.design, PrintDesignClick);
            // The template submenu starts empty and is filled on demand in
            // tsbPrint_DropDownOpening.
            mnuSelectTemplete = new ToolStripMenuItem("选择打印格式");
            tsbPrint.DropDownOpening += tsbPrint_DropDownOpening;
            tsbPrint.DropDown.Items.Add(mnuSelectTemplete);
            return tsbPrint;
        }

        /// <summary>
        /// Same naming rule as generalToolButton, so drop-down buttons are found by
        /// updateButtonStatus too. The image sits above the text here, where generalToolButton
        /// places it before the text.
        /// </summary>
        protected ToolStripDropDownButton generalToolButtonByDropDown(ButtonName name, string title, Image image, EventHandler click)
        {
            return new ToolStripDropDownButton(title, image, click)
            {
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                TextImageRelation = TextImageRelation.ImageAboveText,
                Name = name.ToString()
            };
        }

        /// <summary>
        /// The print entry passes false to Print, and the preview handler below passes true. Each
        /// call builds a new report, which can trigger a synchronous full-data fetch through
        /// getDetailView.
        /// </summary>
        private void PrintClick(object sender, EventArgs e)
        {
            var service = new BillPrintService(pageComponentEnum, getReportPrintAction());
            service.Print(false);
        }

        private void PrintPreviewClick(object sender, EventArgs e)
        {
            var service = new BillPrintService(pageComponentEnum, getReportPrintAction());
            service.Print(true);
        }

        /// <summary>
        /// The design dialog gets the same report definition as printing, so the columns it offers
        /// match listConfig.columns.
        /// </summary>
        private void PrintDesignClick(object sender, EventArgs e)
        {
            var design = new frmBillPrintDesign(pageComponentEnum, getReportPrintAction());
            design.ShowDialog();
        }

        private void PrintExportClick(object sender, EventArgs e)
        {
            var service = new BillPrintService(pageComponentEnum, getReportPrintAction());
            service.ExportExcel();
        }

        /// <summary>
        /// The submenu is cleared and rebuilt on every opening, so it lists the templates the
        /// service returns at that moment, with the default template checked. Any error is shown
        /// through SetErrorMsg, leaving the list cleared or partly filled.
        /// </summary>
        private void tsbPrint_DropDownOpening(object sender, EventArgs e)
        {
            try
            {
                mnuSelectTemplete.DropDownItems.Clear();
                var service = new BillPrintService(pageComponentEnum, getReportPrintAction());
                foreach (Resource re in service.getList())
                {
                    var item = new ToolStripMenuItem(re.title);
                    item.Checked = re.isDefault;
                    item.Tag = re;
                    item.Click += mnuRepItem_Click;
                    mnuSelectTemplete.DropDown.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                CommonUtils.SetErrorMsg(null, ex.Message);
            }
        }

        /// <summary>
        /// Only one template stays checked. The chosen resource id is saved as this page's default
        /// template in the local profile, keyed by pageComponentEnum's name, and persisted at once.
        /// </summary>
        private void mnuRepItem_Click(object sender, EventArgs e)
        {
            // The casts hold because tsbPrint_DropDownOpening adds only ToolStripMenuItem entries
            // to this submenu.
            foreach (var _item in mnuSelectTemplete.DropDown.Items)
            {
                ((ToolStripMenuItem) _item).Checked = false;
            }

            ((ToolStripMenuItem) sender).Checked = true;
            var resource = ((ToolStripMenuItem) sender).Tag as Resource;
            LocalProfileData.own().DefaultTemplete[pageComponentEnum.ToString()] = resource.id;
            LocalProfileData.own().save();

        }

        /// <summary>
        /// Builds a one-source detail report with the configured title as caption, one FieldColumn
        /// per configured column keyed by field, the rows from getDetailView, and the company from
        /// SysGlobal. setReportVariable then adds the active filter values.
        /// </summary>
        protected BestReport getReportPrintAction()
        {
            var reportSource = new BestReportSource();
            reportSource.Caption = listConfig.title;
            // All configured columns are included, whether or not they are shown in the grid.
            foreach (var col in listConfig.columns)
            {
                reportSource.Columns.Add(col.field, new FieldColumn
                {
                    FieldName = col.field,
                    Caption = col.title,
                    DisplayFormat = col.displayFormat
                });
            }

            reportSource.IsDetail = true;
            reportSource.dataView = getDetailView();
            var rep = new BestReport();
            rep.AllowPrint = true;
            rep.ReportSource.Add(reportSource);
            rep.company = SysGlobal.getCompany();
            setReportVariable(rep);
            return rep;
        }

        /// <summary>
        /// Each active filter becomes a report variable keyed by its field, with its text as the
        /// name and value.ToString() as the value. If two filters share a field, the later one
        /// overwrites the earlier one.
        /// </summary>
        protected virtual void setReportVariable(BestReport rep)
        {
            if (currentFilters == null)
            {
                return;
            }

            foreach (var filterItemValue in currentFilters)
            {
                rep.ReportVariableName[filterItemValue.field] = filterItemValue.text;
                rep.ReportVariableValue[filterItemValue.field] = filterItemValue.value.ToString();
            }
        }

        /// <summary>
        /// Builds a DataTable with one column per configured column. orderNum is typed int, and
        /// every other column uses the default DataColumn type, so the values written below are
        /// strings.
        /// </summary>
        protected virtual DataView getDetailView()
        {
            DataTable dt = new DataTable();
            listConfig.columns.ForEach(col =>
            {
                if (col.field == "orderNum")
                {
                    dt.Columns.Add(col.field, typeof(int));
                }
                else
                {
                    dt.Columns.Add(col.field);
                }
            });
            // Every loadData clears listDataAll, so the first print or export after a reload
            // fetches the full result set again, synchronously, through loadDataAll.
            if (listDataAll == null)
            {
                loadDataAll();
            }

            foreach (var item in listDataAll)
            {
                // Rows that are the same object as the totals row kept by loadData are left out of
                // the detail rows.
                if (item != footer)
                {
                    DataRow row = dt.NewRow();
                    listConfig.columns.ForEach(col =>
                    {
                        if (item != null)
                        {
                            // Each cell gets CommonUtils.getString of the row's value for that
                            // field.
                            row[col.field] = CommonUtils.getString(item[col.field]);
                        }
                        else
                        {
                            row[col.field] = CommonUtils.getObjectValue(item, col.field);
                        }
                    });
                    dt.Rows.Add(row);
                }
            }

            return new DataView(dt);
        }

        protected virtual List<ControlItem> getControlItems()
        {
            return null;
        }


        private void printViewClick(object sender, EventArgs e)
        {
            // Grid printing works from what the grid shows, so it refuses when the grid has no
            // rows, the totals row included.
            if (form.getGrid().Rows.Count == 0)
            {
                CommonUtils.alertMessage("未找到可打印的数据，请检查是否保存单据！");
                return;
            }

            // Passes the page name, window title, current filter description and the grid itself
            // to the grid report.
            GridReport.PrintView(pageComponentEnum.ToString(), form.Text, currentFilterLabel, true, form.getGrid() ,65);
        }

        private void printClick(object sender, EventArgs e)
        {
            if (form.getGrid().Rows.Count == 0)
            {
                CommonUtils.alertMessage("未找到可打印的数据，请检查是否保存单据！");
                return;
            }

            // Same as the preview path but sends the grid straight to print.
            GridReport.Print(pageComponentEnum.ToString(), form.Text, currentFilterLabel, true, form.getGrid(), 65);
        }

        protected void importExcelClick(object sender, System.EventArgs e)
        {
            this.importExcel();
        }

        /// <summary>
        /// Default field values handed to the import form; empty unless a subclass supplies some.
        /// </summary>
        protected virtual Dictionary<string, object> getImportExcelDefaultValue()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// A confirmed import reloads through refreshClick, which resets paging and, when a default
        /// quick-filter tag exists, reapplies that tag.
        /// </summary>
        protected void importExcel()
        {
            var frm = new frmImportExcelBase(pageComponentEnum);
            frm.defaultValue = getImportExcelDefaultValue();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                refreshClick(null, null);
            }
        }

        /// <summary>
        /// Empty hook that receives the full export rows and the key field before the export runs,
        /// so a subclass can adjust the rows in place.
        /// </summary>
        protected virtual void handleExportData(List<JObject> rows, string keyField)
        {
            
        }

        protected void exportExcelClick(object sender, System.EventArgs e)
        {

            // Export needs a page type to query, so a page still set to none exports nothing.
            if (pageComponentEnum == PageComponentEnum.none)
            {
                return;
            }

            // The full result set is fetched only if none is cached since the last loadData, using
            // the current filters and sort order.
            if (listDataAll == null)
            {
                loadDataAll();
            }

            handleExportData(listDataAll, data.keyField);

            JObject sum = null;
            // The sum row comes from the last paged response in data, not from the full fetch, so
            // it reflects the totals the server sent with the visible page.
            if (data.data.footer != null)
            {
                sum = (JObject) data.data.footer;
            }
            
            CommonUtils.ExportExcel(form.Text, this.currentFilterLabel, listDataAll, sum, form.getGrid());
        }

        /// <summary>
        /// Applies the server's action list to the toolbar. Items.Find with searchAllChildren false
        /// matches only top-level items whose Name equals the action key. An item ends up enabled
        /// only when disabled is false and permission is true: disabled=false with permission=false
        /// gives a disabled button, and disabled=true disables it whatever the permission. Visible
        /// copies the visible flag as given.
        /// </summary>
        protected void updateButtonStatus(ToolStrip toolStripMain)
        {
            if (listConfig.actionList != null)
            {
                foreach (var buttonStatus in listConfig.actionList)
                {
                    foreach (ToolStripItem item in toolStripMain.Items.Find(buttonStatus.key.ToString(), false))
                    {
                        // Because both grid print buttons carry the Print name, one action entry
                        // updates both of them.
                        item.Enabled = buttonStatus.disabled == false;
                        item.Visible = buttonStatus.visible;
                        if (item.Enabled)
                        {
                            item.Enabled = buttonStatus.permission;
                        }
                    }
                }
            }
        }

        protected virtual void gridSettingClick(object sender, EventArgs e)
        {
            gridSetting();
        }

        /// <summary>
        /// Virtual so subclasses can restyle buttons; the enum name set as Name is what
        /// updateButtonStatus matches on.
        /// </summary>
        protected virtual ToolStripButton generalToolButton(ButtonName name, string title, Image image,
            System.EventHandler click)
        {
            return new ToolStripButton(title, image, click)
            {
                DisplayStyle = ToolStripItemDisplayStyle.ImageAndText,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                Name = name.ToString()
            };
        }

        protected virtual void newClick(object sender, System.EventArgs e)
        {
            createForm();
        }

        protected virtual void modifyClick(object sender, System.EventArgs e)
        {
            modifyForm();
        }

        protected virtual void deleteClick(object sender, System.EventArgs e)
        {
            deleteRow();
        }

        protected virtual void filterClick(object sender, System.EventArgs e)
        {
            // The dialog opens prefilled with the current tag and filter values rather than
            // starting blank.
            showFilterDialog(listConfig, currentFilterTagId, getListType(), currentFilters);
        }

        /// <summary>
        /// Refresh resets paging. If a quick-filter tag is marked default, refresh clicks it
        /// instead, which replaces any ad-hoc filters with that tag's filters and loads, and
        /// returns early to avoid a second load. Otherwise it reloads with the current filters.
        /// </summary>
        protected virtual async void refreshClick(object sender, System.EventArgs e)
        {
            page = PageVo.init();
            //快捷过滤条件，找到默认的快捷过滤项，点击快捷过滤
            if (tagLabels != null)
            {
                foreach (var tagLabel in tagLabels)
                {
                    if (CommonUtils.cBool((tagLabel.Tag as FilterTag).isDefault))
                    {
                        FilterTag_Click(tagLabel, null);
                        return;
                    }
                }
            }

            await loadData();
        }

        protected virtual void closeClick(object sender, System.EventArgs e)
        {
            // Closing the form raises FormClosing, which saves column widths.
            form.Close();
        }

        /// <summary>
        /// After the settings dialog is confirmed, the whole configuration is fetched again, saved
        /// widths are merged back in, the layout is rebuilt and the data reloaded.
        /// </summary>
        protected virtual async void gridSetting()
        {
            var frm = new frmGridSetting(pageComponentEnum, ColumnProfileType.ListColumn, getListType());
            if (frm.ShowDialog() == DialogResult.OK)
            {
                await loadConfig();
            }
        }

        /// <summary>
        /// Edit service used for create and modify; it is exposed through the editService property
        /// and must be assigned before createForm can be used.
        /// </summary>
        protected EditServiceBase editServiceBase;

        /// <summary>
        /// Reloads from a fresh page only when the edit service reports that a record was created.
        /// </summary>
        protected virtual async void createForm()
        {
            if (editServiceBase.createForm())
            {
                page = PageVo.init();
                await loadData();
            }
        }

        protected virtual async void modifyForm()
        {
            var grid = form.getGrid();
            if (grid.CurrentRow != null && editServiceBase != null)
            {
                // The key is read from the bound JObject by the key field from the last load; the
                // totals row has no key and opens nothing.
                string key = (grid.CurrentRow.DataBoundItem as JObject).GetValue(data.keyField)?.ToString();
                // A reload happens only when the edit service returns true, and it starts again
                // from a fresh page object.
                if (!string.IsNullOrEmpty(key) && editServiceBase.modifyForm(key))
                {
                    page = PageVo.init();
                    await loadData();
                }
            }
        }

        /// <summary>
        /// Looks up the key of the current row the same way as modifyForm. A row without a key,
        /// such as the totals row, deletes nothing.
        /// </summary>
        protected virtual async void deleteRow()
        {
            var grid = form.getGrid();
            if (grid.CurrentRow != null)
            {
                string key = (grid.CurrentRow.DataBoundItem as JObject).GetValue(data.keyField)?.ToString();
                if (!string.IsNullOrEmpty(key) && deleteByKey(key))
                {
                    page = PageVo.init();
                    await loadData();
                }
            }
        }

        /// <summary>
        /// Virtual so subclasses can word the confirmation for their own records.
        /// </summary>
        protected virtual string getDeleteConfirmInfo()
        {
            return "您确认要删除这条记录吗？";
        }

        /// <summary>
        /// Returns true only when the user confirms and the server reports success. The delete call
        /// is a synchronous POST to Api.FormDelete with the page type and key as query parameters.
        /// A failed response shows the server's message and an exception shows its text; both
        /// return false. Cancelling the confirmation returns false without any request.
        /// </summary>
        public bool deleteByKey(string key)
        {
            if (form.confirmMessage(getDeleteConfirmInfo()))
            {
                form.showLoading();
                try
                {
                    string url = Api.FormDelete;
                    var response = HttpUtils.Url(url)
                        .SetQueryParam("type", this.pageComponentEnum)
                        .SetQueryParam("key", key)
                        .post<object>();

                    if (response.isSuccess())
                    {
                        form.hideLoading();
                        return true;
                    }
                    else
                    {
                        form.hideLoading();
                        form.alertMessage(response.message);
                        return false;
                    }
                }
                catch (Exception e1)
                {
                    form.errorMessage(e1.Message);
                }

                form.hideLoading();
                return false;
            }

            return false;
        }

        /// <summary>
        /// Makes the grid a read-only, single full-row selection list: columns come only from
        /// inititalGridColumn, because AutoGenerateColumns is off, and cells change only in code.
        /// initalLayout calls this on every layout rebuild.
        /// </summary>
        public virtual void InitialDataGridView(DataGridViewEx dgv)
        {
            // Stored for Dgv_RowEnter, which reads rows from this grid rather than through the
            // form.
            this.dgv = dgv;
            dgv.AutoGenerateColumns = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToResizeRows = false; //关闭拖动行高
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False; //单元格文本换行
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //表头文字居中
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing; //表头行高度可调整
            dgv.EditMode = DataGridViewEditMode.EditProgrammatically;

            dgv.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Black; //选中的一行颜色
            dgv.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White; //选中的一行颜色
            dgv.RowTemplate.Height = 22; //行高
            dgv.MultiSelect = false;
            dgv.ColumnHeadersHeight = 25;
            dgv.BorderStyle = BorderStyle.FixedSingle;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            // Unsubscribing first keeps each handler single when the layout is rebuilt.
            dgv.CellDoubleClick -= dgv_CellDoubleClick;
            dgv.CellMouseClick -= dgv_CellMouseClick;
            dgv.CellFormatting -= Dgv_CellFormatting;
            dgv.ColumnHeaderMouseClick -= Dgv_ColumnHeaderMouseClick;
            dgv.CellClick -= Dgv_CellClick;
            dgv.RowEnter -= Dgv_RowEnter;
            dgv.CellDoubleClick += dgv_CellDoubleClick;
            dgv.CellMouseClick += dgv_CellMouseClick;
            dgv.CellFormatting += Dgv_CellFormatting;
            dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
            dgv.CellClick += Dgv_CellClick;
            dgv.RowEnter += Dgv_RowEnter;
        }

        private void Dgv_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Headers report row -1, and the count check guards against indexes past a rebound
            // list. The totals row is a JObject too, so rowEnter also receives it, carrying its
            // totalRow flag.
            if (e.RowIndex != -1 && dgv.Rows.Count > e.RowIndex)
            {

                var rowObject = dgv.Rows[e.RowIndex].DataBoundItem as JObject;
                if (rowObject != null) rowEnter(rowObject);
            }
        }

        /// <summary>
        /// Empty hook called with the bound JObject of the row the user enters.
        /// </summary>
        protected virtual void rowEnter( JObject row)
        {
        }

        private async void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            var grid = this.form.getGrid();
            // Only columns whose configuration has a sortField get Programmatic sort mode, so
            // other header clicks are ignored. The cycle runs none to descending, descending to
            // ascending, and ascending back to descending; it never returns to unsorted.
            if (grid.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
            {
                var col = grid.Columns[e.ColumnIndex].Tag as Column;
                switch (grid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection)
                {
                    case SortOrder.None:
                        await gridSort(col, "desc");
                        // The glyph is updated only after the reload awaited above has finished.
                        grid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        break;
                    case SortOrder.Ascending:
                        await gridSort(col, "desc");
                        grid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                        break;
                    case SortOrder.Descending:
                        await gridSort(col, "asc");
                        grid.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                        break;
                }
            }
        }

        /// <summary>
        /// orderBy is the sortField plus a direction, e.g. a sortField of createTime with desc
        /// gives "createTime desc". pageNo is left as it is, so the same page number is fetched
        /// again in the new order.
        /// </summary>
        protected async System.Threading.Tasks.Task gridSort(Column column, string sort)
        {
            page.orderBy = column.sortField + " " + sort;
            await this.loadData();
        }

        /// <summary>
        /// Empty virtual hook for per-cell formatting, attached in InitialDataGridView.
        /// </summary>
        protected virtual void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        /// <summary>
        /// List by default. SelectList changes the toolbar rules and the endpoint used by loadData,
        /// loadDataAll and exportExcel, and the list type is also part of the column-width profile
        /// key.
        /// </summary>
        protected virtual ListTypeEnum getListType()
        {
            return ListTypeEnum.List;
        }

        /// <summary>
        /// Fetches the configuration synchronously for this page type and list type, and on success
        /// overlays the user's saved widths before returning. Any exception during the request
        /// makes it return null instead of a response.
        /// </summary>
        private ResponseVO<ListConfig> getListConfigData()
        {
            string url = Api.FormListConfig;
            try
            {
                var resp = HttpUtils.Url(url)
                    .SetQueryParam("type", pageComponentEnum)
                    .SetQueryParam("listType", getListType())
                    .getResp<ListConfig>();
                if (resp.isSuccess())
                {
                    updateListConfigColumnWidth(resp.data);
                }

                return resp;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Saved widths are stored per user under "&lt;page&gt;-&lt;listType&gt;", e.g. a page enum
        /// named Order with List gives "Order-List". Only columns whose field has a saved width are
        /// overwritten. Any error is swallowed, which leaves the server's widths unchanged.
        /// </summary>
        private void updateListConfigColumnWidth(ListConfig list)
        {
            try
            {
                var userProfile = GridUserProfile.own();
                if (userProfile.users.ContainsKey(SysGlobal.User.userId))
                {
                    var userGridProfile = userProfile.users[SysGlobal.User.userId];
                    var key = pageComponentEnum.ToString() + "-" + getListType().ToString();
                    if (userGridProfile.ListColumn.ContainsKey(key))
                    {
                        var profile = userGridProfile.ListColumn[key];
                        list.columns.ForEach(col =>
                        {
                            if (profile.columns.ContainsKey(col.field))
                            {
                                col.width = profile.columns[col.field];
                            }
                        });
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the user entry and the "&lt;page&gt;-&lt;listType&gt;" entry when missing, then
        /// records the current pixel width of every grid column whose Tag is a Column, keyed by
        /// field, and saves the profile. Any error is swallowed, so closing the form is never
        /// blocked.
        /// </summary>
        public void saveListConfigColumnWidth()
        {
            try
            {
                var grid = this.form.getGrid();
                var userProfile = GridUserProfile.own();
                FormGridProfile formProfile = new FormGridProfile();
                if (userProfile.users.ContainsKey(SysGlobal.User.userId))
                {
                    formProfile = userProfile.users[SysGlobal.User.userId];
                }
                else
                {
                    userProfile.users.Add(SysGlobal.User.userId, formProfile);
                }

                var key = pageComponentEnum.ToString() + "-" + getListType().ToString();
                GridColumn gridColumn = new GridColumn();
                if (formProfile.ListColumn.ContainsKey(key))
                {
                    gridColumn = formProfile.ListColumn[key];
                }
                else
                {
                    formProfile.ListColumn.Add(key, gridColumn);
                }

                foreach (DataGridViewColumn col in grid.Columns)
                {
                    var _col = col.Tag as Column;
                    if (_col != null)
                    {
                        gridColumn.columns[_col.field] = col.Width;
                    }
                }

                userProfile.save();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Both branches reset paging, rebuild the layout and load. The tag branch first adopts the
        /// default tag's filters, but only while no filters are set, so filters chosen earlier
        /// survive a configuration reload. A true result means the configuration loaded; it does
        /// not depend on whether the data load succeeded.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> loadConfig()
        {
            try
            {
                ResponseVO<ListConfig> resp = getListConfigData();
                if (resp.isSuccess())
                {
                    this.listConfig = resp.data;
                    if (listConfig.tagFilters != null &&
                        listConfig.tagFilters.Count > 0)
                    {
                        FilterTag filterTag = null;
                        if (listConfig.tagFilters != null && currentFilters == null)
                        {
                            filterTag = listConfig.tagFilters.Find(v =>
                                v.isDefault.HasValue && v.isDefault.Value
                            );
                        }

                        if (filterTag != null)
                        {
                            this.currentFilters = filterTag.filters;
                            this.currentFilterTagId = filterTag.tagId;
                        }

                        this.page = PageVo.init();
                        this.initalLayout();
                        await this.loadData();
                        return true;
                    }
                    else
                    {
                        this.page = PageVo.init();
                        this.initalLayout();
                        await this.loadData();
                        return true;
                    }
                }
                else
                {
                    CommonUtils.alertMessage(resp.message);
                    return false;

                }
            }
            catch (Exception e)
            {
                CommonUtils.errorMessage(e.Message);
                return false;

            }
        }

        public virtual bool showFilterDialog(ListConfig listConfig, string tagId, ListTypeEnum type,
            List<FilterItemValue> list)
        {
            // The dialog is seeded with the current tag id and filters, and its title is built
            // from the configured list title.
            var frm = new frmFilter(listConfig, tagId, list, pageComponentEnum, type);
            frm.Text ="过滤 - " + listConfig.title;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The dialog's filters, tag id and label replace the current ones, and the label
                // is shown in the form's condition line. The layout rebuild then marks the
                // matching tag as selected.
                this.currentFilters = frm.filterValue;
                this.currentFilterTagId = frm.tagId;
                this.currentFilterLabel = frm.filterLabel;
                if (this.form is frmCommonList)
                {
                    ((frmCommonList) this.form).lblCond.Text = frm.filterLabel;
                }
                this.page = PageVo.init();

                this.initalLayout();
                // The load is started without awaiting it, so this method returns true before the
                // data has arrived.
                this.loadData();
                return true;
            }

            return false;
        }

        /**
         * 过滤
         */
        public bool filter()
        {
            // Refetches the configuration first. When filter items exist it uses the tag selected
            // in the panel, or else the default tag, and loads with it. With no tag at all it
            // opens the filter dialog and returns that dialog's result. With no filter items it
            // loads directly.
            try
            {
                ResponseVO<ListConfig> resp = getListConfigData();
                if (resp.isSuccess())
                {
                    this.listConfig = resp.data;
                    if (listConfig.filterItems != null &&
                        listConfig.filterItems.Count > 0)
                    {
                        FilterTag filterTag = getCurrentFilterTag();
                        if (filterTag == null && listConfig.tagFilters != null)
                        {
                            filterTag = listConfig.tagFilters.Find(v =>
                                v.isDefault.HasValue && v.isDefault.Value
                            );
                        }

                        // Tag filters are adopted only when none are set, so filters already
                        // chosen stay in force while the tag id and label switch to the tag.
                        if (currentFilters == null && filterTag != null)
                        {
                            currentFilters = filterTag.filters;
                        }

                        // This local hides the field. It is set only when a tag exists, so in the
                        // dialog branch it stays null and the dialog opens with no tag selected.
                        string currentFilterTagId = null;
                        if (filterTag != null)
                        {
                            currentFilterTagId = filterTag.tagId;

                            //如果有设置默认的过滤情况
                            this.currentFilterTagId = filterTag.tagId;
                            this.currentFilterLabel = filterTag.title;
                            this.page = PageVo.init();
                            this.initalLayout();
                            this.loadData();
                            return true;
                        }
                        else
                        {
                            return showFilterDialog(listConfig, currentFilterTagId, getListType(), currentFilters);
                            
                        }
                    }
                    else
                    {
                        this.page = PageVo.init();
                        this.initalLayout();
                        this.loadData(); 
                        return true;                       
                    }
                }
                else
                {
                    CommonUtils.alertMessage(resp.message);
                }
            }
            catch (Exception e)
            {
                CommonUtils.errorMessage(e.Message);
            }

            return false;
        }


        /// <summary>
        /// Applies filters supplied by the caller, after refetching the configuration, and shows
        /// filterString as the condition text. Because currentFilters is now set,
        /// initFilterTagLayout will not swap in the default tag.
        /// </summary>
        public bool loadByFilter(List<FilterItemValue> filters, string filterString)
        {
            try
            {
                ResponseVO<ListConfig> resp = getListConfigData();
                if (resp.isSuccess())
                {
                    this.listConfig = resp.data;
                    this.currentFilters = filters;
                    this.currentFilterLabel = filterString;
                    ((frmCommonList) this.form).lblCond.Text = filterString;
                    this.page = PageVo.init();
                    this.initalLayout();
                    this.loadData();
                    return true;
                }
                else
                {
                    CommonUtils.alertMessage(resp.message);
                }

                return false;
            }
            catch (Exception e)
            {
                CommonUtils.errorMessage(e.Message);
            }

            return false;
        }

        /// <summary>
        /// Order matters: the grid is configured first, then its columns are rebuilt from
        /// listConfig, then the tag panel is rebuilt. All three need listConfig to be loaded.
        /// </summary>
        protected virtual void initalLayout()
        {
            var frm = this.form;
            if (frm != null)
            {
                form.setTitle(getTitle());
                frm.Text = getTitle();
            }

            var grid = form.getGrid();
            InitialDataGridView(grid);
            inititalGridColumn();
            initFilterTagLayout();
        }

        /// <summary>
        /// Clears and rebuilds the columns from the configuration, keeping only entries with show
        /// true. A missing readOnly counts as read-only and a missing width becomes 80 pixels.
        /// </summary>
        protected virtual void inititalGridColumn()
        {
            var dgv = this.form.getGrid();
            dgv.Columns.Clear();
            List<ColSpanItem> listHeader = new List<ColSpanItem>();
            //加载列
            listConfig.columns.FindAll(v => v.show.GetValueOrDefault()).ForEach(item =>
            {
                // A checkbox item replaces col with a new object, which gets the Tag too: sorting
                // and column-width saving both read Tag.
                DataGridViewColumn col = new DataGridViewTextBoxColumn();
                col.Tag = item;
                if (ColumnType.CheckBox.Equals(item.type))
                {
                    col = new DataGridViewCheckBoxColumn
                    {
                        Tag = item,
                        TrueValue = true,
                        FalseValue = false
                    };
                }

                col.HeaderText = item.title;
                col.DataPropertyName = item.field;
                col.Name = item.field;
                // readOnly true or null gives a read-only column; only an explicit false allows
                // editing.
                col.ReadOnly = item.readOnly == null || item.readOnly.Value;
                col.Width = item.width == null ? 80 : item.width.Value;
                if (!string.IsNullOrEmpty(item.sortField))
                {
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                }

                if (CommonUtils.cBool(item.fillWidth))
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }

                // An explicit format wins; displayFormat is used only when format is empty,
                // translated through DataFormat.GetFormat.
                if (!string.IsNullOrEmpty(item.format))
                {
                    col.DefaultCellStyle.Format = item.format;
                }
                else if (!string.IsNullOrEmpty(item.displayFormat))
                {
                    col.DefaultCellStyle.Format = DataFormat.GetFormat(item.displayFormat);
                }

                // Colours are parsed in HTML notation, e.g. "#FF0000" or a named colour such as
                // "Red".
                if (!string.IsNullOrEmpty(item.backColor))
                {
                    col.DefaultCellStyle.BackColor = ColorTranslator.FromHtml(item.backColor);
                }

                if (!string.IsNullOrEmpty(item.foreColor))
                {
                    col.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(item.foreColor);
                }

                // Center and Right set the alignment; any other value keeps the grid default.
                if (item.align == ColumnAlignEnum.Center)
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (item.align == ColumnAlignEnum.Right)
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

                dgv.Columns.Add(col);
                // Group headers: each distinct headerTitle gets one ColSpanItem anchored at the
                // first column's field, and its span counts every shown column with that title.
                // Three columns under "Amount" give a single span of 3.
                if (!string.IsNullOrEmpty(item.headerTitle))
                {
                    var header = listHeader.Find(v => v.title.Equals(item.headerTitle));
                    if (header == null)
                    {
                        header = new ColSpanItem();
                        header.colSpan = 0;
                        header.field = item.field;
                        header.title = item.headerTitle;
                        listHeader.Add(header);
                    }

                    header.colSpan++;
                }
            });

            if (listHeader.Count > 0)
            {
                dgv.clearColSpan();
                foreach (ColSpanItem item in listHeader)
                {
                    dgv.AddColSpan(item.field, item.title, item.colSpan);
                }
            }
        }

        /// <summary>
        /// Quick-filter tags are laid out in this panel. A null panel turns tag layout and tag
        /// lookup off.
        /// </summary>
        protected void setFilterTagContainer(Panel pelCond)
        {
            this.pelCond = pelCond;
        }

        private Panel pelCond = null;
        /// <summary>
        /// Rebuilt with the tags on each layout; refreshClick scans it for the default tag.
        /// </summary>
        protected List<TagLabel> tagLabels;

        /// <summary>
        /// Returns early, leaving the panel as it was, when there is no panel or no tags. When no
        /// filters are active yet, the default tag's filters and id are adopted here.
        /// </summary>
        protected virtual void initFilterTagLayout()
        {
            if (pelCond == null) return;

            if (this.listConfig.tagFilters == null)
            {
                return;
            }

            if (listConfig.tagFilters.Count == 0)
            {
                return;
            }
            Label label = null;
            TagLabel tag = null;
            // Old tags are removed before the new ones are added, so rebuilding the layout never
            // stacks duplicate tags.
            pelCond.Controls.Clear();
            this.tagLabels = new List<TagLabel>();
            if (listConfig.tagFilters != null)
            {
                if (currentFilters == null)
                {
                    var tagFilter = listConfig.tagFilters.Find(v => v.isDefault.GetValueOrDefault());
                    if (tagFilter != null)
                    {
                        currentFilterTagId = tagFilter.tagId;
                        currentFilters = tagFilter.filters;
                    }
                }

                // Caption label placed before the tags.
                label = new Label();
                label.Padding = new Padding(3);
                label.Text = "快捷过滤：";
                label.TextAlign = ContentAlignment.MiddleCenter;
                label.Dock = DockStyle.Left;
                label.AutoSize = true;
                pelCond.Controls.Add(label);
                // Every control is docked left. Calling BringToFront after each add keeps the
                // caption leftmost and the tags in configuration order from left to right. A tag
                // starts selected when its id matches currentFilterTagId.
                listConfig.tagFilters.ForEach(item =>
                {
                    tag = new TagLabel();
                    tag.Text = item.title;
                    tag.Tag = item;
                    tag.Padding = new Padding(3);
                    tag.Margin = new Padding(2);
                    tag.Dock = DockStyle.Left;
                    tag.AutoSize = true;
                    tag.Cursor = Cursors.Hand;
                    tag.TextAlign = ContentAlignment.MiddleCenter;
                    tag.Selected = item.tagId.Equals(this.currentFilterTagId) ? true : false;
                    tag.Click += FilterTag_Click;
                    pelCond.Controls.Add(tag);
                    tag.BringToFront();
                    this.tagLabels.Add(tag);
                });
            }
        }

        /// <summary>
        /// Single selection: every TagLabel in the panel is cleared and the clicked one marked. Its
        /// filters and title become the current filters and label. Neither the page nor
        /// currentFilterTagId is touched here; refreshClick resets the page before calling this.
        /// </summary>
        private async void FilterTag_Click(object sender, EventArgs e)
        {
            TagLabel tag = sender as TagLabel;
            var filterTag = tag.Tag as FilterTag;
            foreach (var control in pelCond.Controls)
            {
                var t = control as TagLabel;
                if (t != null)
                {
                    t.Selected = false;
                }
            }

            tag.Selected = true;
            this.currentFilters = filterTag.filters;
            this.currentFilterLabel = filterTag.title;
            await loadData();
        }

        #endregion

        #region 数据操作方法

        /**
         * 参照项目 code
         */
        protected PageComponentEnum pageComponentEnum = PageComponentEnum.none;

        /// <summary>
        /// Field/value pairs merged into every request filter and turned into report variables;
        /// null until a tag, the dialog or a caller sets them.
        /// </summary>
        protected List<FilterItemValue> currentFilters;
        protected string currentFilterTagId;

        /// <summary>
        /// Text describing the active filters, passed to grid printing and Excel export.
        /// </summary>
        protected string currentFilterLabel;

        /// <summary>
        /// Current page rows, with the totals row appended when the server sent one.
        /// </summary>
        protected List<JObject> dataList;
        protected JObject footer;
        /// <summary>
        /// Full result set used for printing and export. loadData sets it to null and loadDataAll
        /// fills it when it is needed.
        /// </summary>
        protected List<JObject> listDataAll;

        /// <summary>
        /// Public access to editServiceBase, so the owner can attach the edit service after
        /// construction.
        /// </summary>
        public EditServiceBase editService
        {
            get => editServiceBase;
            set => editServiceBase = value;
        }


        /**
         * 默认过滤条件
         */
        public Dictionary<string, object> DefaultWhere { get; set; }

        /// <summary>
        /// Must be set before any loading; while it is none, loadData, loadDataAll and
        /// exportExcelClick skip their requests.
        /// </summary>
        public void setPageComponentEnum(PageComponentEnum pageComponent)
        {
            this.pageComponentEnum = pageComponent;
        }

        /// <summary>
        /// Builds the request: type, the shared page object, the list type and a filter map. Keys
        /// are written in order: search text under "search", then the current filters, then the
        /// non-null DefaultWhere entries, so a later write wins on the same key. For example, a
        /// filter status=1 combined with DefaultWhere status=2 sends 2. Null DefaultWhere values
        /// are skipped and do not blank an active filter.
        /// </summary>
        protected virtual ListParam getListParam()
        {
            var param = new ListParam();
            param.type = pageComponentEnum;
            param.page = this.page;
            param.listType = getListType();
            if (param.filter == null)
            {
                param.filter = new Dictionary<string, object>();
            }

            var keyword = getView().getSearchText();

            if (!string.IsNullOrEmpty(keyword))
            {
                param.filter["search"] = keyword;
            }

            if (currentFilters != null)
            {
                currentFilters.ForEach(item => { param.filter[item.field] = item.value; });
            }

            //在过滤条件参数，增加默认过滤条件
            if (DefaultWhere != null)
            {
                foreach (string key in DefaultWhere.Keys)
                {
                    if (DefaultWhere[key] != null)
                    {
                        param.filter[key] = DefaultWhere[key];
                    }
                }
            }

            return param;
        }

        /// <summary>
        /// Returns the FilterTag of the first selected TagLabel in the panel, or null when there is
        /// no panel or nothing is selected.
        /// </summary>
        protected virtual FilterTag getCurrentFilterTag()
        {
            if (this.pelCond != null)
            {
                foreach (var control in pelCond.Controls)
                {
                    var t = control as TagLabel;
                    if (t != null && t.Selected)
                    {
                        return t.Tag as FilterTag;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Clears the cached full data, posts the parameters asynchronously, and on success keeps
        /// the response and binds the result rows. It returns 1 whenever the request completes
        /// without throwing, even if the server reports failure, and 0 when it throws or the page
        /// type is none.
        /// </summary>
        public virtual async System.Threading.Tasks.Task<int> loadData()
        {
            if (this.pageComponentEnum == PageComponentEnum.none)
            {
                return 0;
            }

            listDataAll = null;
            form.showLoading();
            ListParam param = getListParam();
            string url = Api.FormList;
            // Select lists are served by a separate endpoint; every other list type uses the
            // normal list endpoint.
            if (param.listType == ListTypeEnum.SelectList)
            {
                url = Api.FormSelectList;
            }

            try
            {
                var response = await HttpUtils.Url(url)
                    .postAsync<ListData>(param);

                if (response.isSuccess())
                {
                    this.data = response.data;
                    JArray rows = (JArray) response.data.data.result;
                    dataList = rows.ToObject<List<JObject>>();
                    if (data.data.footer != null)
                    {
                        // The totals row is flagged with totalRow so that setGridDataSrouce can
                        // find and label it, and it is bound as the last grid row.
                        this.footer = (JObject) response.data.data.footer;
                        this.footer["totalRow"] = true;
                        dataList.Add(this.footer);
                    }


                    // The hook runs before binding, so overrides see the rows, totals row
                    // included, that are about to be shown.
                    afterLoadData(dataList);
                    setGridDataSrouce(dataList);

                    form.setPageableStatus(response.data.data);
                    // The page number is taken from the server's currentPage, so any adjustment
                    // the server made to the requested page carries into the next request.
                    page.pageNo = response.data.data.currentPage;
                }

                form.hideLoading();
                return 1;
            }
            catch (Exception ex)
            {
                form.hideLoading();
                CommonUtils.errorMessage(ex.Message);
            }
            finally
            {
                form.hideLoading();
            }

            return 0;
        }

        /// <summary>
        /// Synchronous fetch of every row for the current filters, used by printing and export.
        /// Unlike loadData it does not bind anything or append a totals row.
        /// </summary>
        public virtual void loadDataAll()
        {
            if (this.pageComponentEnum == PageComponentEnum.none)
            {
                return;
            }

            form.showLoading();
            ListParam param = getListParam();
            // The full result set is fetched as a single page of up to 100000 rows, on a page of
            // its own so that the grid's paging keeps its page number and size.
            param.page = PageVo.page(1, 100000);
            // The current sort order is copied onto the separate page, so exported and printed
            // rows match the grid's order.
            param.page.orderBy = page.orderBy;
            string url = Api.FormList;
            if (param.listType == ListTypeEnum.SelectList)
            {
                url = Api.FormSelectList;
            }

            try
            {
                var response = HttpUtils.Url(url).post<ListData>(param);

                if (response.isSuccess())
                {
                    JArray rows = (JArray) response.data.data.result;
                    listDataAll = rows.ToObject<List<JObject>>();
                }

                form.hideLoading();
            }
            catch (Exception ex)
            {
                form.hideLoading();
                CommonUtils.errorMessage(ex.Message);
            }
            finally
            {
                form.hideLoading();
            }
        }

        public virtual async void exportExcel()
        {
            form.showLoading();
            ListParam param = getListParam();
            // The export row cap comes from the Export_Rows system variable and is 10000 when the
            // variable is empty.
            var maxRows = SysGlobal.getVaiable("Export_Rows");
            if (string.IsNullOrEmpty(maxRows))
            {
                maxRows = "10000";
            }

            param.page.pageSize = Convert.ToInt32(maxRows);
            string url = Api.FormList;
            if (param.listType == ListTypeEnum.SelectList)
            {
                url = Api.FormSelectList;
            }

            try
            {
                var response = HttpUtils.Url(url).post<ListData>(param);

                if (response.isSuccess())
                {
                    JArray rows = (JArray) data.data.result;
                    var list = rows.ToObject<List<JObject>>();
                }

                form.hideLoading();
            }
            catch (Exception ex)
            {
                form.hideLoading();
                CommonUtils.errorMessage(ex.Message);
            }
            finally
            {
                form.hideLoading();
            }
        }

        /// <summary>
        /// Shows the grid's empty placeholder when the list has no entries. Overrides should call
        /// the base method to keep this.
        /// </summary>
        protected virtual void afterLoadData(List<JObject> list)
        {
            form.getGrid().empty.Visible = list.Count == 0;
        }

        /// <summary>
        /// Expects a List&lt;JObject&gt;. The totals row, found by its totalRow flag, gets the
        /// total label written under the first grid column's property, so the label shows in the
        /// leftmost cell.
        /// </summary>
        protected virtual void setGridDataSrouce(Object data)
        {
            var grid = form.getGrid();
            var list = data as List<JObject>;
            var sum = list.Find(v => v.ContainsKey("totalRow") && v["totalRow"] != null && (bool) v["totalRow"]);
            if (sum != null)
            {
                sum[grid.Columns[0].DataPropertyName] = "合计";
            }

            grid.DataSource = list;
        }

        /// <summary>
        /// Not supported here; subclasses used for selection must override getSelectData and
        /// getSelectList.
        /// </summary>
        public virtual JObject getSelectData()
        {
            throw new NotSupportedException();
        }

        public virtual List<object> getSelectList()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the form as its IListView, which getListParam reads for the search text.
        /// </summary>
        public IListView getView()
        {
            return this.form;
        }

        #endregion
    }
}
