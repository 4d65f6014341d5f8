/*
 * Extends the generic bill layout for TransDetail rows: it recalculates each row's price,
 * discount, tax and amount fields when a grid cell changes, and sums the live rows into the header
 * amount. Which calculation runs depends on the field that was edited and on whether the tax and
 * discount columns are visible; a hidden column forces discount to 1 or tax to 0. Header edits go
 * through fieldValueChanged, where picking a customer fills the contact fields and a cash payment
 * term copies the bill amount into the settlement fields through updateAmount. Column menus fill a
 * warehouse or a discount down the grid. Price columns call the goodsRelatePrice API, with a price
 * type chosen from the page component of the service passed to setService.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.entity;
using CytaNex.entity.Vo;
using CytaNex.service.system;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.common
{
    //订货单，销售订单，采购订单，销售单，采购单式样封装类
    public class TransBillLayout : BillLayout<TransDetail>
    {
        /// <summary>
        /// Set through setService. The price popup handler reads its page component to pick the
        /// price type, so it must be set before any price popup opens.
        /// </summary>
        protected EditServiceBase service;
        /// <summary>
        /// Created on first use by getRowContextMenu and then shared by the unitPrice, taxPrice and
        /// discountPrice columns, so all three get the same menu instance.
        /// </summary>
        private ContextMenuStrip rowContextMenu;
        private ToolStripMenuItem mnuPricesItems;

        public TransBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : base(dgv, pelHeader, pelFooter)
        {
            // Lets rows be dragged within the grid, and adds a total row that the helper keeps
            // below the detail rows.
            this.dgvHelper.AllowDropRow = true;
            this.dgvHelper.HasTotalRow = true;
        }

        /// <summary>
        /// Runs the base handling first, then rebuilds the header amount from the rows that are not
        /// marked Delete. When calcuteRow is true, each row is recalculated before it is added to
        /// the sum.
        /// </summary>
        public override void DetailDataChanged(bool calcuteRow)
        {
            base.DetailDataChanged(calcuteRow);
            //汇总主表金额
            List<TransDetail> details = entityMain.details.list.FindAll(v => (v._state != RowState.Delete));
            // If any live row has a positive tax, hasTax is true for every row. Rows with a
            // positive tax take the tax-price path anyway. Without any taxed row, each row's tax
            // is reset to 0, so a null or negative tax no longer enters the arithmetic.
            int taxCount = details.FindAll(v => v.tax > 0 && v.tax != null).Count;
            decimal amountSum = 0;
            foreach (TransDetail item in details)
            {
                //计算单行合计
                if (calcuteRow)
                {
                    // A row with a positive tax goes through CalculateRowValueForTaxPrice, where
                    // the tax-inclusive price stays fixed and the unit or discounted price is
                    // worked back from it. Other rows are recalculated forward from unitPrice and
                    // discount.
                    CalculateRowValue(item, taxCount > 0);
                }
                // A null amount counts as 0. Each row amount goes through DataFormat.getAmount and
                // is converted back to decimal before it is added, so the header total is built
                // from the per-row values as they come out of that call.
                decimal amount = CommonUtils.cDecimal(DataFormat.getAmount(item.amount ?? 0));
                amountSum = amountSum + amount;
            }
            ((TransMain)(object)entityMain).amount = amountSum;
            // The total is written both to the entity and to the header control bound to "amount".
            // updateAmount then reads that control when it mirrors the amount into the cash
            // settlement fields, so the control has to be updated before that call.
            setBillMainValue("amount", amountSum);
            updateAmount();
        }

        /// <summary>
        /// Delegates loading to the base layout; nothing else here changes the loaded rows.
        /// </summary>
        public override void loadData(object row)
        {
            base.loadData(row);
            List<TransDetail> details = entityMain.details.list.FindAll(v => (v._state != RowState.Delete));
        }

        public override object updateData()
        {
            // The base result is cast to TransMain, so this layout expects its main entity to be a
            // TransMain.
            TransMain data = (TransMain)base.updateData();
            return data;
        }

        /// <summary>
        /// Runs after the base has set up the grid columns. Each column is looked up by name and
        /// only configured when it exists and has the expected column type, so layouts that lack a
        /// column are left unchanged.
        /// </summary>
        protected override void gridColumnChanged()
        {
            base.gridColumnChanged();
            if (dgv.Columns.Contains("warehouseName"))
            {
                DataGridViewSelectColumn col = dgv.Columns["warehouseName"] as DataGridViewSelectColumn;
                // A new menu is created each time this runs. Its items are rebuilt in the Opening
                // handler from the current row, so the menu starts out empty.
                ContextMenuStrip cms = new ContextMenuStrip();
                col.CellContextMenuStrip = cms;
                cms.Opening += CmsMenusWarehouse_Opening;
            }
            if (dgv.Columns.Contains("discount"))
            {
                ContextMenuStrip cms = new ContextMenuStrip();
                DataGridViewTextBoxColumn col = dgv.Columns["discount"] as DataGridViewTextBoxColumn;
                if (col != null)
                {
                    col.ContextMenuStrip = cms;
                    cms.Opening += CmsMenusDiscount_Opening;
                }
            }
            if (dgv.Columns.Contains("unitPrice"))
            {
                DataGridViewSelectColumn col = dgv.Columns["unitPrice"] as DataGridViewSelectColumn;
                if (col != null)
                {
                    col.ListWidth = 220;
                    // The handler is removed before it is added, so running gridColumnChanged
                    // again still leaves exactly one subscription and the price lookup fires once
                    // per popup.
                    col.CellPopupEvent -= colUnitPrice_CellPopupEvent;
                    col.CellPopupEvent += colUnitPrice_CellPopupEvent;
                    // The cell can be typed into directly as well as filled from the popup list of
                    // related prices.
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
        /// Must be called before a price popup is opened, because colUnitPrice_CellPopupEvent reads
        /// service.getComponent().
        /// </summary>
        public void setService(EditServiceBase service)
        {
            this.service = service;
        }

        /// <summary>
        /// Posts the condition to the goodsRelatePrice endpoint and returns the data part of the
        /// response as a list of JSON objects, one per selectable price.
        /// </summary>
        private List<JObject> getGoodsPriceRelate(GoodsRelatePriceCond param)
        {
            return HttpUtils.Url(Api.goodsRelatePrice).post<List<JObject>>(param).data;
        }

        /// <summary>
        /// Shared by the unitPrice, taxPrice and discountPrice columns. It fills the popup list for
        /// the clicked row from that row's goods and unit and from the header's customer and
        /// invoice type. Grid rows without a TransDetail tag, such as the total row, leave the
        /// event unchanged.
        /// </summary>
        private void colUnitPrice_CellPopupEvent(object sender, DataGridViewCellPopupListActionEventArgs e)
        {
            TransDetail row = dgv.Rows[e.RowIndex].Tag as TransDetail;
            if (row != null)
            {
                TransMain mainRow = entityMain as TransMain;
                GoodsRelatePriceCond param = new GoodsRelatePriceCond();
                param.goodsId = row.goodsId;
                param.goodsUnitId = row.goodsUnitId;
                param.customerId = mainRow.customerId;
                param.invoiceType = mainRow.invoiceTypeId;
                //销售价,1为销售价
                if (service.getComponent() == PageComponentEnum.NOrder ||
                    service.getComponent() == PageComponentEnum.AR_SALES_OUT_STOCK_EDIT ||
                    service.getComponent() == PageComponentEnum.AR_SALES_BACK_EDIT ||
                    service.getComponent() == PageComponentEnum.NOrderR)
                {
                    // Only the four components listed above ask for type 1; every other component
                    // falls through to type 2.
                    param.type = 1;
                }
                //采购价,2为进价
                else
                {
                    param.type = 2;
                }
                // The request runs synchronously on the popup event, so the list is ready before
                // the popup is shown.
                List<JObject> res = getGoodsPriceRelate(param);
                e.Data = res;
                // Each entry is shown by its "title" property. unitPrice, discount, tax and
                // taxPrice are named as the fields to apply from the chosen entry. A change to any
                // of these then reaches gridValueChanged, which recalculates the row.
                e.DispField = "title";
                e.ApplyFields = "unitPrice,discount,tax,taxPrice";
                e.Cancel = false;
            }
        }

        /// <summary>
        /// The menu is built once and the same instance is returned on every later call. It gets no
        /// items here.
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
        /// Rebuilds the discount menu on each opening, so it always refers to the row under the
        /// cursor at that moment. With no current row, or a current row without a TransDetail tag,
        /// the menu keeps whatever items it already had.
        /// </summary>
        private void CmsMenusDiscount_Opening(object sender, System.ComponentModel.CancelEventArgs e)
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
                ContextMenuStrip cms = sender as ContextMenuStrip;
                cms.Items.Clear();
                ToolStripMenuItem mnuFillItem = new ToolStripMenuItem();
                mnuFillItem.Text = "批量填充";
                mnuFillItem.Click += mnuFillItem_Click;
                // The clicked item carries the source row in its Tag, so the click handler copies
                // from the row that was current when the menu opened.
                mnuFillItem.Tag = row;

                cms.Items.Add(mnuFillItem);
            }
        }

        /// <summary>
        /// Copies the discount of the source row into every row from the current row down to the
        /// end of the grid.
        /// </summary>
        private void mnuFillItem_Click(object sender, EventArgs e)
        {
            TransDetail mainrow = (sender as ToolStripMenuItem).Tag as TransDetail;
            // Filling starts at the current row and runs to the end; rows above it are not
            // touched. Grid rows without a TransDetail tag are skipped. Added rows
            // (RowState.Add) get the new value but keep their state, and all others are
            // flagged Modify.
            for (int i = dgv.CurrentRow.Index; i < dgv.Rows.Count; i++)
            {
                TransDetail row = dgv.Rows[i].Tag as TransDetail;
                if (row != null)
                {

                    row.discount = mainrow.discount;
                    if (row._state == RowState.Add)
                    {
                        continue;
                    }
                    row._state = RowState.Modify;
                }
            }
            // Reloads the grid from the row objects so the copied discounts show in the cells. The
            // amounts are not recalculated here.
            dgvHelper.loadData();
        }

        /// <summary>
        /// Same pattern as the discount menu, except the fill item copies the warehouse.
        /// </summary>
        private void CmsMenusWarehouse_Opening(object sender, System.ComponentModel.CancelEventArgs e)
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
                ContextMenuStrip cms = sender as ContextMenuStrip;
                cms.Items.Clear();
                ToolStripMenuItem mnuFillItem = new ToolStripMenuItem();
                mnuFillItem.Text = "批量填充";
                mnuFillItem.Click += MnuSetWarehouseItem_Click;
                mnuFillItem.Tag = row;

                cms.Items.Add(mnuFillItem);
            }
        }

        /// <summary>
        /// Copies both warehouseId and warehouseName from the source row to every tagged row from
        /// the current row to the end. Rows above the current row keep their warehouse. Added rows
        /// keep their Add state, and all other rows are set to Modify.
        /// </summary>
        private void MnuSetWarehouseItem_Click(object sender, EventArgs e)
        {
            TransDetail mainrow = (sender as ToolStripMenuItem).Tag as TransDetail;
            for (int i = dgv.CurrentRow.Index; i < dgv.Rows.Count; i++)
            {
                TransDetail row = dgv.Rows[i].Tag as TransDetail;
                if (row != null)
                {

                    row.warehouseId = mainrow.warehouseId;
                    row.warehouseName = mainrow.warehouseName;
                    if (row._state == RowState.Add)
                    {
                        continue;
                    }
                    row._state = RowState.Modify;

                }
            }
            // Reloads the grid so the new warehouse names show in the cells.
            dgvHelper.loadData();
        }

        /// <summary>
        /// Sends each edited field to the calculation that keeps that field fixed and derives the
        /// others from it. Fields not named here, such as goods or warehouse, trigger no
        /// recalculation.
        /// </summary>
        protected override void gridValueChanged(DataGridView grid, TransDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
            bool taxVisible = grid.Columns.Contains("tax") ? grid.Columns["tax"].Visible : false;
            bool discountVisible = grid.Columns.Contains("discount") ? grid.Columns["discount"].Visible : false;
            // With the tax column visible, a change of quantity or unit keeps the tax-inclusive
            // price and works the other prices back from it. Editing tax itself still goes through
            // the forward calculation in the next branch.
            if ((FieldName.Equals("qty") || FieldName.Equals("unit")) && taxVisible)
            {
                CalculateRowValueForTaxPrice(row);
            }
            else if (FieldName.Equals("qty") || FieldName.Equals("unitPrice") || FieldName.Equals("discount") || FieldName.Equals("tax") || FieldName.Equals("unit"))
            {
                // This overload uses the tax column's visibility instead of a hasTax flag, so a
                // hidden tax column always resets tax to 0 before the arithmetic.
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
            else if(FieldName.Equals("amount"))
            {
                CalculateRowValueForAmount(row);
            }
        }

        //hasTax:明细中是否有税额 
        protected void CalculateRowValue(TransDetail row, bool hasTax)
        {
            //默认值
            int defaultValue = 1;
            //计算含税单价
            if (CommonUtils.cDecimal(row.tax) > 0)
            {
                // A row with a positive tax keeps its tax-inclusive price, and unitPrice or
                // discount is worked back from it instead of being used as input.
                CalculateRowValueForTaxPrice(row);
                return;
            }
            // With the discount column hidden, discount is forced to 1, so discountPrice equals
            // unitPrice.
            if (!(dgv.Columns.Contains("discount") ? dgv.Columns["discount"].Visible : false))
            {
                row.discount = defaultValue;
            }
            if (!hasTax)
            {
                row.tax = 0;
            }
            if (row.discount == null)
            {
                row.discount = defaultValue;
            }
            if (row.tax == null)
            {
                row.tax = 0;
            }
            // The order matters: each value is built from the one before it, so taxPrice and
            // amount depend on the discountPrice computed just above.
            row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount);
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);//含税单价
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice); //合计价
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        /// <summary>
        /// Same forward calculation as the overload above, but there is no early return for a
        /// positive tax; tax is zeroed only when the tax column is hidden. Example: unitPrice 20,
        /// discount 1, qty 2, tax 0.1 gives discountPrice 20, amountNtax 40, taxPrice 22, amount 44
        /// and taxAmount 4.
        /// </summary>
        protected void CalculateRowValue(TransDetail row)
        {
            //默认值
            int defaultValue = 1;
            //计算含税单价
            bool visible = dgv.Columns.Contains("tax") ? dgv.Columns["tax"].Visible : false;
            if (!(dgv.Columns.Contains("discount") ? dgv.Columns["discount"].Visible : false))
            {
                row.discount = defaultValue;
            }
            if (!visible)
            {
                row.tax = 0;
            }
            if (row.discount == null)
            {
                row.discount = defaultValue;
            }
            if (row.tax == null)
            {
                row.tax = 0;
            }
            row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount);
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);//含税单价
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice); //合计价
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }


        //录入折后单价
        protected void CalculateRowValueForDiscountPrice(TransDetail row)
        {
            if (!(dgv.Columns.Contains("tax") ? dgv.Columns["tax"].Visible : false))
            {
                row.tax = 0;
            }
            // A zero unit price would make the ratio a division by zero, so discount falls back to
            // 1 and unitPrice stays 0.
            if (CommonUtils.cDecimal(row.unitPrice) == 0)
            {
                row.discount = 1;
            }
            else
            {
                row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);
            }
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);//含税单价
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice); //合计价
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        //录入含税单价
        protected void CalculateRowValueForTaxPrice(TransDetail row)
        {
            //默认值
            int defaultValue = 1;
            bool discountVisible = dgv.Columns.Contains("discount") ? dgv.Columns["discount"].Visible : false;
            if (!discountVisible)
            {
                row.discount = defaultValue;
            }
            row.amount = CommonUtils.cDecimal(row.taxPrice) * CommonUtils.cDecimal(row.qty);
            // Example: taxPrice 11.3, qty 2, tax 0.13 gives amount 22.6 and amountNtax 20, with
            // taxAmount 2.6 at the end.
            row.amountNtax = CommonUtils.cDecimal(row.amount) / (1 + CommonUtils.cDecimal(row.tax));

            // With the discount column visible, the untaxed unit figure becomes discountPrice and
            // unitPrice stays as the list price. In the example, discountPrice is 10, and a
            // unitPrice of 12.5 gives discount 0.8.
            if (discountVisible)
            {
                if (CommonUtils.cDecimal(row.qty) != 0)
                {
                    row.discountPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);
                }
                if (CommonUtils.cDecimal(row.unitPrice) == 0) {
                    row.discount = defaultValue;
                } else {
                    row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);
                }
            }
            else
            {
                // With the discount column hidden, the untaxed figure replaces unitPrice itself
                // and discountPrice copies it. The example gives unitPrice 10 and discountPrice
                // 10. A zero quantity leaves the previous prices in place.
                if (CommonUtils.cDecimal(row.qty) != 0)
                {
                    row.unitPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);
                }                
                row.discount = defaultValue;
                row.discountPrice = row.unitPrice;
            }
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        //录入价税合计
        protected void CalculateRowValueForAmount(TransDetail row)
        {
            int defaultValue = 1;
            bool taxVisible = dgv.Columns.Contains("tax") ? dgv.Columns["tax"].Visible : false;
            bool discountVisible = dgv.Columns.Contains("discount") ? dgv.Columns["discount"].Visible : false;
            if (!discountVisible)
            {
                row.discount = defaultValue;
            }
            if (!taxVisible)
            {
                row.tax = 0;
            }
            // A zero quantity leaves no per-unit price to derive, so the prices stay as they are
            // and only discount and tax have been normalized.
            if (CommonUtils.cDecimal(row.qty) == 0)
            {
                return;
            }

            //设置了折扣
            var amount = CommonUtils.cDecimal(row.amount);
            if (!taxVisible)
            {
                row.tax = 0;
            }
            // With the discount column shown, amount/qty, with the tax backed out, becomes the
            // discounted price and the discount is derived from it. With it hidden, a positive tax goes through the
            // tax-inclusive price and a zero tax through the unit price.
            if (discountVisible) {
                // Example: amount 113, qty 10, tax 0.13 gives discountPrice 10.
                // CalculateRowValueForDiscountPrice then rebuilds discount, taxPrice and
                // amountNtax, and amount is set back to 113.
                row.discountPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty) / (1 + CommonUtils.cDecimal(row.tax));
                CalculateRowValueForDiscountPrice(row);
                row.amount = CommonUtils.cDecimal(amount);
                if (row.tax == null || row.tax == 0)
                {
                    row.amountNtax = row.amountNtax;
                }
            }
            else {
                // A null tax fails this test, so a row with no tax goes through the unit-price
                // path.
                if(row.tax > 0)
                {
                    // Example: amount 113, qty 10, tax 0.13 gives taxPrice 11.3. The tax-price
                    // path then yields amountNtax 100 and unitPrice 10 when the discount column is
                    // hidden.
                    row.taxPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);
                    CalculateRowValueForTaxPrice(row);
                    row.amount = CommonUtils.cDecimal(amount);
                }
                else {
                    // With no tax, the total per unit becomes the unit price. Both amount and
                    // amountNtax are then set to the typed total, because without tax they are
                    // equal.
                    row.unitPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);
                    CalculateRowValue(row);
                    row.amount = CommonUtils.cDecimal(amount);
                    row.amountNtax = CommonUtils.cDecimal(amount);
                }
            }

            // taxAmount is recomputed from the final amountNtax, so it matches whichever branch
            // ran.
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        /// <summary>
        /// Returns the value of the first variable whose name matches exactly, or null when none
        /// matches.
        /// </summary>
        private string getVariable(List<UserVariable> list, string name)
        {
            UserVariable res = list.Find(v => v.name.Equals(name));
            if (res == null)
            {
                return null;
            }
            return res.value;
        }

        /// <summary>
        /// When the payment term chosen in the header is a cash term (its row has isCashBala true),
        /// copies the header amount into verifAmount and, if that control exists, into
        /// actualAmount. Without all three controls, or with no term row selected, nothing changes.
        /// </summary>
        protected void updateAmount()
        {
            var paymentExpiryItem = getControlItems().Find(v => v.fieldName.Equals("paymentExpiryId"));
            var amountItem = getControlItems().Find(v => v.fieldName.Equals("amount"));
            var verifAmountItem = getControlItems().Find(v => v.fieldName.Equals("verifAmount"));
            //存结方式=现金&&到账金额=单据金额
            if (paymentExpiryItem != null && amountItem != null && verifAmountItem != null)
            {
                if (paymentExpiryItem.getControl().getRow() != null)
                {
                    if (CommonUtils.cBool(paymentExpiryItem.getControl().getRow()["isCashBala"]))
                    {
                        decimal amount = CommonUtils.cDecimal(amountItem.getControl().getValue());
                        //实际到账金额
                        ControlItem actAmountItem = getControlItems().Find(v => v.fieldName.Equals("actualAmount"));

                        if (verifAmountItem != null)
                        {
                            verifAmountItem.getControl().setValue(amount);
                            if (actAmountItem != null)
                            {
                                actAmountItem.getControl().setValue(amount);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the base handling first, then reacts to the header field that changed. Only one
        /// branch runs per change, picked by the control's field name.
        /// </summary>
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            if (control.FieldName.Equals("customerId"))
            {
                // Contacts are filled only when the change comes from a popup selection. A
                // customer value set any other way carries no selected row and leaves the contact
                // fields as they are.
                ListPopupEventArgs args = e as ListPopupEventArgs;
                if (args != null)
                {
                    if (args.SelectedRow != null)
                    {
                        var items = getControlItems();
                        var item = items.Find(v => v.fieldName.Equals("contactMan"));
                        if (item != null)
                        {
                            // The values are written with the second argument true on each contact
                            // control. Fields missing from the header layout are skipped one by
                            // one.
                            item.getControl().setValue(args.SelectedRow["contactMan"], true);
                        }
                        item = items.Find(v => v.fieldName.Equals("contactTel"));
                        if (item != null)
                        {
                            // The phone field prefers "tel" and falls back to "mobile" when tel is
                            // null or empty.
                            if (args.SelectedRow["tel"] != null && !string.IsNullOrEmpty(args.SelectedRow["tel"].ToString()))
                            {
                                item.getControl().setValue(args.SelectedRow["tel"], true);
                            }
                            else
                            {
                                item.getControl().setValue(args.SelectedRow["mobile"], true);
                            }
                        }
                        item = items.Find(v => v.fieldName.Equals("contactAddress"));
                        if (item != null)
                        {
                            item.getControl().setValue(args.SelectedRow["address"], true);
                        }
                        item = items.Find(v => v.fieldName.Equals("contactFax"));
                        if (item != null)
                        {
                            item.getControl().setValue(args.SelectedRow["fax"], true);
                        }
                        item = items.Find(v => v.fieldName.Equals("deptId"));
                        if (item != null)
                        {
                            item.getControl().setValue(args.SelectedRow["deptId"], true);
                        }
                        item = items.Find(v => v.fieldName.Equals("employeeId"));
                        if (item != null)
                        {
                            item.getControl().setValue(args.SelectedRow["employeeId"], true);
                        }
                        item = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                        if (item != null)
                        {
                            item.getControl().setValue(args.SelectedRow["invoiceTypeId"], true);
                        }
                        item = items.Find(v => v.fieldName.Equals("paymentExpiryId"));
                        if (item != null)
                        {
                            (item.getControl() as dSelectBox).setValueChanged(args.SelectedRow["paymentExpiryId"]);
                        }
                    }
                }
            }
            else if (control.FieldName.Equals("amount"))
            {
                //更新收付款和单据金额一致
                updateAmount();
            }
            else if (control.FieldName.Equals("actualAmount"))
            {
                // A zero actual amount disables the clearing type, clearing account and
                // verifAmount controls, and any other value enables them. verifAmount also takes
                // the same value.
                decimal value = CommonUtils.cDecimal(control.getValue());
                //结算账户
                ControlItem clearingTypeItem = getControlItems().Find(v => v.fieldName.Equals("clearingTypeId"));
                if (clearingTypeItem != null)
                {
                    clearingTypeItem.getControl().DataEnable = value != decimal.Zero;
                }
                ControlItem clearingAccountItem = getControlItems().Find(v => v.fieldName.Equals("clearingAccountId"));
                if (clearingAccountItem != null)
                {
                    clearingAccountItem.getControl().DataEnable = value != decimal.Zero;
                }
                //到账收款金额
                ControlItem verifAmountItem = getControlItems().Find(v => v.fieldName.Equals("verifAmount"));
                if (verifAmountItem != null)
                {
                    verifAmountItem.getControl().DataEnable = value != decimal.Zero;
                    verifAmountItem.getControl().setValue(control.getValue());
                }
            }
            else if (control.FieldName.Equals("clearingTypeId"))
            {
                // Uses the row selected for the clearing type. Its clearingAccountId is copied to
                // the account control only when it is not null, so a type without a default
                // account keeps the current account.
                Dictionary<string, object> row = control.getRow();
                if (row != null)
                {
                    ControlItem item = getControlItems().Find(v => v.fieldName.Equals("clearingAccountId"));
                    if (item != null)
                    {
                        if (row["clearingAccountId"] != null)
                        {
                            item.getControl().setValue(row["clearingAccountId"], true);
                        }
                    }
                }
            }
            //结算账户
            else if (control.FieldName.Equals("paymentExpiryId"))
            {
                // The settlement controls follow the isCashBala flag of the chosen term. A cash
                // term enables them, fills the type and account by display text and copies the
                // bill amount into verifAmount and actualAmount. A non-cash term disables them and
                // clears their values.
                ListPopupEventArgs args = e as ListPopupEventArgs;
                if (args != null && args.SelectedRow != null)
                {
                    bool isCashBala = CommonUtils.cBool(args.SelectedRow["isCashBala"]);

                    var userVariable = (UserVariableUtils.GetInstance().load()).data;

                    //结算账户
                    ControlItem clearItem = getControlItems().Find(v => v.fieldName.Equals("clearingTypeId"));
                    if (clearItem != null)
                    {
                        clearItem.getControl().DataEnable = isCashBala;
                        if (!isCashBala)
                        {
                            clearItem.getControl().setValue(null);
                        }
                        else
                        {
                            clearItem.getControl().setText("现金");
                        }
                    }
                    ControlItem clearAccItem = getControlItems().Find(v => v.fieldName.Equals("clearingAccountId"));
                    if (clearAccItem != null)
                    {
                        clearAccItem.getControl().DataEnable = isCashBala;
                        if (!isCashBala)
                        {
                            clearAccItem.getControl().setValue(null);
                        }
                        else
                        {
                            clearAccItem.getControl().setText("现金");
                        }
                    }
                    //账户收款金额
                    ControlItem verifAmountItem = getControlItems().Find(v => v.fieldName.Equals("verifAmount"));
                    ControlItem amountItem = getControlItems().Find(v => v.fieldName.Equals("amount"));
                    if (verifAmountItem != null)
                    {
                        verifAmountItem.getControl().DataEnable = isCashBala;
                        if (!isCashBala)
                        {
                            verifAmountItem.getControl().setValue(null);
                        }
                        else
                        {
                            // This reads the amount control directly, so it relies on an "amount"
                            // field being present whenever verifAmount is.
                            verifAmountItem.getControl().setValue(amountItem.getControl().getValue());
                        }
                    }

                    ControlItem actualAmountItem = getControlItems().Find(v => v.fieldName.Equals("actualAmount"));
                    if (actualAmountItem != null)
                    {
                        if (!isCashBala)
                        {
                            actualAmountItem.getControl().setValue(null);
                        }
                        else
                        {
                            actualAmountItem.getControl().setValue(amountItem.getControl().getValue());
                        }
                    }
                }
                else
                {
                    // When the change has no selected term row, only the clearing type and account
                    // are disabled; their values and the amount fields are left unchanged.
                    ControlItem clearItem = getControlItems().Find(v => v.fieldName.Equals("clearingTypeId"));
                    if (clearItem != null)
                    {
                        clearItem.getControl().DataEnable = false;
                    }
                    ControlItem clearAccItem = getControlItems().Find(v => v.fieldName.Equals("clearingAccountId"));
                    if (clearAccItem != null)
                    {
                        clearAccItem.getControl().DataEnable = false;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new detail row from a dictionary of goods data. Each row gets a fresh GUID as
        /// its id. Missing numeric keys are left to CalculateRowValueForAmountByAdd, which fills
        /// them.
        /// </summary>
        protected override TransDetail getAddDetail(Dictionary<string, object> dr)
        {
            //默认值
            int defaultValue = 1;
            TransDetail newRow = new TransDetail();
            newRow.transDetailId = Guid.NewGuid().ToString();
            newRow.goodsId = getValueString("goodsId", dr);
            newRow.goodsUnitId = getValueString("goodsUnitId", dr);
            newRow.goodsNum = getValueString("goodsNum", dr);
            newRow.barcode = getValueString("barcode", dr);
            newRow.goodsName = getValueString("goodsName", dr);
            newRow.costType = getValueInt("costType", dr);
            newRow.spec = getValueString("spec", dr);
            newRow.nameSpec = newRow.goodsName + " " + newRow.spec;
            newRow.unit = getValueString("unit", dr);
            // A missing or null qty defaults to 1 for both qty and baseQty. Otherwise both take
            // the same value from the dictionary.
            if (!dr.ContainsKey("qty") || dr["qty"] == null)
            {
                newRow.qty = defaultValue;
                newRow.baseQty = defaultValue;
            }
            else
            {
                newRow.qty = getValueNumber("qty", dr);
                newRow.baseQty = getValueNumber("qty", dr);
            }

            newRow.discount = getValueNumber("discount", dr);
            newRow.unitPrice = getValueNumber("unitPrice", dr);
            newRow.tax = getValueNumber("tax", dr);
            newRow.taxPrice = getValueNumber("taxPrice", dr);
            newRow.discountPrice = getValueNumber("discountPrice", dr);
            newRow.amount = getValueNumber("amount", dr);
            // A non-empty toWarehouseId wins over warehouseId. If neither is set, the warehouse
            // stays empty and getImportDetail can fill it later.
            if (!string.IsNullOrEmpty(getValueString("toWarehouseId", dr)))
            {
                newRow.warehouseId = getValueString("toWarehouseId", dr);
                newRow.warehouseName = getValueString("toWarehouseName", dr);
            }
            else if (!string.IsNullOrEmpty(getValueString("warehouseId", dr)))
            {
                newRow.warehouseId = getValueString("warehouseId", dr);
                newRow.warehouseName = getValueString("warehouseName", dr);
            }

            newRow.custGoodsNum = getValueString("custGoodsNum", dr);
            newRow.custGoodsName = getValueString("custGoodsName", dr);
            newRow.custGoodsSpec = getValueString("custGoodsSpec", dr);
            newRow.packNum = getValueNumber("packNum", dr);
            CalculateRowValueForAmountByAdd(newRow);
            return newRow;
        }
        /// <summary>
        /// Fills only the values that are missing, so prices passed in by the caller are kept.
        /// Example: unitPrice 10, qty 2 and nothing else gives discount 1, discountPrice 10, tax 0,
        /// taxPrice 10, amount 20, amountNtax 20 and taxAmount 0.
        /// </summary>
        protected void CalculateRowValueForAmountByAdd(TransDetail row)
        {
            int defaultValue = 1;
            if (row.discount == null)
            {
                row.discount = defaultValue;
            }
            if (row.discountPrice == null)
            {
                row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount);
            }
            if (row.tax == null)
            {
                row.tax = 0;
            }
            // A taxPrice of 0 counts as missing and is rebuilt from discountPrice and tax, whereas
            // a given amount of 0 is kept.
            if (row.taxPrice == null || row.taxPrice == 0)
            {
                row.taxPrice = row.discountPrice * (1 + CommonUtils.cDecimal(row.tax));//含税单价
            }
            if (row.amount == null)
            {
                row.amount = CommonUtils.cDecimal(row.qty) * (row.taxPrice);
            }
            // amountNtax and taxAmount are always recomputed from amount. Example: amount 113 with
            // tax 0.13 gives amountNtax 100 and taxAmount 13.
            row.amountNtax = CommonUtils.cDecimal(row.amount) / (1 + CommonUtils.cDecimal(row.tax));//去税金额=单据金额/(1+税率)
            row.taxAmount = CommonUtils.cDecimal(row.tax) * CommonUtils.cDecimal(row.amountNtax);
        }

        /// <summary>
        /// Rows that already have a warehouse are returned unchanged. Otherwise the user's default
        /// warehouse is used when it is non-empty, and the row is returned as is when there is
        /// none.
        /// </summary>
        protected override TransDetail getImportDetail(TransDetail row)
        {
            if (string.IsNullOrEmpty(row.warehouseId))
            {
                //使用的默认仓库；取值依次 调出仓，临时存放仓  
                string warehouseId = UserVariableUtils.GetInstance().warehouseId;
                if (!string.IsNullOrEmpty(warehouseId))
                {
                    row.warehouseId = warehouseId;
                    row.warehouseName = UserVariableUtils.GetInstance().warehouseName;
                }
            }
            return row;
        }
    }
}
