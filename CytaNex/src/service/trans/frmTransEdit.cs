/*
 * Edit window for transaction bills. The constructor builds both toolbars and a TransBillLayout
 * over the grid, header and footer panels, and wires a goods search popup. setService must run
 * before setRow, because setRow asks the service for its layout and edit mode. Detail rows enter
 * through the search popup, barcode input, the goods dialog or a source-bill import, and all of
 * them pass into billLayout. getRow reads the edited bill back through billLayout.updateData,
 * while transMain keeps the bill last passed to setRow.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.menus;
using CytaNex.service.common;
using CytaNex.service.goods;
using CytaNex.service.system;
using CytaNex.service.system.option;

namespace CytaNex.service.trans
{
    /// <summary>
    /// 出入库单据编辑窗口（采购入库、采购退货、销售出库、销售退货、其他出入库、借出借入、成本调整），
    /// 表头表尾和明细由 TransBillLayout 构建。
    /// </summary>
    public partial class frmTransEdit : frmEditByBillBase
    {
        /// <summary>
        /// Created only outside design mode; its filter is rebuilt from getSelectGoodsFilter just
        /// before each value change.
        /// </summary>
        private GoodsSearchPopup searchPopup;

        private TransBillLayout billLayout;

        /// <summary>
        /// The bill last passed to setRow or reloadData. getKeyValue, reloadData, getDetailView and
        /// ImportRows all read it, so setRow must have run first.
        /// </summary>
        private TransMain transMain;

        public frmTransEdit()
        {
            InitializeComponent();

            // In design mode billLayout and searchPopup stay null, and the handlers that use them
            // work only at runtime.
            if (!DesignMode)
            {
                initalLayout();
                searchPopup = new GoodsSearchPopup(txtSearchGoods);
                searchPopup.handleToolsStrip(toolStripMain);
                searchPopup.handleToolsStrip(toolStripButtons);
                searchPopup.DataValueChanged += SearchPopup_DataValueChanged;
                searchPopup.BeforeDataValueChanged += SearchPopup_BeforeDataValueChanged;
            }

            // Read once here from the SHOW_GOODS_QUICK_ADD option; a later change to the option
            // does not reach a window that is already open.
            pelSearchGoodsPanel.Visible = SysOption.GetInstance().SHOW_GOODS_QUICK_ADD;
        }

        private void initalLayout()
        {
            buildMainToolStrip(this.toolStripMain);
            buildSubToolStrip(this.toolStripButtons);

            this.pelHead.BackColor = System.Drawing.Color.White;
            this.pelFooter.BackColor = System.Drawing.Color.White;
            this.pelTop.BackColor = System.Drawing.Color.White;

            // billLayout takes over the grid and both panels, and lblTitle is handed to it as one
            // more layout control.
            billLayout = new TransBillLayout(this.dgv, this.pelHead, this.pelFooter);
            billLayout.addLayoutControl(lblTitle);
        }

        public override void setService(EditServiceBase service)
        {
            base.setService(service);
            // billLayout keeps its own reference to the same service the form uses.
            billLayout.setService(service);
        }

        /// <summary>
        /// 销售出库、销售退货取销售价，其他单据取进价
        /// </summary>
        private frmInputGoodsQty.PriceType getPriceType()
        {
            if (service.getComponent() == PageComponentEnum.AR_SALES_OUT_STOCK_EDIT || service.getComponent() == PageComponentEnum.AR_SALES_BACK_EDIT)
            {
                return frmInputGoodsQty.PriceType.Sales;
            }
            return frmInputGoodsQty.PriceType.Purchase;
        }

        private void SearchPopup_BeforeDataValueChanged(object sender, System.EventArgs e)
        {
            // The filter is rebuilt on every change, so a change of the user's warehouse takes
            // effect at the next search.
            this.searchPopup.filter = getSelectGoodsFilter();
        }

        private void SearchPopup_DataValueChanged(object sender, System.EventArgs e)
        {
            // 开启数量录入时，先在对话框中确认数量、价格、折扣和税率，再添加明细
            if (SysOption.GetInstance().GOODS_QUICK_INPUT_QTY)
            {
                // A column flag is true only if the column exists and is visible. A read-only
                // discount counts only when the discount column is shown. Both the price lock and
                // the amount flag are taken from the unitPrice column.
                bool bDiscount = dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible;
                bool bTax = dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible;
                bool bReadOnlyDiscount = bDiscount && dgv.Columns["discount"].ReadOnly;
                bool bReadOnlyPrice = dgv.Columns.Contains("unitPrice") && dgv.Columns["unitPrice"].ReadOnly;
                bool bAmountVisible = dgv.Columns.Contains("unitPrice") && dgv.Columns["unitPrice"].Visible;

                searchPopup.hidePopup();
                // getRow goes through billLayout.updateData, so the customer and invoice type the
                // user has typed but not yet saved reach the quantity dialog.
                TransMain head = (TransMain)getRow();
                using (var frm = new frmInputGoodsQty(getPriceType(), searchPopup.selectRow, head.customerId, null, bDiscount, bTax, 0, bReadOnlyPrice, bReadOnlyDiscount, bAmountVisible, head.invoiceTypeId))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // fillRow writes the dialog's values into the selected row before it is
                        // added. A cancelled dialog adds nothing.
                        frm.fillRow(searchPopup.selectRow);
                        billLayout.addDetailList(new List<object> { searchPopup.selectRow });
                        txtSearchGoods.Focus();
                    }
                }
            }
            else
            {
                // Without quantity entry, the selected row is added exactly as the popup returned
                // it.
                billLayout.addDetailList(new List<object> { searchPopup.selectRow });
            }
        }

        /// <summary>
        /// 商品过滤：页面类型，有默认仓库时加仓库
        /// </summary>
        protected virtual Dictionary<string, object> getSelectGoodsFilter()
        {
            // For example, on AR_SALES_OUT_STOCK_EDIT with a default warehouse set, the filter
            // holds fromPageType and warehouseId; with an empty warehouse it holds only
            // fromPageType.
            Dictionary<string, object> filter = new Dictionary<string, object>();
            filter.Add("fromPageType", this.service.getComponent().ToString());
            var warehouseId = UserVariableUtils.GetInstance().warehouseId;
            if (!string.IsNullOrEmpty(warehouseId))
            {
                filter["warehouseId"] = warehouseId;
            }
            return filter;
        }

        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }

        protected override void reloadData()
        {
            // The bill is fetched again by its transId, and setRow then rebuilds the layout,
            // buttons and editability from the fresh copy.
            transMain = this.service.getRowByDB<TransMain>(transMain.transId);
            setRow(transMain);
        }

        protected override void clickBarcodeInput()
        {
            using (frmBarcodeInput frm = new frmBarcodeInput(getSelectGoodsFilter()))
            {
                frm.goodsBarcodeInputEvent += Frm_goodsBarcodeInputEvent;
                frm.ShowDialog();
            }
        }

        private void Frm_goodsBarcodeInputEvent(object sender, frmBarcodeInput.GoodsBarCodeInputEvent e)
        {
            // 组合条码按商品累加数量，否则添加一行
            if (e.isCombin)
            {
                // The row is matched to an existing detail by goodsId and its qty is updated,
                // instead of a duplicate line being added.
                billLayout.updateDetailRowByQty(e.selectRow, "goodsId", "qty");
            }
            else
            {
                billLayout.addDetailList(new List<object> { e.selectRow });
            }
            // Marks the event as handled after either branch.
            e.isHandle = true;
        }

        protected override void clickGridSetting()
        {
            using (frmGridSetting frm = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // After a column change, setRow reruns with the current bill so that the grid
                    // is rebuilt with the new columns.
                    billLayout.updateColumns(frm._data);
                    setRow(transMain);
                }
            }
        }

        protected override void clickAdd()
        {
            var service = new GoodsListService();
            // Uses the same page and warehouse filter as the search popup, so both ways of adding
            // goods offer the same list.
            service.setSelectListFilter(getSelectGoodsFilter());
            List<object> rows = service.selectGoodsListDialog();
            billLayout.addDetailList(rows);
        }

        protected override void clickRemove()
        {
            billLayout.removeSelectRow();
        }

        protected override void clickBatchFill()
        {
            billLayout.batchFill();
        }

        public override object getRow()
        {
            return billLayout.updateData();
        }

        public override void setRow(object row)
        {
            this.transMain = row as TransMain;

            // The layout is fetched again on every setRow call, so the title and columns follow
            // the service's current settings.
            layout = this.service.getEditLayout();
            this.Text = layout.title;
            lblTitle.Text = layout.title;
            this.billLayout.initalLayout(layout);

            billLayout.loadData(row);

            // 新单据（下推、导入）带入的明细：没有仓库的取默认仓库，并标记为新增
            if (this.service.editMode == EditMode.Insert && this.transMain.details != null)
            {
                this.transMain.details.list.ForEach(item =>
                {
                    if (string.IsNullOrEmpty(item.warehouseId))
                    {
                        var warehouseId = UserVariableUtils.GetInstance().warehouseId;
                        if (!string.IsNullOrEmpty(warehouseId))
                        {
                            item.warehouseId = warehouseId;
                            item.warehouseName = UserVariableUtils.GetInstance().warehouseName;
                        }
                    }
                    // Every carried-in detail is marked Add, whether or not a warehouse was filled
                    // in, so that the save treats each one as a new row.
                    item._state = RowState.Add;
                });
                billLayout.DetailDataChanged(false);
            }

            this.updateButtonStatus(this.toolStripMain, this.toolStripButtons, transMain.actionList);
            // 明细和商品搜索只在保存按钮可用时可编辑
            var bEditable = this.toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            billLayout.setEditable(bEditable);
            this.txtSearchGoods.Enabled = bEditable;

            initSourceBillMenus();

            // The approval image is shown only for confirmed bills, and its background matches the
            // header so it sits on the same color.
            picAppr.Visible = CommonUtils.cBool(this.transMain.confirmFlag);
            picAppr.BackColor = pelHead.BackColor;

            // Attachments are keyed by transId and the page component name, and the confirmed
            // state is passed along with them.
            this.ucAttachment1.loadData(this.transMain.transId, this.service.getComponent().ToString(), CommonUtils.cBool(this.transMain.confirmFlag));
        }

        /// <summary>
        /// 从源单导入：只取已审核的源单，按表头往来单位过滤，已导入的源单明细不再列出
        /// </summary>
        protected override async void clickImportBill(RelatePage item)
        {
            ListServiceBase list = ComponentUtils.getUtils().getService(item.type) as ListServiceBase;
            Dictionary<string, object> filter = new Dictionary<string, object>();
            filter["confirmFlag"] = true;
            if (item.customerFilter)
            {
                TransMain head = (TransMain)getRow();
                if (!string.IsNullOrEmpty(head.customerId))
                {
                    filter.Add("customerId", head.customerId);
                }
            }
            // For example, with two live rows whose orgDetailId is d1 and d2, the filter gets
            // outIds [d1, d2]. Rows marked Delete or without a source id add nothing, so their
            // source lines can be picked again.
            var usedDetailIds = billLayout.Grid.detail.list.FindAll(v => (v._state ?? RowState.Unknown) != RowState.Delete && !string.IsNullOrEmpty(v.orgDetailId)).Select(v => v.orgDetailId).ToArray();
            if (usedDetailIds.Length > 0)
            {
                filter.Add("outIds", usedDetailIds);
            }
            var selectList = await list.selectListDialog(filter);
            if (selectList != null)
            {
                // sourceKey is read from the first selected row only, while detailIds are
                // collected from every selected row when detailKeyField is set.
                Dictionary<string, object> data = selectList[0] as Dictionary<string, object>;
                BillSource source = new BillSource();
                source.sourceType = item.type.ToString();
                source.sourceKey = data[item.mainKeyField].ToString();
                if (!string.IsNullOrEmpty(item.detailKeyField))
                {
                    foreach (Dictionary<string, object> selectRow in selectList)
                    {
                        source.detailIds.Add(selectRow[item.detailKeyField].ToString());
                    }
                }
                this.service.importByBillList(source);
            }
        }

        public override void ImportRows(object entityMain)
        {
            var importMain = entityMain as TransMain;
            // 没有明细的新单据整张带入（保留已录的日期），否则只追加明细
            if (this.service.editMode == EditMode.Insert && transMain.details.list.Count == 0)
            {
                // The date already on the form is kept, and the imported date is used only when
                // the form's date is null.
                importMain.transDate = transMain.transDate ?? importMain.transDate;
                setRow(importMain);
            }
            else
            {
                billLayout.importDetail(importMain);
            }
        }

        protected override List<ControlItem> getControlItems()
        {
            return billLayout.getControlItems();
        }

        protected override DataView getDetailView()
        {
            DataTable dt = new DataTable();
            layout.detailList.columns.ForEach(col =>
            {
                // orderNum is typed int so it sorts numerically, with 2 before 10. The other
                // columns get the DataTable default type, string.
                if (col.field == "orderNum")
                {
                    dt.Columns.Add(col.field, typeof(int));
                }
                else
                {
                    dt.Columns.Add(col.field);
                }
            });
            foreach (var item in this.transMain.details.list.FindAll(v => v._state != RowState.Delete))
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn col in dt.Columns)
                {
                    // Missing values become DBNull, and rows marked Delete were already skipped by
                    // the loop filter.
                    dr[col.ColumnName] = CommonUtils.getObjectValue(item, col.ColumnName) ?? System.DBNull.Value;
                }
                dt.Rows.Add(dr);
            }
            return new DataView(dt);
        }

        protected override bool validSave()
        {
            // 表格允许添加行时总有一行空白新行
            if (dgv.Rows.Count <= 1)
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            return base.validSave();
        }
    }
}
