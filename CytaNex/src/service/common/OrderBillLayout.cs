/*
 * Provides the order-bill editing layout: it binds a header panel, a footer panel and a grid of
 * OrderDetail rows, and keeps each row's price fields consistent. Editing one of quantity, unit
 * price, discount, discount price, tax price or amount recalculates the others. The row amounts
 * are then summed into the main record and its "amount" header field. When columns are built, it
 * attaches bulk-fill context menus to the discount and warehouse columns, and price-list popups to
 * the three price columns. Those popups post a query over HTTP and choose the price type from the
 * injected service's component, so setService must be called before any price popup opens.
 * Choosing a customer copies contact and terms fields from the picked record, and the customer
 * field is locked once live detail rows exist.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Utils;
using CytaNex.entity;
using CytaNex.entity.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    /// <summary>
    /// Inherits the panel and grid plumbing from BillLayout&lt;OrderDetail&gt; and overrides the
    /// hooks that load, total, recalculate, add and remove detail rows.
    /// </summary>
    public class OrderBillLayout : BillLayout<OrderDetail>
    {

        /// <summary>
        /// Set only through setService; the price popup handler reads its component to decide the
        /// price type, and it stays null until setService is called.
        /// </summary>
        protected ValteZo.Service.Base.EditServiceBase service;

        /// <summary>
        /// Created lazily by getRowContextMenu and shared by the unitPrice, taxPrice and
        /// discountPrice columns, so all three show the same menu instance.
        /// </summary>
        private ContextMenuStrip rowContextMenu;       //Grid的右键菜单  


        private ToolStripMenuItem mnuPricesItems;


        public OrderBillLayout(DataGridView dgv,
            Panel pelHeader,
            Panel pelFooter) : base(dgv, pelHeader, pelFooter)
        {
            // Enables row drag-and-drop and a grid total row on the helper before any data is
            // loaded.
            this.dgvHelper.AllowDropRow = true;
            this.dgvHelper.HasTotalRow = true;
        }


        /// <summary>
        /// Recomputes the bill total after the base handling. Rows marked Delete are excluded from
        /// both the recalculation and the sum.
        /// </summary>
        public override void DetailDataChanged(bool calcuteRow)
        {
            base.DetailDataChanged(calcuteRow);
            List<OrderDetail> rows = this.entityMain.details.list.FindAll(v => v._state != RowState.Delete);
            // Counts live rows with a positive tax. When any exist, rows are recalculated with
            // hasTax true, so a zero-tax row next to a taxed one is not forced onto the no-tax
            // path.
            int taxItems = rows.FindAll(v => v.tax > 0).Count;
            decimal amount = 0.00m;
            foreach (OrderDetail model in rows)
            {
                // Per-row recalculation runs only when the caller asks for it; otherwise the
                // stored row amounts are summed as they stand.
                if (calcuteRow)
                {
                    this.CalculateRowValue(model, taxItems > 0);
                }
                // A null row amount counts as 0. Each amount passes through DataFormat.getAmount
                // before being added, so the total is built from formatted per-row amounts rather
                // than raw ones.
                decimal TempAmount = CommonUtils.cDecimal(DataFormat.getAmount(model.amount.HasValue ? model.amount.Value : 0.00M));
                amount = amount + TempAmount;

            }
            ((OrderMain)(object)this.entityMain).amount = amount;
            // The same total is written to the entity and pushed into the header control, so the
            // screen and the data stay in step.
            this.setBillMainValue("amount", amount);
            // 如果有数据记录，
            this.setBillMainEnable("customerId", rows.Count == 0);
        }

        /// <summary>
        /// After the base load, the customer field stays editable if there are no live rows, or if
        /// the loaded main record has no customer yet. A bill that has details but no customer can
        /// therefore still have one chosen.
        /// </summary>
        public override void loadData(object row)
        {
            base.loadData(row);
            OrderMain main = (OrderMain)row;
            List<OrderDetail> rows = this.entityMain.details.list.FindAll(v => v._state != RowState.Delete);

            this.setBillMainEnable("customerId", rows.Count == 0 || string.IsNullOrEmpty(main.customerId));

        }

        public override object updateData()
        {
            // The cast throws if the base returns anything other than an OrderMain, so callers
            // always receive an order main object.
            return (OrderMain)base.updateData();
        }

        /// <summary>
        /// Runs after the base rebuilds the grid columns and attaches extra behaviour only to the
        /// named columns that exist.
        /// </summary>
        protected override void gridColumnChanged()
        {
            base.gridColumnChanged();

            if (this.dgv.Columns.Contains("warehouseName"))
            {
                // A fresh menu is created on each call. It starts empty and is filled by its
                // Opening handler each time it opens.
                ContextMenuStrip cmsMenus = new ContextMenuStrip();
                (this.dgv.Columns["warehouseName"] as DataGridViewSelectColumn).CellContextMenuStrip = cmsMenus;
                cmsMenus.Opening += new CancelEventHandler(this.CmsMenusWarehouse_Opening);
            }
            if (this.dgv.Columns.Contains("discount"))
            {
                ContextMenuStrip cmsMenus = new ContextMenuStrip();
                // The discount menu is attached only when the column is a plain text box column;
                // any other column type is left without a menu.
                DataGridViewTextBoxColumn discountCol = this.dgv.Columns["discount"] as DataGridViewTextBoxColumn;

                if (discountCol != null)
                {
                    discountCol.ContextMenuStrip = cmsMenus;
                    cmsMenus.Opening += new CancelEventHandler(this.CmsMenusDiscount_Opening);
                }

            }

            if (this.dgv.Columns.Contains("unitPrice"))
            {
                // The as-cast skips the setup when unitPrice is not a select column.
                DataGridViewSelectColumn col = this.dgv.Columns["unitPrice"] as DataGridViewSelectColumn;
                if (col != null)
                {
                    //设置价目表列宽  
                    col.ListWidth = 220;
                    // Removing the handler before adding it keeps repeated gridColumnChanged calls
                    // from stacking duplicate popup handlers on the same column.
                    col.CellPopupEvent -= new CellPopupList(this.colUnitPrice_CellPopupEvent);
                    col.CellPopupEvent += new CellPopupList(this.colUnitPrice_CellPopupEvent);
                    // CanEdit lets the user type a price directly as well as pick one from the
                    // popup list.
                    col.CanEdit = true;
                    col.CellContextMenuStrip = this.getRowContextMenu();
                }
            }
            if (this.dgv.Columns.Contains("taxPrice"))
            {
                // taxPrice gets the same popup handler, list width and shared menu as unitPrice,
                // so the price list can be opened from any of the three price columns.
                DataGridViewSelectColumn col = this.dgv.Columns["taxPrice"] as DataGridViewSelectColumn;
                if (col != null)
                {
                    //设置价目表列宽  
                    col.ListWidth = 220;
                    col.CellPopupEvent -= new CellPopupList(this.colUnitPrice_CellPopupEvent);
                    col.CellPopupEvent += new CellPopupList(this.colUnitPrice_CellPopupEvent);
                    col.CanEdit = true;
                    col.CellContextMenuStrip = this.getRowContextMenu();
                }
            }
            if (this.dgv.Columns.Contains("discountPrice"))
            {
                // The third price column is wired identically; all three feed the same fields
                // back, whichever column opened the list.
                DataGridViewSelectColumn col = this.dgv.Columns["discountPrice"] as DataGridViewSelectColumn;
                if (col != null)
                {
                    //设置价目表列宽  
                    col.ListWidth = 220;
                    col.CellPopupEvent -= new CellPopupList(this.colUnitPrice_CellPopupEvent);
                    col.CellPopupEvent += new CellPopupList(this.colUnitPrice_CellPopupEvent);
                    col.CanEdit = true;
                    col.CellContextMenuStrip = this.getRowContextMenu();
                }
            }
        }

        /// <summary>
        /// Must be called before a price popup opens, because colUnitPrice_CellPopupEvent
        /// dereferences the service without a null check.
        /// </summary>
        public void setService(ValteZo.Service.Base.EditServiceBase service)
        {
            this.service = service;
        }

        /// <summary>
        /// Posts the condition to the goods related price API and returns the data part of the
        /// response as a list of JSON objects.
        /// </summary>
        private List<JObject> getGoodsPriceRelate(GoodsRelatePriceCond param)
        {
            return HttpUtils.Url(ValteZo.Http.Api.goodsRelatePrice).post<List<JObject>>(param).data;
        }

        /// <summary>
        /// Fills a price popup for one grid row. If the row's Tag is not an OrderDetail, the event
        /// arguments are left untouched.
        /// </summary>
        private void colUnitPrice_CellPopupEvent(object sender, DataGridViewCellPopupListActionEventArgs e)
        {

            OrderDetail detail = this.dgv.Rows[e.RowIndex].Tag as OrderDetail;
            if (detail != null)
            {
                // Customer and invoice type come from the main record returned by updateMain,
                // while goods and unit come from the row.
                OrderMain main = this.updateMain() as OrderMain;

                GoodsRelatePriceCond cond = new GoodsRelatePriceCond
                {
                    goodsId = detail.goodsId,
                    goodsUnitId = detail.goodsUnitId,
                    customerId = main.customerId,
                    invoiceType = main.invoiceTypeId,
                };
                // 销售业务
                if (this.service.getComponent() == PageComponentEnum.SALES_ORDER || this.service.getComponent() == PageComponentEnum.SUBCONTRACTOUTSTOCK || this.service.getComponent() == PageComponentEnum.OUTSTOCK || this.service.getComponent() == PageComponentEnum.PURCHASETICKET)
                {
                    // Type 1 (sales prices) is used for the sales order, subcontract out-stock,
                    // out-stock and purchase ticket components, and type 2 for every other component.
                    cond.type = 1;
                }
                else
                {
                    cond.type = 2;
                }


                // 获取客户物料关联价目表格式
                List<JObject> list = this.getGoodsPriceRelate(cond);
                // The fetched list becomes the popup's content, with each entry displayed by its
                // "title" field.
                e.Data = list;
                e.DispField = "title";
                // Names unitPrice, discount, tax and taxPrice as the fields to apply from the
                // chosen entry, and clears Cancel so the popup is allowed to show.
                e.ApplyFields = "unitPrice,discount,tax,taxPrice";
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Builds the shared menu on the first call and returns the same instance on every later
        /// call.
        /// </summary>
        protected ContextMenuStrip getRowContextMenu()
        {
            if (this.rowContextMenu == null)
            {
                this.rowContextMenu = new ContextMenuStrip();

            }
            return this.rowContextMenu;
        }


        /// <summary>
        /// Rebuilds the discount menu each time it opens. Nothing is added when there is no current
        /// row, or when its Tag is missing or not a TransDetail.
        /// </summary>
        private void CmsMenusDiscount_Opening(object sender, CancelEventArgs e)
        {
            if (this.dgv.CurrentRow == null)
            {
                return;
            }
            if (this.dgv.CurrentRow.Tag == null)
            {
                return;
            }
            TransDetail modelItem = this.dgv.CurrentRow.Tag as TransDetail;

            if (modelItem != null)
            {
                // The menu is cleared first so items do not pile up across openings. The single
                // item carries the current row in its Tag, which the click handler uses as the
                // source.
                ContextMenuStrip cms = sender as ContextMenuStrip;
                cms.Items.Clear();
                ToolStripMenuItem mnuItem = new ToolStripMenuItem();
                mnuItem.Text = "批量填充";
                mnuItem.Click += this.mnuFillItem_Click;
                mnuItem.Tag = modelItem;
                cms.Items.Add(mnuItem);
            }

        }

        private void mnuFillItem_Click(object sender, EventArgs e)
        {
            TransDetail modelItem = (sender as ToolStripMenuItem).Tag as TransDetail;
            // The start index is read at click time, from whichever row is current then.
            int rowIndex = this.dgv.CurrentRow.Index;

            // Fills from the current row down to the last row only, and the source row itself is
            // included. Rows still in the Add state keep it so they are still inserted as new, and
            // all other rows are marked Modify.
            for (int index = rowIndex; index < this.dgv.Rows.Count; index++)
            {
                TransDetail row = this.dgv.Rows[index].Tag as TransDetail;
                if (row != null)
                {
                    // For example, opening the menu on row 2 with discount 0.9 in a five-row grid
                    // sets rows 2 to 4 to 0.9. Rows above it are left unchanged.
                    row.discount = modelItem.discount;
                    if (row._state.HasValue)
                    {
                        if (row._state == RowState.Add)
                        {
                            continue;
                        }
                    }
                    row._state = RowState.Modify;
                }


            }
            // The helper is reloaded so the grid redisplays the changed values.
            this.dgvHelper.loadData();
        }

        /// <summary>
        /// Same pattern as the discount menu, but its item fills the warehouse down the grid.
        /// </summary>
        private void CmsMenusWarehouse_Opening(object sender, CancelEventArgs e)
        {
            if (this.dgv.CurrentRow == null)
            {
                return;
            }
            if (this.dgv.CurrentRow.Tag == null)
            {
                return;
            }
            TransDetail modelItem = this.dgv.CurrentRow.Tag as TransDetail;

            if (modelItem != null)
            {
                ContextMenuStrip cms = sender as ContextMenuStrip;
                cms.Items.Clear();
                ToolStripMenuItem mnuItem = new ToolStripMenuItem();
                mnuItem.Text = "批量填充";
                mnuItem.Click += this.MnuSetWarehouseItem_Click;
                mnuItem.Tag = modelItem;
                cms.Items.Add(mnuItem);
            }
        }

        /// <summary>
        /// Copies both the warehouse id and the warehouse name from the source row, from the
        /// current row to the end, with the same Add/Modify state handling as the discount fill.
        /// </summary>
        private void MnuSetWarehouseItem_Click(object sender, EventArgs e)
        {
            TransDetail modelItem = (sender as ToolStripMenuItem).Tag as TransDetail;
            int rowIndex = this.dgv.CurrentRow.Index;

            for (int index = rowIndex; index < this.dgv.Rows.Count; index++)
            {
                TransDetail row = this.dgv.Rows[index].Tag as TransDetail;
                if (row != null)
                {
                    // The id and name are set together so the displayed name always matches the
                    // stored id.
                    row.warehouseId = modelItem.warehouseId;
                    row.warehouseName = modelItem.warehouseName;
                    if (row._state.HasValue)
                    {
                        if (row._state == RowState.Add)
                        {
                            continue;
                        }
                    }
                    row._state = RowState.Modify;
                }
            }
            // The helper is reloaded to redraw the grid after the bulk change.
            this.dgvHelper.loadData();
        }

        /// <summary>
        /// 单元格数据发生改变时处理相应的事件，主要是Grid内部数据发生变化
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="row"></param>
        /// <param name="FieldName"></param>
        protected override void gridValueChanged(DataGridView grid, OrderDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
            // A tax column that is absent or hidden counts as no tax.
            Boolean hasTax = grid.Columns.Contains("tax") && grid.Columns["tax"].Visible;
            Boolean showDiscount = grid.Columns.Contains("discount") && grid.Columns["discount"].Visible;

            // When the tax column is visible, a quantity change keeps the tax price fixed and
            // rederives everything else from it. Without a visible tax column, quantity takes the
            // unit-price path.
            if (FieldName.Equals("qty") && hasTax)
            {
                this.CalculateRowValueForTaxPrice(row);
            }
            else if (FieldName.Equals("qty") || FieldName.Equals("unitPrice") || FieldName.Equals("discount") || FieldName.Equals("tax"))
            {
                this.CalculateRowValue(row);
            }
            else if (FieldName.Equals("discountPrice"))
            {
                this.CalculateRowValueForDiscountPrice(row);
            }
            else if (FieldName.Equals("taxPrice"))
            {
                this.CalculateRowValueForTaxPrice(row);
            }
            else if (FieldName.Equals("amount"))
            {
                this.CalculateRowValueForAmount(row);
            }
        }

        /// <summary>
        /// 根据数量，单价，折扣重新计算表格的相应值，数量*单据，
        /// </summary>
        /// <param name="row"></param>
        protected void CalculateRowValue(OrderDetail row, Boolean hasTax)
        {
            int defDiscount = 1; //默认折扣1
            // A positive tax sends the row to the tax-price path, which keeps the entered tax
            // price, so the hasTax argument only affects rows whose tax is zero, null or negative.
            if (CommonUtils.cDecimal(row.tax) > 0 )
            {
                CalculateRowValueForTaxPrice(row);
                return;
            }
            // A discount column that is absent or hidden resets the discount to 1, so a value the
            // user cannot see never alters the price.
            if (!(this.dgv.Columns.Contains("discount") ? this.dgv.Columns["discount"].Visible : false))
            {
                row.discount = defDiscount;
            }
            if (!hasTax)
            {
                row.tax = 0;
            }
            if (!row.discount.HasValue)
            {
                row.discount = defDiscount;
            }
            if (!row.tax.HasValue)
            {
                row.tax = 0;
            }
            // Forward chain, with tax as a fraction. For example, unitPrice 50, discount 0.8, qty
            // 3 and tax 0 give discountPrice 40, amountNtax 120, taxPrice 40, amount 120 and
            // taxAmount 0.
            row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount);
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        /// <summary>
        /// 根据数量，单价，折扣重新计算表格的相应值，数量*单据，
        /// </summary>
        /// <param name="row"></param>
        protected void CalculateRowValue(OrderDetail row)
        {
            int defDiscount = 1; //默认折扣1

            // Unlike the overload above, tax is zeroed whenever the tax column is absent or
            // hidden, even if the row already holds a positive tax.
            Boolean hasTax = this.dgv.Columns.Contains("tax") ? this.dgv.Columns["tax"].Visible : false;

            if (!(this.dgv.Columns.Contains("discount") ? this.dgv.Columns["discount"].Visible : false))
            {
                row.discount = defDiscount;
            }
            if (!hasTax)
            {
                row.tax = 0;
            }
            if (!row.discount.HasValue)
            {
                row.discount = defDiscount;
            }
            if (!row.tax.HasValue)
            {
                row.tax = 0;
            }
            // For example, unitPrice 100, discount 0.9, tax 0.13 and qty 2 give discountPrice 90,
            // amountNtax 180, taxPrice 101.7, amount 203.4 and taxAmount 23.4.
            row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount);
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        /// <summary>
        /// 根据折扣金额，数量  计算单价，折扣， 数量*单据，
        /// </summary>
        /// <param name="row"></param>
        protected void CalculateRowValueForDiscountPrice(OrderDetail row)
        {
            // Treats the discount price as the input: the discount is derived from it, and the tax
            // price, amounts and tax amount follow.
            if (!(this.dgv.Columns.Contains("tax") ? this.dgv.Columns["tax"].Visible : false))
            {
                row.tax = 0;
            }
            // A zero unit price would make the division fail, so the discount falls back to 1
            // instead. Otherwise, for example, unitPrice 100 and discountPrice 85 give discount
            // 0.85.
            if (CommonUtils.cDecimal(row.unitPrice) == 0)
            {
                row.discount = 1;
            }
            else
            {
                row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);
            }
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);

        }

        /// <summary>
        /// 根据含税单价和数量计算
        /// </summary>
        /// <param name="row"></param>

        protected void CalculateRowValueForTaxPrice(OrderDetail row)
        {
            // Treats the tax price as fixed. The amount is taxPrice times qty, and the net amount
            // is the amount with the tax backed out.
            int defDiscount = 1; //默认折扣1

            //兼容计算本币金额
            Boolean showDiscount = this.dgv.Columns.Contains("discount") ? this.dgv.Columns["discount"].Visible : false;

            if (!showDiscount)
            {
                row.discount = defDiscount;
            }

            row.amount = CommonUtils.cDecimal(row.taxPrice) * CommonUtils.cDecimal(row.qty);
            // For example, taxPrice 113, qty 2 and tax 0.13 give amount 226 and amountNtax 200.
            row.amountNtax = CommonUtils.cDecimal(row.amount) / (1 + CommonUtils.cDecimal(row.tax));
            if (showDiscount)
            {
                // A zero quantity would divide by zero, so the discount price, and in the else
                // branch the unit price, keep their previous values.
                if (CommonUtils.cDecimal(row.qty) != 0)
                {
                    row.discountPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);
                }
                if (CommonUtils.cDecimal(row.unitPrice) == 0)
                {
                    row.discount = defDiscount;
                }
                else
                {
                    // Continuing the example with the discount visible and unitPrice 125:
                    // discountPrice is 100 and discount is 0.8.
                    row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);
                }

            }
            else
            {
                // With the discount hidden, the net unit price itself is rederived. In the
                // example, unitPrice becomes 100 and the discount price is set equal to it.
                if (CommonUtils.cDecimal(row.qty) != 0)
                {
                    row.unitPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);
                }
                row.discount = defDiscount;
                row.discountPrice = row.unitPrice;

            }
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        /// <summary>
        /// 根据总金额和税率、数量 计算单价 ，折扣额，折扣额,税额
        /// </summary>
        /// <param name="row"></param>
        protected void CalculateRowValueForAmount(OrderDetail row)
        {

            // Treats the amount as the input and works backward to the prices, then restores the
            // entered amount at the end.
            int defDiscount = 1; //默认折扣1
            //兼容计算本币金额
            Boolean hasTax = this.dgv.Columns.Contains("tax") && this.dgv.Columns["tax"].Visible;
            Boolean showDiscount = this.dgv.Columns.Contains("discount") && this.dgv.Columns["discount"].Visible;
            if (!showDiscount)
            {
                row.discount = defDiscount;
            }
            if (!hasTax)
            {
                row.tax = 0;
            }
            // With zero quantity no price can be derived, so only the discount and tax resets
            // above are applied.
            if (CommonUtils.cDecimal(row.qty) == 0)
            {
                return;
            }

            // The entered amount is saved because the methods called below overwrite row.amount
            // with qty times price. Decimal division can make that product differ slightly from
            // what the user typed.
            decimal amount = CommonUtils.cDecimal(row.amount);

            if (!hasTax)
            {
                row.tax = 0;
            }


            if (showDiscount)
            {
              
                // Amount divided by qty, with the tax backed out, is taken as the discount price,
                // and the remaining fields are derived from it.
                row.discountPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty) / (1 + CommonUtils.cDecimal(row.tax));
                // Derives the discount, tax price and net amount from the computed discount price;
                // the amount is then put back to the entered figure.
                this.CalculateRowValueForDiscountPrice(row);
                row.amount = amount;
                // Without tax, the net amount is set to the entered amount as well, so the two
                // agree exactly.
                if (row.tax == null || row.tax == 0)
                {
                    //金额等于未税金额
                    row.amountNtax = amount;
                }
            }
            else
            {
              
                // A null tax compares as not greater than zero, so it takes the no-tax branch. For
                // example, amount 226, qty 2 and tax 0.13 give taxPrice 113 and then amountNtax
                // 200.
                if (row.tax > 0)
                {
                    row.taxPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);
                    this.CalculateRowValueForTaxPrice(row);
                    row.amount = amount;

                }
                else
                {
                    // For example, amount 100 and qty 3 give a unit price of 33.33… recurring.
                    // Recomputing qty times price would not return exactly 100, which is why the
                    // amount and net amount are restored just after.
                    row.unitPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);
                    this.CalculateRowValue(row);
                    row.amount = amount;
                    row.amountNtax = amount;
                }


            }
            // The tax amount is recomputed from the final net amount, so it reflects the restored
            // values.
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);

        }

        /// <summary>
        /// Bill主表的字段改变
        /// </summary>
        /// <param name="control"></param>
        /// <param name="e"></param>
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            // Reacts only to customerId changes made through a list popup that has a selected row;
            // any other change gets only the base handling.
            base.fieldValueChanged(control, e);
            if (control.FieldName.Equals("customerId"))
            {
                ListPopupEventArgs eArgs = e as ListPopupEventArgs;
                if (eArgs != null && eArgs.SelectedRow != null)
                {
                    List<ControlItem> itemList = this.getControlItems();

                    // Each target field is optional: fields not present on the layout are skipped,
                    // and the rest are filled from the same-named or mapped columns of the chosen
                    // customer record.
                    ControlItem item = itemList.Find(v => v.fieldName.Equals("contactMan"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["contactMan"], true);
                    }

                    item = itemList.Find(v => v.fieldName.Equals("contactTel"));
                    if (item != null)
                    {
                        // The phone number comes from tel when it is present and non-empty, and
                        // otherwise from mobile.
                        if (eArgs.SelectedRow["tel"] != null && !string.IsNullOrEmpty(eArgs.SelectedRow["tel"].ToString()))
                        {
                            item.getControl().setValue(eArgs.SelectedRow["tel"], true);
                        }
                        else
                        {
                            item.getControl().setValue(eArgs.SelectedRow["mobile"], true);
                        }
                    }

                    item = itemList.Find(v => v.fieldName.Equals("contactFax"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["fax"], true);
                    }

                    item = itemList.Find(v => v.fieldName.Equals("deptId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["deptId"], true);
                    }

                    item = itemList.Find(v => v.fieldName.Equals("employeeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["employeeId"], true);
                    }
                    item = itemList.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["invoiceTypeId"], true);
                    }

                    item = itemList.Find(v => v.fieldName.Equals("paymentExpiryId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["paymentExpiryId"], true);
                    }

                    item = itemList.Find(v => v.fieldName.Equals("deliveryTypeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["deliveryTypeId"], true);
                    }

                    // The address is copied only when the field's display label is "客户"; under any
                    // other label, contactAddress is left unchanged.
                    if (control.lblDispLabel.Text.Equals("客户"))
                    {
                        item = itemList.Find(v => v.fieldName.Equals("contactAddress"));
                        if (item != null)
                        {
                            item.getControl().setValue(eArgs.SelectedRow["address"], true);
                        }
                    }


                }
            }

        }

        /// <summary>
        /// Builds a new detail row from a dictionary of column values and gives it a new GUID as
        /// its id. The name-and-spec field joins the name and spec with a single space.
        /// </summary>
        protected override OrderDetail getAddDetail(Dictionary<string, object> dr)
        {
            int defDiscount = 1; //默认折扣1
            OrderDetail detail = new OrderDetail();
            detail.orderDetailId = Guid.NewGuid().ToString();
            detail.goodsId = this.getValueString("goodsId", dr);
            detail.goodsUnitId = this.getValueString("goodsUnitId", dr);
            detail.goodsNum = this.getValueString("goodsNum", dr);
            detail.barcode = this.getValueString("barcode", dr);
            detail.goodsName = this.getValueString("goodsName", dr);
            detail.costType = this.getValueInt("costType", dr);
            detail.spec = this.getValueString("spec", dr);
            detail.nameSpec = detail.goodsName + " " + detail.spec;
            detail.unit = this.getValueString("unit", dr);
     
            // A missing or null qty defaults to 1 (the default-discount constant is reused for
            // this). The base quantity always starts equal to the quantity.
            if (!dr.ContainsKey("qty") || dr["qty"] == null)
            {
                detail.qty = defDiscount;
                detail.baseQty = defDiscount; 
            }
            else
            {
                detail.qty = this.getValueNumber("qty", dr);
                detail.baseQty = this.getValueNumber("qty", dr);
            }

            detail.discount = this.getValueNumber("discount", dr);
            detail.unitPrice = this.getValueNumber("unitPrice", dr);
            detail.tax = this.getValueNumber("tax", dr);
            detail.taxPrice = this.getValueNumber("taxPrice", dr);
            // The warehouse is taken from the toWarehouseId and toWarehouseName keys, not
            // warehouseId and warehouseName.
            detail.warehouseId = this.getValueString("toWarehouseId", dr);
            detail.warehouseName = this.getValueString("toWarehouseName", dr);
            detail.custGoodsNum = this.getValueString("custGoodsNum", dr);
            detail.custGoodsName = this.getValueString("custGoodsName", dr);
            detail.custGoodsSpec = this.getValueString("custGoodsSpec", dr);
            detail.packNum = this.getValueNumber("packNum", dr);

            // A positive incoming tax keeps the supplied tax price and derives the rest from it;
            // otherwise the row is computed forward from its unit price.
            if (detail.tax > 0 )
            {
                CalculateRowValueForTaxPrice(detail);
            }
            else
            {
                CalculateRowValue(detail);
            }
            return detail;
        }

        /// <summary>
        /// Blocks deletion of the current row when its fulfilled quantity is nonzero and shows an
        /// alert naming the goods; otherwise the base removal runs.
        /// </summary>
        public override void removeSelectRow()
        {
            OrderDetail row = null;
            if (this.dgv.CurrentRow != null && this.dgv.CurrentRow.Tag != null)
            {
                row = this.dgv.CurrentRow.Tag as OrderDetail;
                // 如果有下推单据，物料不允许删除
                if (CommonUtils.cDecimal(row.fulfillQty)  != 0){
                    CommonUtils.alertMessage("此商品[" + row.goodsNum + " " + row.nameSpec + "]已下推业务单据，不允许删除！");
                    return;
                }
                
            }
            // When there is no current row, or its Tag is null, the check is skipped and the base
            // removal is called directly.
            base.removeSelectRow();
        }


    }
}
