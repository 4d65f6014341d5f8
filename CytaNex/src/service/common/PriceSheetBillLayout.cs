/*
 * Runs the detail grid of a price-sheet bill. It keeps each row's unit price, discount, discount
 * price, tax, tax price and amounts consistent, and totals the row amounts into the header
 * "amount" field. gridValueChanged looks at which field was edited and calls the calculation
 * method that keeps that field fixed and derives the rest. gridColumnChanged fills in right-click
 * menus and price-reference popups whenever the columns are rebuilt. The popup asks the
 * goods-relate-price API for prices, using the header's customer and invoice type, and needs
 * setService to have been called first. Whether the "tax" and "discount" columns exist and are
 * visible decides whether tax and discount take part in the maths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.entity;
using CytaNex.entity.Vo;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.common
{
    /// <summary>
    /// Grid layout for price-sheet details, built on BillLayout with PriceSheetDetail as the row
    /// entity type; the constructor allows rows to be dragged and adds a totals row at the end.
    /// </summary>
    public class PriceSheetBillLayout : BillLayout<PriceSheetDetail>
    {
        /// <summary>
        /// Set only through setService and null until then; colUnitPrice_CellPopupEvent calls
        /// service.getComponent(), so a price column popup must not open before setService has run.
        /// </summary>
        protected EditServiceBase service;

        /// <summary>
        /// 行的右键菜单
        /// </summary>
        private ContextMenuStrip rowContextMenu;

        private ToolStripMenuItem mnuPricesItems;
       
        /// <summary>
        /// 报价单布局
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="pelHeader"></param>
        /// <param name="pelFooter"></param>
        public PriceSheetBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : 
            base(dgv, pelHeader, pelFooter)
        {
            //允许拖动行
            dgvHelper.AllowDropRow = true;
            //报价单末尾有合计行
            dgvHelper.HasTotalRow = true;            
        }
        
        /// <summary>
        /// 明细数据加载后刷新
        /// </summary>
        /// <param name="calcuteRow">是否计算行数据</param>
        public override void DetailDataChanged(bool calcuteRow)
        {
            // The base call runs first so the detail list is current; rows marked Delete are then
            // filtered out so they count toward neither the total nor the tax decision.
            base.DetailDataChanged(calcuteRow);
            List<PriceSheetDetail> list = entityMain.details.list.FindAll((v) => v._state != RowState.Delete);
            // If any remaining row has a positive tax, every row is recalculated with its tax
            // kept; if none has, the hasTax=false overload forces each tax to 0. Example: rows
            // with tax 0.05 and 0 give a count of 1, so both keep their tax values.
            List<PriceSheetDetail> listTax = list.FindAll((v) => v.tax > 0);
            int tax = listTax.Count;
            decimal billAmount = 0m;
            // Each row's amount is formatted by DataFormat.getAmount before it is added, with a
            // null amount counted as 0, so the header total is the sum of the formatted subtotals
            // and not the raw ones.
            foreach (var v in list)
            {
                if (calcuteRow)
                {
                    /*启用税率*/
                    CalculateRowValue(v, tax > 0);
                }
                //小计
                decimal money = CommonUtils.cDecimal(DataFormat.getAmount(v.amount ?? 0));
                //明细合计
                billAmount += money;
            }
            ((PriceSheet)entityMain).amount = billAmount;
            // The total is written both to the entity and, through setBillMainValue, to the header
            // "amount" field so the shown value matches.
            setBillMainValue("amount", billAmount);
        }
        /// <summary>
        /// Returns the base result cast to PriceSheet; the hard cast throws if the base returns any
        /// other type.
        /// </summary>
        public override object updateData()
        {
            var priceSheet = (PriceSheet)base.updateData();
            return priceSheet;
        }

        /// <summary>
        /// 表格字段变化时
        /// </summary>
        protected override void gridColumnChanged()
        {
            // Runs after the base rebuild of columns, because the menus and popup handlers set
            // below attach to the new column objects.
            base.gridColumnChanged();
            if (dgv.Columns.Contains("warehouseName"))
            {
                // A new menu with no items is attached to the warehouse column;
                // CmsMenusWarehouse_Opening fills it each time it opens.
                ContextMenuStrip mnus = new ContextMenuStrip();
                ((DataGridViewSelectColumn)dgv.Columns["warehouseName"]).CellContextMenuStrip = mnus;
                mnus.Opening += CmsMenusWarehouse_Opening;
            }

            //左边折扣包含右键
            if (dgv.Columns.Contains("discount"))
            {
                // The discount column is set up with a column-level ContextMenuStrip, and only if
                // it really is a text box column; a column of another type gets no menu.
                ContextMenuStrip cmsDiscount = new ContextMenuStrip();
                DataGridViewTextBoxColumn dgvDiscount = dgv.Columns["discount"] as DataGridViewTextBoxColumn;
                if (dgvDiscount != null)
                {
                    dgvDiscount.ContextMenuStrip = cmsDiscount;
                    cmsDiscount.Opening += CmsMenusDiscount_Opening;
                }
            }
            

            
            // The unitPrice, taxPrice and discountPrice columns get the same setup: an editable
            // popup list 220 wide and the shared row menu. The handler is removed before it is
            // added, so calling gridColumnChanged again does not stack duplicate handlers that
            // would fetch prices twice.
            if (dgv.Columns.Contains("unitPrice"))
            {
                DataGridViewSelectColumn col = dgv.Columns["unitPrice"] as DataGridViewSelectColumn;
                if (col!=null)
                {
                    col.ListWidth = 220;
                    col.CellPopupEvent -= colUnitPrice_CellPopupEvent;
                    col.CellPopupEvent += colUnitPrice_CellPopupEvent;
                    col.CanEdit = true;
                    col.CellContextMenuStrip = getRowContextMenu();
                }
            }
            if (dgv.Columns.Contains("taxPrice"))
            {
                DataGridViewSelectColumn col = dgv.Columns["taxPrice"] as DataGridViewSelectColumn;
                if (col != null)
                {
                    col.ListWidth = 220;
                    col.CellPopupEvent -= colUnitPrice_CellPopupEvent;
                    col.CellPopupEvent += colUnitPrice_CellPopupEvent;
                    col.CanEdit = true;
                    col.CellContextMenuStrip = getRowContextMenu();
                }
            }
            if (dgv.Columns.Contains("discountPrice"))
            {
                DataGridViewSelectColumn col = dgv.Columns["discountPrice"] as DataGridViewSelectColumn;
                if (col != null)
                {
                    col.ListWidth = 220;
                    col.CellPopupEvent -= colUnitPrice_CellPopupEvent;
                    col.CellPopupEvent += colUnitPrice_CellPopupEvent;
                    col.CanEdit = true;
                    col.CellContextMenuStrip = getRowContextMenu();
                }
            }
            
        }

        /// <summary>
        /// Must be called before any price popup opens, since the popup uses the service's page
        /// component to choose the price type.
        /// </summary>
        public void setService(EditServiceBase service)
        {
            this.service = service;
        }
        /// <summary>
        /// 查找商品的统计价格
        /// </summary>
        /// <returns></returns>
        private List<JObject> getGoodsPriceRelate(GoodsRelatePriceCond param)
        {
            // Posts the condition to Api.goodsRelatePrice and returns the response's data list as
            // it stands; this method does no error handling.
            var result = HttpUtils.Url(Api.goodsRelatePrice).post<List<JObject>>(param);
            return result.data;
        }

        /// <summary>
        /// 填充单价参照
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void colUnitPrice_CellPopupEvent(object sender, DataGridViewCellPopupListActionEventArgs e)
        {
            // Only rows whose Tag holds a PriceSheetDetail get a price list; for any other row the
            // popup arguments are left unchanged.
            var row = dgv.Rows[e.RowIndex].Tag as PriceSheetDetail;
            if(row!=null)
            {
                // The query combines the row's goods and unit with the header's customer and
                // invoice type, so the prices offered depend on the customer chosen in the header.
                PriceSheet model = entityMain as PriceSheet;
                GoodsRelatePriceCond param = new GoodsRelatePriceCond();
                param.goodsId = row.goodsId;
                param.goodsUnitId = row.goodsUnitId;
                param.customerId = model.customerId;
                param.invoiceType = model.invoiceTypeId;
                
                // These components request type 1 (sales prices). Every other component sends type 2.
                if(service.getComponent()==PageComponentEnum.销售价单列表 ||
                    service.getComponent()== PageComponentEnum.報價單__销售出库||
                    service.getComponent()== PageComponentEnum.報價單__銷貨退回||
                    service.getComponent()==PageComponentEnum.報價單__銷貨退回__贈品 )
                {
                    param.type = 1;
                }
                else
                {
                    param.type = 2;//入库标识
                }
                // The list is shown by its "title" field, and ApplyFields names the four price
                // fields the popup is given for the chosen entry.
                List<JObject> data = getGoodsPriceRelate(param);
                e.Data = data;
                e.DispField = "title";
                e.ApplyFields = "unitPrice,discount,tax,taxPrice";
                e.Cancel = false;             
            }           
        }
        /// <summary>
        /// Creates one menu on first use and then returns that same instance, so all three price
        /// columns share one menu; nothing here adds items to it.
        /// </summary>
        protected ContextMenuStrip getRowContextMenu()
        {
            if (rowContextMenu == null)
            {
                rowContextMenu = new ContextMenuStrip();                
            }

            return rowContextMenu;
        }
        /// <summary>
        /// Rebuilds the discount menu each time it opens. If there is no current row, or its Tag is
        /// missing or not a TransDetail, the menu is left as it was.
        /// </summary>
        private void CmsMenusDiscount_Opening(object sender, CancelEventArgs e)
        {
            if (dgv.CurrentRow == null)
            {
                return;
            }
            if (dgv.CurrentRow.Tag == null)
            {
                return;
            }
            TransDetail row = dgv.CurrentRow.Tag as TransDetail;
            if (row != null)
            {
                ContextMenuStrip mnus = sender as ContextMenuStrip;
                // Cleared first so that repeated openings do not pile up duplicate fill items; the
                // item's Tag carries the row whose discount will be copied.
                mnus.Items.Clear();
                ToolStripMenuItem mnu = new ToolStripMenuItem();
                mnu.Text = "批量填充";
                mnu.Click += mnuFillItem_Click;
                mnu.Tag = row;
                mnus.Items.Add(mnu);
            }
        }
        /// <summary>
        /// Copies the tagged row's discount into the current row and every row below it that holds
        /// a TransDetail; rows above are not touched. Example: with the current row at index 2 of
        /// 5, rows 2, 3 and 4 are filled. Only discount is assigned; the derived price fields are
        /// not recalculated here.
        /// </summary>
        private void mnuFillItem_Click(object sender, EventArgs e)
        {
            TransDetail row = (sender as ToolStripMenuItem).Tag as TransDetail;
            for (int i=dgv.CurrentRow.Index;i< dgv.Rows.Count;i++)
            {
                TransDetail item = dgv.Rows[i].Tag as TransDetail;
                if (item == null)
                {
                    continue;
                }
                // Rows still in the Add state keep it, so they are saved as inserts; every other
                // row, including one with a null state, is flagged Modify so the change is saved.
                item.discount = row.discount;
                // Newly added rows keep Add rather than being turned into Modify. All other rows
                // are flagged Modify.
                if (item._state!=null)
                {
                    if (item._state == RowState.Add)
                    {
                        continue;
                    }
                }
                item._state = RowState.Modify;
            }
            // Refreshes the grid from the entities so the copied values show.
            dgvHelper.loadData();
        }

        /// <summary>
        /// 仓库列右键菜单打开时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmsMenusWarehouse_Opening(object sender, CancelEventArgs e)
        {
            if (dgv.CurrentRow == null)
            {
                return;
            }
            if (dgv.CurrentRow.Tag == null)
            {
                return;
            }
            TransDetail row = dgv.CurrentRow.Tag as TransDetail;
            if (row != null)
            {
                ContextMenuStrip mnus = sender as ContextMenuStrip;
                mnus.Items.Clear();
                ToolStripMenuItem mnu = new ToolStripMenuItem();
                mnu.Text = "批量填充";
                mnu.Click += MnuSetWarehouseItem_Click;
                mnu.Tag = row;
                mnus.Items.Add(mnu);
            }

        }
        /// <summary>
        /// Copies both warehouseId and warehouseName from the tagged row to the current row and
        /// every row below it, using the same state rule as the discount fill, then reloads the
        /// grid.
        /// </summary>
        private void MnuSetWarehouseItem_Click(object sender, EventArgs e)
        {
            TransDetail row = (sender as ToolStripMenuItem).Tag as TransDetail;
            for (int i = dgv.CurrentRow.Index; i < dgv.Rows.Count; i++)
            {
                TransDetail item = dgv.Rows[i].Tag as TransDetail;
                if (item == null)
                {
                    continue;
                }
                item.warehouseId = row.warehouseId;
                item.warehouseName = row.warehouseName;
                if (item._state != null)
                {
                    if (item._state == RowState.Add)
                    {
                        continue;
                    }
                }
                item._state = RowState.Modify;
            }
            dgvHelper.loadData();
        }

        /// <summary>
        /// 表格单元格值改变
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="row"></param>
        /// <param name="FieldName"></param>
        protected override void gridValueChanged(DataGridView grid, PriceSheetDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);

            // Tax counts as enabled only when the "tax" column exists and is visible.
            bool isTax = grid.Columns.Contains("tax") && grid.Columns["tax"].Visible;
            //折扣表格可见
            bool isDiscount = grid.Columns.Contains("discount") && grid.Columns["discount"].Visible;

            // While tax is enabled, a qty or unit edit keeps taxPrice fixed and derives the rest
            // from it; otherwise it falls through to CalculateRowValue, which keeps unitPrice
            // fixed. The single & still evaluates both sides, and neither side has effects.
            if ((FieldName.Equals("qty") || FieldName.Equals("unit")) & isTax)
            {
                CalculateRowValueForTaxPrice(row);
            }
            /*单价、折扣、折扣价、税额、数量、单位*/
            else if (FieldName.Equals("qty") || FieldName.Equals("unitPrice") || FieldName.Equals("discount") ||
                FieldName.Equals("tax") || FieldName.Equals("unit"))
            {
                // Each branch below recalculates from the field the user just edited, treating
                // that field as the fixed input.
                CalculateRowValue(row);
            }
            else if (FieldName.Equals("discountPrice"))
            {
                CalculateRowValueForDiscountPrice(row);
            }
            else if (FieldName.Equals("taxPrice"))
            {
                CalculateRowValueForTaxPrice(row);
            }
            else if (FieldName.Equals("amount"))
            {
                CalculateRowValueForAmount(row);
            }
        }
        /// <summary>
        /// 计算行值
        /// </summary>
        protected void CalculateRowValue(PriceSheetDetail row)
        {
            decimal Disount = 1;
             //启用税率
            bool isTax = (dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible);

            //折扣表格可见
            bool isDiscount = (dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible);
            // A hidden discount column forces discount to 1 so that discountPrice equals
            // unitPrice; a hidden tax column forces tax to 0 so that taxPrice equals
            // discountPrice.
            if (!isDiscount)  //〖折扣〗表格不可见
            {
                row.discount = Disount;
            }

            if (!isTax)
            {
                row.tax = 0;
            }
            // A null discount or tax becomes 1 or 0, so the products below never depend on how a
            // null converts.
            if (row.discount == null)   //折扣
            {
                row.discount = Disount;
            }
            if (row.tax == null)    //税率
            {
                row.tax = 0;
            }
            row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount); //修改discountPrice
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);   //修改amountNtax
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);  //修改taxPrice
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);    //修改amount
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);    //修改taxAmount
        }
        /// <summary>
        /// Same chain as the one-argument overload, but whether tax is kept comes from the hasTax
        /// argument and not from the tax column's visibility; discount still follows the column.
        /// DetailDataChanged uses this form.
        /// </summary>
        protected void CalculateRowValue(PriceSheetDetail row, bool hasTax)
        {
            decimal Disount = 1;
            //折扣表格可见
            bool isDiscount = (dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible);
            if (!isDiscount)  //〖折扣〗表格不可见
            {
                row.discount = Disount;
            }
            if (!hasTax)
            {
                row.tax = 0;
            }
            if (row.discount == null)   //折扣
            {
                row.discount = Disount;
            }
            if (row.tax == null)    //税率
            {
                row.tax = 0;
            }
            row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount); //修改discountPrice
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);   //修改amountNtax
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);  //修改taxPrice
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);    //修改amount
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);    //修改taxAmount
        }
        /// <summary>
        /// 计算行值 编辑折扣价格时
        /// </summary>
        /// <param name="row"></param>
        protected void CalculateRowValueForDiscountPrice(PriceSheetDetail row)
        {
            bool isTax = (dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible);
            if (!isTax)
            {
                row.tax = 0;
            }
            if (CommonUtils.cDecimal(row.unitPrice) != 0)   //除数不能为0
            {
                row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);   //修改discount
            }
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);       //修改amountNtax
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);  //修改taxPrice
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);    //修改amount
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);    //修改taxAmount
        }
        /// <summary>
        /// 计算行值 编辑含税单价时
        /// </summary>
        /// <param name="row"></param>
        protected void CalculateRowValueForTaxPrice(PriceSheetDetail row)
        {
            decimal Disount = 1;
            bool isDiscount = (dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible);
            if (!isDiscount)  //〖折扣〗表格不可见
            {
                row.discount = Disount;
            }
            row.amount = CommonUtils.cDecimal(row.taxPrice) * CommonUtils.cDecimal(row.qty);    //修改amount
            row.amountNtax = CommonUtils.cDecimal(row.amount) / (1 + CommonUtils.cDecimal(row.tax));    //修改amountNtax
            if (isDiscount)   //〖折扣〗表格可见
            {
                // With qty 0, discountPrice is left as it was, and discount is then computed from
                // that old value.
                if (CommonUtils.cDecimal(row.qty) != 0)   //除数不能为0
                {
                    row.discountPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);   //修改discountPrice
                }
                if (CommonUtils.cDecimal(row.unitPrice) == 0)   //除数不能为0
                {
                    row.discount = Disount;
                }
                else
                {
                    row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);   //修改discount                    
                }
            }
            else
            {
                // With the discount column hidden, unitPrice itself is derived from the net
                // amount, and discountPrice is set equal to it at discount 1; with qty 0,
                // unitPrice keeps its old value.
                if (CommonUtils.cDecimal(row.qty) != 0)
                {
                    row.unitPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);   //修改unitPrice
                }
                row.discount = Disount;
                row.discountPrice = row.unitPrice;
            }
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);    //修改taxAmount
        }
        /// <summary>
        /// 计算行值 编辑含税小计时
        /// </summary>
        /// <param name="row"></param>
        protected void CalculateRowValueForAmount(PriceSheetDetail row)
        {
            decimal Disount = 1;
            //启用税率
            bool isTax = (dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible);
            //折扣表格可见
            bool isDiscount = (dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible);
            if (!isDiscount)  //〖折扣〗表格不可见
            {
                row.discount = Disount;
            }
            if (!isTax)
            {
                row.tax = 0;
            }
            decimal amount;
            // With qty 0 the method returns after applying only the hidden-column defaults; no
            // price field changes.
            if (CommonUtils.cDecimal(row.qty) == 0)   //除数不能为0
            {
                return;
            }
            amount = CommonUtils.cDecimal(row.amount);  //临时存储未保存前的小计
            if (!isTax)
            {
                row.tax = 0;
            }
            // Example with the discount column shown: amount 210, qty 2 and tax 0.05 give
            // discountPrice 100, and the discount-price path then fills in discount, taxPrice,
            // amountNtax and taxAmount.
            if (isDiscount)   //〖折扣〗表格可见
            {
                // With the discount column shown, the subtotal per unit, net of tax, goes into discountPrice.
                // The discount-price path then derives discount, taxPrice and the amounts from it.
                row.discountPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty) / (1 + CommonUtils.cDecimal(row.tax));   //修改discountPrice
                CalculateRowValueForDiscountPrice(row);     //进入行计算，修改其他对应字段
                row.amount = amount;    //将小计还原
                if (row.tax == null || row.tax == 0)   //无税率
                {
                    row.amountNtax = row.amountNtax;   //修改amountNtax（不含税小计）
                }
            }
            else if (row.tax > 0)
            {
                row.taxPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);    //修改taxPrice
                CalculateRowValueForTaxPrice(row);  //进入行计算，修改其他对应字段
                row.amount = amount;    //将小计还原
            }
            else
            {
                row.unitPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);   //修改unitPrice
                CalculateRowValue(row);
                row.amount = amount;
                row.amountNtax = amount;
            }          
            // taxAmount is recomputed last from whatever amountNtax the chosen branch left behind.
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);   //修改taxAmount
        }
        /// <summary>
        /// 字段值改变
        /// </summary>
        /// <param name="control">布局控件</param>
        /// <param name="e"></param>
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            if (control.FieldName.Equals("customerId"))
            {
                ListPopupEventArgs eventArgs = e as ListPopupEventArgs;
                if (eventArgs != null &&
                    eventArgs.SelectedRow != null)
                {
                    // 客户变化时
                    List<ControlItem> items = getControlItems();
                    ControlItem item = items.Find((v) => v.fieldName.Equals("contactMan"));
                    if (item != null)
                    {
                        item.getControl().setValue(eventArgs.SelectedRow["contactMan"],true);
                    }
                    item = items.Find((v) => v.fieldName.Equals("contactTel"));
                    if (item != null)
                    {
                        // The contact phone prefers "tel" and falls back to "mobile" when tel is
                        // null or converts to an empty string.
                        if (eventArgs.SelectedRow["tel"] != null && !string.IsNullOrEmpty(eventArgs.SelectedRow["tel"].ToString()))
                        {
                            item.getControl().setValue(eventArgs.SelectedRow["tel"], true);
                        }
                        else
                        {
                            item.getControl().setValue(eventArgs.SelectedRow["mobile"], true);
                        }
                    }
                    item = items.Find((v) => v.fieldName.Equals("contactAddress"));
                    if (item != null)
                    {
                        item.getControl().setValue(eventArgs.SelectedRow["address"], true);
                    }
                    item = items.Find((v) => v.fieldName.Equals("contactFax"));
                    if (item != null)
                    {
                        item.getControl().setValue(eventArgs.SelectedRow["fax"], true);
                    }
                    item = items.Find((v) => v.fieldName.Equals("deptId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eventArgs.SelectedRow["deptId"], true);
                    }
                    item = items.Find((v) => v.fieldName.Equals("employeeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eventArgs.SelectedRow["employeeId"], true);
                    }
                    item = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (item!=null)
                    {
                        item.getControl().setValue(eventArgs.SelectedRow["invoiceTypeId"], true);
                    }
                }


            }
        }
        /// <summary>
        /// Builds a new detail row from a field dictionary, with a fresh GUID as its id. qty
        /// defaults to 1 when the key is missing or null, and baseQty always mirrors qty.
        /// </summary>
        protected override PriceSheetDetail getAddDetail(Dictionary<string, object> dr)
        {
            decimal one = 1;
            PriceSheetDetail row = new PriceSheetDetail();
            row.transDetailId = Guid.NewGuid().ToString();
            row.goodsId = getValueString(nameof(row.goodsId), dr);
            row.goodsUnitId = getValueString(nameof(row.goodsUnitId), dr);
            row.goodsNum = getValueString(nameof(row.goodsNum), dr);
            row.barcode = getValueString(nameof(row.barcode), dr);
            row.goodsName = getValueString("goodsName", dr);
            row.spec = getValueString("spec", dr);
            row.unit = getValueString(nameof(row.unit), dr);
            if (!dr.ContainsKey(nameof(row.qty)) || dr[nameof(row.qty)] == null)
            {
                row.qty = one;
                row.baseQty = one;
            }
            else
            {
                row.qty = getValueNumber(nameof(row.qty), dr);
                row.baseQty = getValueNumber("qty", dr);   //辅助数量与数量一致
            }
            row.discount = getValueNumber(nameof(row.discount), dr);
            row.unitPrice = getValueNumber("unitPrice", dr);
            row.tax = getValueNumber(nameof(row.tax), dr);
            row.taxPrice = getValueNumber(nameof(row.taxPrice), dr);
            row.custGoodsNum = getValueString(nameof(row.custGoodsNum), dr);
            row.custGoodsName = getValueString(nameof(row.custGoodsName), dr);
            row.custGoodsSpec = getValueString(nameof(row.custGoodsSpec), dr);
            row.packNum = getValueNumber(nameof(row.packNum), dr);

            // A positive tax makes the given taxPrice the fixed input. Example: taxPrice 105, qty
            // 1, tax 0.05 give amountNtax 100. Otherwise unitPrice drives the forward calculation
            // and taxPrice is overwritten.
            if (row.tax > 0)    //有税率
            {
                CalculateRowValueForTaxPrice(row);
            }
            else   //无税率
            {
                CalculateRowValue(row);
            }
            return row;
        }
    }
}
