/*
 * Edits one assembly bill in a form with a header panel, a detail grid and a footer, all driven by
 * an AssembleBillLayout. Goods lines reach the bill by four routes: the quick-search popup, the
 * barcode dialog, the goods list dialog and importing another approved bill. Each route ends in
 * billLayout.addDetailList, updateDetailRowByQty, importDetail or a full setRow. setRow is the
 * central loader. It fetches the edit layout, initialises billLayout, loads the entity, then
 * enables editing according to the Save button. transMain holds the bill shown and is replaced by
 * setRow and reloadData, while getRow reads the current screen state back through
 * billLayout.updateData.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.menus;
using CytaNex.service.common;
using CytaNex.service.goods;
using CytaNex.service.system;
using CytaNex.service.system.option;
using CytaNex.service.trans;

namespace CytaNex.service.assemble
{
    /// <summary>
    /// Edit form for an assembly bill. The header is built by AssembleBillLayout and the details
    /// are held in transMain.details.list.
    /// </summary>
    public class frmAssembleEdit : frmEditByBillBase
    {
        /// <summary>
        /// Drop-down goods search attached to txtSearchGoods. It is created only outside the
        /// designer, so in design mode it stays null.
        /// </summary>
        private GoodsSearchPopup searchPopup;

        /// <summary>
        /// Builds the header controls and grid columns from the edit layout and converts between
        /// them and the AssembleMain entity. It is created in initalLayout and used by most
        /// overrides below.
        /// </summary>
        private AssembleBillLayout billLayout;

        /// <summary>
        /// The bill currently shown. setRow and reloadData replace it, and it is read for the key,
        /// action list, confirm flag and detail lines.
        /// </summary>
        private AssembleMain transMain;

        /// <summary>
        /// Designer component container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Detail grid. validSave counts its rows, and the visibility and read-only state of its
        /// columns decide which fields the quantity dialog lets the user edit.
        /// </summary>
        public DataGridView dgv;
        /// <summary>
        /// The Enabled state of its Save item decides whether the grid and search box are editable.
        /// </summary>
        public ToolStrip toolStripMain;
        private Panel pelTop;
        private Label lblTitle;

        private Panel pelHead;

        public ToolStrip toolStripButtons;

        private StatusStrip statusStrip1;

        public Panel pelFooter;
        /// <summary>
        /// Holds the quick-search box. Its visibility comes from the SHOW_GOODS_QUICK_ADD option.
        /// </summary>
        private Panel pelSearchGoodsPanel;

        private Panel panel2;

        private Label label1;

        /// <summary>
        /// Quick-search input. The popup is bound to it, and setRow disables it when the bill is
        /// not editable.
        /// </summary>
        public TextBox txtSearchGoods;

        /// <summary>
        /// Approval stamp image, shown in setRow only for confirmed bills.
        /// </summary>
        private PictureBox picAppr;
        /// <summary>
        /// Attachment control, hidden by the designer and loaded with the bill's transId in setRow.
        /// </summary>
        private CytaNex.service.attachment.ucAttachment ucAttachment1;

        /// <summary>
        /// InitializeComponent must run first, because initalLayout and the popup use the controls
        /// it creates.
        /// </summary>
        public frmAssembleEdit()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // The popup is created only outside the designer. The quick-search panel below is
            // shown or hidden either way.
            if (!DesignMode)
            {
                // Must run before any setRow call, since setRow depends on the billLayout created
                // here.
                initalLayout();
                searchPopup = new GoodsSearchPopup(txtSearchGoods);
                searchPopup.handleToolsStrip(toolStripMain);
                searchPopup.handleToolsStrip(toolStripButtons);
                // DataValueChanged fires when a goods row is picked. BeforeDataValueChanged runs
                // first and refreshes the filter.
                searchPopup.DataValueChanged += SearchPopup_DataValueChanged;
                searchPopup.BeforeDataValueChanged += SearchPopup_BeforeDataValueChanged;
            }

            // The option is read on every construction, so a changed option applies to the next
            // form opened.
            pelSearchGoodsPanel.Visible = SysOption.GetInstance().SHOW_GOODS_QUICK_ADD;
        }

        /// <summary>
        /// Runs before the popup searches, so each search uses a freshly built filter.
        /// </summary>
        private void SearchPopup_BeforeDataValueChanged(object sender, System.EventArgs e)
        {
            var entity = (AssembleMain)getRow();
            // The filter is rebuilt before every search so it picks up the user's current default
            // warehouse.
            this.searchPopup.filter = getSelectGoodsFilter();

        }

        /// <summary>
        /// Handles a goods row picked in the popup. selectRow is indexed by field name, and its
        /// values are read and then overwritten before the line is added.
        /// </summary>
        private void SearchPopup_DataValueChanged(object sender, System.EventArgs e)
        {

            // When quantity input is on, the user confirms quantity, price, discount and tax in a
            // dialog before the line is added. Otherwise the popup row is added as it stands.
            if (SysOption.GetInstance().GOODS_QUICK_INPUT_QTY)
            {
                // Starting values for the dialog. The tax rate passed to the dialog is always 0
                // here.
                int qty = 1;
                bool bDiscount = false;
                bool bTax = false;
                bool bReadOnlyPrice = false;
                bool bReadOnlyDiscount = false;
                bool bReadOnlyTaxRate = false;
                decimal taxRate = 0;
                // The tax and discount fields can only be edited in the dialog when the grid shows
                // those columns.
                if (dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible)
                {
                    bTax = true;
                }
                if (dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible)
                {
                    bDiscount = true;
                    bReadOnlyDiscount = dgv.Columns["discount"].ReadOnly;
                }

                if (dgv.Columns.Contains("unitPrice"))
                {
                    bReadOnlyTaxRate = dgv.Columns["unitPrice"].Visible;
                    bReadOnlyPrice = dgv.Columns["unitPrice"].ReadOnly;
                }

                // The popup is closed before the modal dialog opens.
                searchPopup.hidePopup();
                object taxRateValue = taxRate;
                // A missing price defaults to 0 and a missing discount to 1 (no discount).
                object priceValue = searchPopup.selectRow["unitPrice"] == null ? (object)0 : searchPopup.selectRow["unitPrice"];
                object discountValue = searchPopup.selectRow["discount"] == null ? (object)1 : searchPopup.selectRow["discount"];
                // For example, unitPrice 10 and discount 0.9 give a discountPrice of 9. With
                // taxRate 0, taxPrice is 9 after DataFormat.getUnitPrice.
                object discountPriceValue = CommonUtils.cDecimal(searchPopup.selectRow["unitPrice"]) * CommonUtils.cDecimal(searchPopup.selectRow["discount"]);
                object qtyValue = qty;
                object taxPriceValue = DataFormat.getUnitPrice(CommonUtils.cDecimal(searchPopup.selectRow["unitPrice"]) * CommonUtils.cDecimal(searchPopup.selectRow["discount"]) * (1 + taxRate));
                object mode = "";
                string unit = "";
                // The dialog gets the popup row, the flags worked out from the grid columns and
                // the tax rate of 0. The last argument is null.
                var frm = new frmInputGoodsQty(frmInputGoodsQty.PriceType.Other, searchPopup.selectRow, mode, unit, bDiscount, bTax, taxRate, bReadOnlyPrice, bReadOnlyDiscount, bReadOnlyTaxRate, null);
                // Amount cannot be typed in the dialog. Its text is copied into the row unchanged
                // apart from the decimal conversion below.
                frm.txtAmount.ReadOnly = true;
                // Cancel adds nothing and leaves the bill as it was.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // A blank field becomes DBNull instead of the default value worked out above.
                    if (string.IsNullOrEmpty(frm.txtTaxRate.Text.Trim()))
                    {
                        taxRateValue = System.DBNull.Value;
                    }
                    else
                    {
                        taxRateValue = frm.txtTaxRate.Text;
                    }
                    if (string.IsNullOrEmpty(frm.txtUnitPrice.Text.Trim()))
                    {
                        priceValue = System.DBNull.Value;
                    }
                    else
                    {
                        priceValue = frm.txtUnitPrice.Text;
                    }
                    if (string.IsNullOrEmpty(frm.txtDiscount.Text.Trim()))
                    {
                        discountValue = System.DBNull.Value;
                    }
                    else
                    {
                        discountValue = frm.txtDiscount.Text;
                    }
                    if (string.IsNullOrEmpty(frm.txtQty.Text.Trim()))
                    {
                        qtyValue = System.DBNull.Value;
                    }
                    else
                    {
                        qtyValue = frm.txtQty.Text;
                    }
                    // Unlike the four fields above, tax price and discount price are tested
                    // without Trim, so text made only of spaces is kept as the value.
                    if (string.IsNullOrEmpty(frm.txtTaxPrice.Text))
                    {
                        taxPriceValue = System.DBNull.Value;
                    }
                    else
                    {
                        taxPriceValue = frm.txtTaxPrice.Text;
                    }
                    if (string.IsNullOrEmpty(frm.txtDiscountPrice.Text))
                    {
                        discountPriceValue = System.DBNull.Value;
                    }
                    else
                    {
                        discountPriceValue = frm.txtDiscountPrice.Text;
                    }

                    // Read as raw text and converted with the other values below.
                    var amount = frm.txtAmount.Text;
                    // The values entered are written back onto the popup's row, so the added line
                    // carries them.
                    searchPopup.selectRow["qty"] = CommonUtils.cDecimal(qtyValue);
                    // Each value, including DBNull, passes through CommonUtils.cDecimal before it
                    // is stored on the row.
                    searchPopup.selectRow["unitPrice"] = CommonUtils.cDecimal(priceValue);
                    searchPopup.selectRow["discount"] = CommonUtils.cDecimal(discountValue);
                    searchPopup.selectRow["tax"] = CommonUtils.cDecimal(taxRateValue);
                    searchPopup.selectRow["taxPrice"] = CommonUtils.cDecimal(taxPriceValue);
                    searchPopup.selectRow["discountPrice"] = CommonUtils.cDecimal(discountPriceValue);
                    searchPopup.selectRow["amount"] = CommonUtils.cDecimal(amount);
                    // addDetailList takes a list, so the single picked row is wrapped in one.
                    var searchRows = new List<object>();
                    searchRows.Add(searchPopup.selectRow);
                    billLayout.addDetailList(searchRows);
                    // Focus goes back to the search box so the next goods can be typed at once.
                    txtSearchGoods.Focus();
                }
            }
            else
            {
                // Without quantity input, the row is added with whatever qty and price fields the
                // popup returned.
                var searchRows = new List<object>();
                searchRows.Add(searchPopup.selectRow);
                billLayout.addDetailList(searchRows);
            }
        }
        /// <summary>
        /// The filter always holds the page type. warehouseId is added only when the user has a
        /// default warehouse.
        /// </summary>
        protected virtual Dictionary<string, object> getSelectGoodsFilter()
        {
            // A new dictionary is built on each call, so a filter handed to the popup or barcode
            // dialog is not changed later by this form.
            Dictionary<string, object> filter = new Dictionary<string, object>();
            // The page type is the service component written as a string.
            filter.Add("fromPageType", this.service.getComponent().ToString());
            var warehouseId = UserVariableUtils.GetInstance().warehouseId;
            if (!string.IsNullOrEmpty(warehouseId))
            {
                filter["warehouseId"] = warehouseId;
            }
            return filter;
        }

        /// <summary>
        /// The key comes from the held bill, not from the header controls.
        /// </summary>
        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }

        /// <summary>
        /// Rereads the bill from the database by transId. Unsaved edits on the form are replaced.
        /// </summary>
        protected override void reloadData()
        {
            // transMain must already be set, because its transId picks the row. Passing the reread
            // entity through setRow refreshes the layout, buttons, stamp and attachments as well.
            transMain = this.service.getRowByDB<AssembleMain>(transMain.transId);
            setRow(transMain);
        }

        /// <summary>
        /// Called once from the constructor, outside design mode only.
        /// </summary>
        private void initalLayout()
        {
            buildMainToolStrip(this.toolStripMain);
            buildSubToolStrip(this.toolStripButtons);

            // The panels are painted white. setRow later copies pelHead's colour onto the approval
            // stamp.
            this.pelHead.BackColor = System.Drawing.Color.White;
            this.pelFooter.BackColor = System.Drawing.Color.White;
            this.pelTop.BackColor = System.Drawing.Color.White;

            // The tool strips are built before the layout is created over the grid, header and
            // footer panels.
            billLayout = new AssembleBillLayout(this.dgv, this.pelHead, this.pelFooter);
            // The title label is registered with the layout. setRow sets its text from the layout
            // title.
            billLayout.addLayoutControl(lblTitle);
        }

        protected override void clickBarcodeInput()
        {
            // The barcode dialog gets the same page-type and warehouse filter as the popup.
            frmBarcodeInput frm = new frmBarcodeInput(getSelectGoodsFilter());
            frm.goodsBarcodeInputEvent += Frm_goodsBarcodeInputEvent;
            // The dialog is modal, so scanned goods arrive through the handler while it is open.
            frm.ShowDialog();
        }

        private void Frm_goodsBarcodeInputEvent(object sender, frmBarcodeInput.GoodsBarCodeInputEvent e)
        {
            // A combined barcode updates the quantity of an existing line, matched on goodsId,
            // instead of adding a new line.
            if (e.isCombin)
            {
                // The scanned row is matched against existing lines by the goodsId field, and the
                // qty field is the one updated.
                billLayout.updateDetailRowByQty(e.selectRow, "goodsId", "qty");
            }
            else
            {
                var searchRows = new List<object>();
                searchRows.Add(e.selectRow);
                billLayout.addDetailList(searchRows);
            }

            // Marks the event as handled for the barcode dialog.
            e.isHandle = true;
        }

        protected override void clickGridSetting()
        {
            // Opens the edit-column settings for this service's component in list mode.
            frmGridSetting frm = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The returned column settings are applied to the layout before the bill is
                // reloaded.
                billLayout.updateColumns(frm._data);
                // Reloads the bill so the grid is rebuilt with the new column settings.
                setRow(transMain);
            }
        }

        protected override void clickAdd()
        {
            var filter = new Dictionary<string, object>();
            var item = (AssembleMain)getRow();

            // Uses the same keys as getSelectGoodsFilter: the page type, plus the warehouse when
            // one is set.
            filter.Add("fromPageType", this.service.getComponent().ToString());
            var warehouseId = UserVariableUtils.GetInstance().warehouseId;
            if (!string.IsNullOrEmpty(warehouseId))
            {
                filter["warehouseId"] = warehouseId;
            }
            var service = new GoodsListService();
            service.setSelectListFilter(filter);
            // The rows chosen in the goods list dialog go straight to the layout.
            List<object> rows = service.selectGoodsListDialog();
            billLayout.addDetailList(rows);
        }

        protected override void clickRemove()
        {
            // The layout decides which grid row is removed.
            billLayout.removeSelectRow();
        }

        public override object getRow()
        {
            // Builds the entity from the current controls, so callers see unsaved edits, not the
            // last loaded data.
            return billLayout.updateData();
        }

        public override void setRow(object row)
        {

            // Order matters here. The layout must be initialised before data is loaded. The Save
            // button state must be read after updateButtonStatus has run.
            this.transMain = row as AssembleMain;

            // layout is a base-class field. getDetailView reads layout.detailList.columns, so it
            // needs setRow to have run first.
            layout = this.service.getEditLayout();
            this.Text = layout.title;
            lblTitle.Text = layout.title;
            // The layout must be initialised for the current layout before loadData can fill it.
            this.billLayout.initalLayout(layout);

            billLayout.loadData(row);

            // For a new bill, preloaded lines take the user's default warehouse when they have
            // none. They are also marked as new so they are saved as inserts.
            if (this.service.editMode == EditMode.Insert && this.transMain.details != null)
            {
                // The loop changes the detail entities directly. DetailDataChanged is called after
                // the loop, so the layout is told once after all lines are updated.
                this.transMain.details.list.ForEach(item =>
                {
                    if (string.IsNullOrEmpty(item.warehouseId))
                    {
                        // The warehouse is only filled in when the user has one. Lines without one
                        // then keep an empty warehouseId.
                        var warehouseId = UserVariableUtils.GetInstance().warehouseId;
                        if (!string.IsNullOrEmpty(warehouseId))
                        {
                            item.warehouseId = warehouseId;
                            item.warehouseName = UserVariableUtils.GetInstance().warehouseName;
                        }
                    }

                    // Every line of a new bill is marked Add, including lines that already had a
                    // warehouse.
                    item._state = RowState.Add;
                });
                billLayout.DetailDataChanged(false);
            }

            // Buttons are enabled or disabled according to the bill's actionList, which decides
            // the Save state read next.
            this.updateButtonStatus(this.toolStripMain, this.toolStripButtons, transMain.actionList);
            // The grid and the search box are editable only while Save is enabled.
            var bEditable = this.toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            billLayout.setEditable(bEditable);
            this.txtSearchGoods.Enabled = bEditable;

            // The source-bill menus are set up after the button states and before Import Bill is
            // disabled below.
            initSourceBillMenus();

            // Once the bill has detail lines, Import Bill is disabled.
            if (this.transMain.details.list.Count>0)
            { 
            // toolStripSub is a base-class tool strip. The item found by name is used as a
            // drop-down button.
            var button =( this.toolStripSub.Items[ButtonName.导入单据.ToString()] as System.Windows.Forms.ToolStripDropDownButton);
                button.Enabled = false;
            }

            // The approval stamp shows only for confirmed bills. It takes the header colour so it
            // blends in.
            picAppr.Visible = CommonUtils.cBool(this.transMain.confirmFlag);
            // The stamp takes the header colour, which initalLayout set to white.
            picAppr.BackColor = pelHead.BackColor;

            // The confirm flag is also passed to the attachment control.
            this.ucAttachment1.loadData(this.transMain.transId, this.service.getComponent().ToString(), CommonUtils.cBool(this.transMain.confirmFlag));
        }

        /// <summary>
        /// The method returns to its caller at the await, and the import goes on once the selection
        /// dialog closes.
        /// </summary>
        protected override async void clickImportBill(RelatePage item)
        {
            // item.type picks the list service of the related bill kind.
            var relateService = ComponentUtils.getUtils().getService(item.type) as ListServiceBase;
            Dictionary<string, object> filter = new Dictionary<string, object>();
            // Only approved bills are offered for import. Only the first selected bill is used as
            // the source.
            filter["confirmFlag"] = true;
            List<object> rows = await relateService.selectListDialog(filter);
            if (rows != null)
            {
                // Only the first selected row is used. Its key is read from the field named by
                // item.mainKeyField.
                Dictionary<string, object> saleMain = rows[0] as Dictionary<string, object>;
                BillSource billSource = new BillSource();
                billSource.sourceType = item.type.ToString();
                billSource.sourceKey = saleMain[item.mainKeyField].ToString();
                // The service performs the import from the source type and key.
                this.service.importByBillList(billSource);
            }
        }

        /// <summary>
        /// Receives the bill built from an imported source.
        /// </summary>
        public override void ImportRows(object entityMain)
        {
            var saleMain = entityMain as AssembleMain;
            // A new bill with no lines takes the whole imported bill, header included. In every
            // other case only the detail lines are added.
            if (this.service.editMode == EditMode.Insert && transMain.details.list.Count == 0)
            {
                // setRow replaces transMain with the imported entity, so the line count checked
                // below is that of the new bill.
                setRow(entityMain);
            }
            else
            {
                // Only the detail lines are merged into the current bill, and the header is kept.
                billLayout.importDetail(saleMain);
            }

            // Needed here because the importDetail path does not pass through setRow, where this
            // disabling otherwise happens.
            if (this.transMain.details.list.Count > 0)
            {
                var button = (this.toolStripSub.Items[ButtonName.导入单据.ToString()] as System.Windows.Forms.ToolStripDropDownButton);
                button.Enabled = false;
            }
        }

        protected override List<ControlItem> getControlItems()
        {
            // The layout supplies the control list used by the base form.
            return billLayout.getControlItems();
        }

        /// <summary>
        /// Builds a DataView of the bill's live lines, with one column for each field in the edit
        /// layout's detail list. It depends on layout having been set by setRow.
        /// </summary>
        protected override DataView getDetailView()
        {
            // orderNum is typed as int so it sorts as a number. All other columns use the
            // DataTable default type.
            DataTable dt = new DataTable();
            // Typed as int, orderNum values 2 and 10 sort as 2, 10. As strings, "10" would sort
            // before "2".
            layout.detailList.columns.ForEach(col =>
            {
                if (col.field == "orderNum")
                {
                    dt.Columns.Add(col.field, typeof(int));
                }
                else
                {
                    // A column added by name alone has the DataTable default type, string.
                    dt.Columns.Add(col.field);
                }
            });

            // Lines marked deleted stay in the list but are left out of the view.
            IEnumerable<AssembleDetail> details = this.transMain.details.list.FindAll(v => v._state != RowState.Delete);
            foreach (var item in details)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    // Each cell is read from the detail entity by its field name.
                    dr[col.ColumnName] = CommonUtils.getObjectValue(item, col.ColumnName);
                }

                dt.Rows.Add(dr);
            }

            return new DataView(dt);
        }

        /// <summary>
        /// Runs the detail-line check before the base form's own save checks.
        /// </summary>
        protected override bool validSave()
        {
            // A count of 1 or less is treated as having no detail lines. With AllowUserToAddRows
            // set, the grid keeps one extra empty new row.
            if (dgv.Rows.Count <= 1)
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            // Only reached when the grid has at least one line beyond the empty new row.
            return base.validSave();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, and only when the designer
            // created it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssembleEdit));
            this.dgv = new System.Windows.Forms.DataGridView();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.pelTop = new System.Windows.Forms.Panel();
            this.ucAttachment1 = new CytaNex.service.attachment.ucAttachment();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pelHead = new System.Windows.Forms.Panel();
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pelFooter = new System.Windows.Forms.Panel();
            this.pelSearchGoodsPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtSearchGoods = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.picAppr = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pelTop.SuspendLayout();
            this.pelSearchGoodsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppr)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.BackgroundColor = System.Drawing.Color.White;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Location = new System.Drawing.Point(0, 256);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersWidth = 51;
            this.dgv.RowTemplate.Height = 23;
            this.dgv.Size = new System.Drawing.Size(998, 256);
            this.dgv.TabIndex = 29;
            // 
            // toolStripMain
            // 
            this.toolStripMain.Location = new System.Drawing.Point(0, 0);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Size = new System.Drawing.Size(998, 25);
            this.toolStripMain.TabIndex = 30;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // pelTop
            // 
            this.pelTop.Controls.Add(this.ucAttachment1);
            this.pelTop.Controls.Add(this.lblTitle);
            this.pelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelTop.Location = new System.Drawing.Point(0, 25);
            this.pelTop.Margin = new System.Windows.Forms.Padding(2);
            this.pelTop.Name = "pelTop";
            this.pelTop.Size = new System.Drawing.Size(998, 42);
            this.pelTop.TabIndex = 31;
            // 
            // ucAttachment1
            // 
            this.ucAttachment1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucAttachment1.Location = new System.Drawing.Point(821, 0);
            this.ucAttachment1.Name = "ucAttachment1";
            this.ucAttachment1.Size = new System.Drawing.Size(177, 42);
            this.ucAttachment1.TabIndex = 6;
            this.ucAttachment1.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(454, 7);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(92, 27);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "销售订单";
            // 
            // pelHead
            // 
            this.pelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelHead.Location = new System.Drawing.Point(0, 67);
            this.pelHead.Margin = new System.Windows.Forms.Padding(2);
            this.pelHead.Name = "pelHead";
            this.pelHead.Size = new System.Drawing.Size(998, 131);
            this.pelHead.TabIndex = 32;
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.Location = new System.Drawing.Point(0, 198);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Size = new System.Drawing.Size(998, 25);
            this.toolStripButtons.TabIndex = 33;
            this.toolStripButtons.Text = "toolStrip2";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Location = new System.Drawing.Point(0, 552);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(998, 22);
            this.statusStrip1.TabIndex = 34;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pelFooter
            // 
            this.pelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pelFooter.Location = new System.Drawing.Point(0, 512);
            this.pelFooter.Name = "pelFooter";
            this.pelFooter.Size = new System.Drawing.Size(998, 40);
            this.pelFooter.TabIndex = 35;
            // 
            // pelSearchGoodsPanel
            // 
            this.pelSearchGoodsPanel.Controls.Add(this.panel2);
            this.pelSearchGoodsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pelSearchGoodsPanel.Location = new System.Drawing.Point(0, 223);
            this.pelSearchGoodsPanel.Margin = new System.Windows.Forms.Padding(2);
            this.pelSearchGoodsPanel.Name = "pelSearchGoodsPanel";
            this.pelSearchGoodsPanel.Padding = new System.Windows.Forms.Padding(2);
            this.pelSearchGoodsPanel.Size = new System.Drawing.Size(998, 33);
            this.pelSearchGoodsPanel.TabIndex = 36;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Controls.Add(this.txtSearchGoods);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Margin = new System.Windows.Forms.Padding(2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(994, 29);
            this.panel2.TabIndex = 2;
            // 
            // txtSearchGoods
            // 
            this.txtSearchGoods.Location = new System.Drawing.Point(208, 5);
            this.txtSearchGoods.Margin = new System.Windows.Forms.Padding(2);
            this.txtSearchGoods.Name = "txtSearchGoods";
            this.txtSearchGoods.Size = new System.Drawing.Size(246, 21);
            this.txtSearchGoods.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请输入关键字搜索商品（F6)：";
            // 
            // picAppr
            // 
            this.picAppr.Image = ((System.Drawing.Image)(resources.GetObject("picAppr.Image")));
            this.picAppr.Location = new System.Drawing.Point(6, 40);
            this.picAppr.Name = "picAppr";
            this.picAppr.Size = new System.Drawing.Size(89, 56);
            this.picAppr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picAppr.TabIndex = 41;
            this.picAppr.TabStop = false;
            // 
            // frmAssembleEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(998, 574);
            this.Controls.Add(this.picAppr);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pelSearchGoodsPanel);
            this.Controls.Add(this.toolStripButtons);
            this.Controls.Add(this.pelFooter);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pelHead);
            this.Controls.Add(this.pelTop);
            this.Controls.Add(this.toolStripMain);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmAssembleEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmTransEdit";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pelTop.ResumeLayout(false);
            this.pelTop.PerformLayout();
            this.pelSearchGoodsPanel.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAppr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
