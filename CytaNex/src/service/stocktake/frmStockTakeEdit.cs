/*
 * Edits one stock-take bill on a form whose grid and head/footer panels are driven by a
 * StockTakeBillLayout, with goods added through the search popup, a barcode dialog or a goods list
 * dialog. setRow is the central refresh: it stores the bill in transMain, rebuilds the layout from
 * the service's edit layout, loads the data and then derives editability from the Save button's
 * state. getRow reads the bill back through the layout, so handlers see the grid and head as
 * currently edited. The warehouse field stays enabled only while the bill has no detail lines.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Layout;
using CytaNex.entity;
using CytaNex.service.common;
using CytaNex.service.goods;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.stocktake
{
    public partial class frmStockTakeEdit : frmEditByBillBase
    {
        /// <summary>
        /// Bound to txtSearchGoods; each goods row picked in it is appended to the grid as one
        /// detail line.
        /// </summary>
        goods.GoodsSearchPopup searchPopup;
        StockTakeBillLayout billLayout;
        /// <summary>
        /// Assigned only in setRow (reloadData also goes through setRow); other members read its
        /// transId, details and actionList, so setRow must run before them.
        /// </summary>
        Stocktake transMain;
        public frmStockTakeEdit()
        {
            InitializeComponent();

            // The layout, toolbar and popup setup below runs only when DesignMode is false.
            if (!this.DesignMode)
            {
                showButtonByPushDown = false;
                showImportBill = false;
                // Must precede the popup wiring, because the popup's DataValueChanged handler uses
                // the billLayout created here.
                initalLayout();

                searchPopup = new GoodsSearchPopup(txtSearchGoods);
                searchPopup.handleToolsStrip(this.toolStripMain);
                searchPopup.handleToolsStrip(this.toolStripButtons);
                searchPopup.DataValueChanged += SearchPopup_DataValueChanged;
                searchPopup.BeforeDataValueChanged += SearchPopup_BeforeDataValueChanged;

            }
        }
        /// <summary>
        /// Refreshes the popup's filter from getSelectGoodsFilter each time before the popup's
        /// value changes.
        /// </summary>
        private void SearchPopup_BeforeDataValueChanged(object sender, EventArgs e)
        {
            var row = (Stocktake)this.getRow();
            searchPopup.filter = getSelectGoodsFilter();
        }
        private void SearchPopup_DataValueChanged(object sender, EventArgs e)
        {
            var list = new List<object>();
            list.Add(searchPopup.selectRow);
            billLayout.addDetailList(list);
        }
        /// <summary>
        /// Virtual so subclasses can add keys; the base filter holds only fromPageType, the service
        /// component's string form, and is shared by the search popup and the barcode dialog.
        /// </summary>
        protected virtual Dictionary<string, object> getSelectGoodsFilter()
        {
            Dictionary<string, object> filter = new Dictionary<string, object>();
            filter.Add("fromPageType", this.service.getComponent().ToString());
            return filter;
        }
        protected override string getKeyValue()
        {
            return transMain.getKeyValue();
        }
        /// <summary>
        /// Re-reads the bill from the database by the current transId and passes it through setRow,
        /// so layout, button states and flags are recomputed.
        /// </summary>
        protected override void reloadData()
        {
            this.transMain = this.service.getRowByDB<Stocktake>(transMain.transId);
            this.setRow(this.transMain);
        }		
		///
		/// 初始化表格布局
		///
        void initalLayout()
        {
            this.buildMainToolStrip(toolStripMain);
            this.buildSubToolStrip(toolStripButtons);
            pelHead.BackColor = System.Drawing.Color.White;
            pelFooter.BackColor = System.Drawing.Color.White;
            pelTop.BackColor = System.Drawing.Color.White;
            
            billLayout = new StockTakeBillLayout(this.dgv, this.pelHead, this.pelFooter);
            billLayout.addLayoutControl(lblTitle);
        }
        
        ///
        /// 工具栏按钮事件
        ///
        protected override void clickBarcodeInput()
        {
            // The bill is a Stocktake, not a TransMain, so row is null here and the check below
            // applies only when the layout has a customerId field; the popup is hidden before the
            // alert.
            TransMain row = this.getRow() as TransMain;
            ControlItem item = billLayout.getControlItems().Find(v => v.fieldName.Equals("customerId"));
            if(item!=null && string.IsNullOrEmpty(row.customerId) )
            {
                this.searchPopup.hidePopup();
                CommonUtils.alertMessage("请选择" + item.caption);
                return;
            }
            var frm = new goods.frmBarcodeInput(getSelectGoodsFilter());
            frm.goodsBarcodeInputEvent += Frm_goodsBarcodeInputEvent;
            frm.ShowDialog();

        }
        protected override void clickGridSetting()
        {
            // On OK the grid columns are rebuilt and setRow reloads the current bill, so the data
            // is shown under the new columns.
            var frm = new frmGridSetting(this.service.getComponent(), ColumnProfileType.EditColumn, ListTypeEnum.List);
            if (frm.ShowDialog()== DialogResult.OK)
            {     
                billLayout.updateColumns(frm._data);                
                this.setRow(this.transMain);
            }
        }
        private void Frm_goodsBarcodeInputEvent(object sender, frmBarcodeInput.GoodsBarCodeInputEvent e)
        {
            // Combined entries go to updateDetailRowByQty with the goodsId and qty field names
            // instead of being appended as a new line.
            if(e.isCombin)
            {
                billLayout.updateDetailRowByQty(e.selectRow, "goodsId", "qty");
            }
            else
            {
                var list = new List<object>();
                list.Add(e.selectRow);
                billLayout.addDetailList(list);
            }
            e.isHandle = true;
        }
        protected override void clickAdd()
        {
            // A warehouse must be chosen first; its id is put in the goods dialog's filter, and
            // the dialog's own warehouse choice is turned off.
            Stocktake row = (Stocktake)this.getRow();
            if(string.IsNullOrEmpty(row.warehouseId))
            {
                CommonUtils.alertMessage("请选择仓库!");
                return;
            }
            Dictionary<string, object> filter = new Dictionary<string, object>();
            filter.Add("fromPageType", this.service.getComponent().ToString());
            if (!string.IsNullOrEmpty(row.warehouseId))
            {
                filter.Add("warehouseId", row.warehouseId);
            }
            GoodsListService goodsListService = new GoodsListService();
            goodsListService.setSelectListFilter(filter);
            goodsListService.warehouseEnabled = false;           
            List<object> list = goodsListService.selectGoodsListDialog();
            billLayout.addDetailList(list);
            // Locks the warehouse once lines exist: after adding 3 goods Count is 3, so the
            // warehouseId field is disabled.
            billLayout.setBillMainEnable("warehouseId", transMain.details.list.Count==0);

        }
        protected override void clickBatchFill()
        {
            billLayout.batchFill();
        }
        protected override void clickRemove()
        {
            billLayout.removeSelectRow();
            // Removing the last line brings Count back to 0 and re-enables the warehouse field.
            billLayout.setBillMainEnable("warehouseId", transMain.details.list.Count == 0);
        }
        
        public override object getRow()
        {
            // Returns the layout's current data, which callers such as clickAdd cast to Stocktake.
            return this.billLayout.updateData();
        }
        public override void setRow(object row)
        {
            this.transMain = row as Stocktake;
            EditLayout editLayout = this.service.getEditLayout();
            this.Text = editLayout.title;
            this.lblTitle.Text = editLayout.title;
            this.billLayout.initalLayout(editLayout);
            this.billLayout.loadData(row);

            this.updateButtonStatus(toolStripMain, toolStripButtons, transMain.actionList);
            // Must follow updateButtonStatus: the grid, the head fields and the search box are
            // editable only when the Save button ended up enabled.
            bool canEdit = toolStripMain.Items[ButtonName.Save.ToString()].Enabled;
            this.billLayout.setEditable(canEdit);
            this.txtSearchGoods.Enabled = canEdit;

            // The approval picture shows only for a confirmed bill, and the same flag is passed to
            // the attachment control.
            picAppr.Visible= (CommonUtils.cBool(transMain.confirmFlag));         
            picAppr.BackColor = this.pelHead.BackColor;
            billLayout.setBillMainEnable("warehouseId", transMain.details.list.Count == 0);
            ucAttachment1.loadData(transMain.transId, this.service.getComponent().ToString(), CommonUtils.cBool(transMain.confirmFlag));
        }
        protected override bool validSave()
        {
            // The grid keeps a blank new row, so 1 row means no detail lines; with one detail line
            // Rows.Count is 2 and saving proceeds to the base checks.
            if (this.dgv.Rows.Count <= 1) //空白行自动加进去
            {
                CommonUtils.alertMessage("保存失败,必须添加明细");
                return false;
            }
            return base.validSave();
        }
    }
}
