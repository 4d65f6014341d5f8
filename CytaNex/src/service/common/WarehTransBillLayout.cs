/*
 * Handles a warehouse transfer bill whose row prices, tax, discount and totals are derived from
 * one another. A row keeps discountPrice = unitPrice × discount, amountNtax = discountPrice × qty,
 * taxPrice = discountPrice × (1 + tax) and amount = qty × taxPrice. gridValueChanged picks a
 * calculator by the edited column, and each calculator treats that column as the fixed input and
 * derives the rest. Whether the tax and discount columns are visible decides whether those factors
 * count at all. getAddDetail runs the forward calculation on each new row, and DetailDataChanged
 * totals the row amounts into the header.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    /// <summary>
    /// Warehouse transfer bill. Row prices, tax and discount are kept consistent with one another,
    /// and the header amount is the row total.
    /// </summary>
    public class WarehTransBillLayout : BillLayout<WarehtransDetail>
    {
        /// <summary>
        /// The grid accepts dropped rows and shows a total row.
        /// </summary>
        public WarehTransBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : base(dgv, pelHeader, pelFooter)
        {
            dgvHelper.AllowDropRow = true;
            dgvHelper.HasTotalRow = true;
        }
        public override void DetailDataChanged(bool calcuteRow)
        {
            base.DetailDataChanged(calcuteRow);
            // Rows marked Delete are left out of the total.
            List<WarehtransDetail> list = entityMain.details.list.FindAll(v => { return v._state != RowState.Delete; });
            decimal amountSum = 0;
            foreach (WarehtransDetail warehtransDetail in list)
            {
                // Each row amount is passed through DataFormat.getAmount before summing, and a
                // null amount counts as 0.
                decimal amount = CommonUtils.cDecimal(DataFormat.getAmount(warehtransDetail.amount == null ? 0 : warehtransDetail.amount.Value));
                amountSum += amount;
            }
            // The header amount is rewritten on every detail change, so any value typed into it is
            // replaced by the row total.
            setBillMainValue("amount", amountSum);
        }
        public override object updateData()
        {
            // The cast throws InvalidCastException if the bound header is not a WarehtransMain.
            return (WarehtransMain)base.updateData();
        }

        protected override void gridValueChanged(DataGridView grid, WarehtransDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
            // A tax or discount column that is not visible turns that factor off. When tax is
            // shown, a change to qty or unit keeps taxPrice fixed and derives the rest from it.
            bool usetax = grid.Columns.Contains("tax") && grid.Columns["tax"].Visible;
            bool useDiscount = grid.Columns.Contains("discount") && grid.Columns["discount"].Visible;
            // The branch order matters. With tax shown, qty and unit edits go to the taxPrice path
            // before the general branch can take them. With tax hidden, they fall through to
            // CalculateRowValue, which keeps unitPrice fixed.
            if ((FieldName.Equals("qty") || FieldName.Equals("unit")) && usetax)
            {
                CalculateRowValueForTaxPrice(row);
            }
            else if (FieldName.Equals("qty") || FieldName.Equals("unitPrice") || FieldName.Equals("discount") || FieldName.Equals("tax") || FieldName.Equals("unit"))
            {
                // Edits to unitPrice, discount or tax run the forward calculation from unitPrice.
                CalculateRowValue(row);
            }
            else if (FieldName.Equals("discountPrice"))
            {
                // A typed discountPrice is kept, and the discount is derived from it.
                CalculateRowValueForDiscountPrice(row);
            }
            else if (FieldName.Equals("taxPrice"))
            {
                // A typed taxPrice is kept, and the net figures are derived backwards.
                CalculateRowValueForTaxPrice(row);
            }
            else if (FieldName.Equals("amount"))
            {
                // A typed total is kept, and the unit figures are derived from it.
                CalculateRowValueForAmount(row);
            }
        }
        /// <summary>
        /// Works forward from unitPrice. A hidden or null discount becomes 1, and a hidden or null
        /// tax becomes 0. For example, unitPrice 10, discount 0.9, tax 0.13 and qty 5 give
        /// discountPrice 9, amountNtax 45, taxPrice 10.17 and amount 50.85.
        /// </summary>
        protected void CalculateRowValue(WarehtransDetail row)
        {
            decimal One = 1;
            // Visibility is read from the layout's own grid, not from the grid passed to
            // gridValueChanged.
            bool usetax = dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible;
            //明细无折扣列时 折扣默认1
            if (!(dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible))
            {
                // A hidden discount column forces 1 even when a stored value exists, so a hidden
                // discount never lowers the price.
                row.discount = One;
            }
            //明细无税列时 税默认0
            if (!usetax)
            {
                row.tax = 0;
            }
            //折扣默认值1
            if (row.discount == null)
            {
                row.discount = One;
            }
            //税默认值0
            if (row.tax == null)
            {
                row.tax = 0;
            }
            row.discountPrice = CommonUtils.cDecimal(row.unitPrice) * CommonUtils.cDecimal(row.discount);
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            // taxPrice is a per-unit price, so amount equals amountNtax × (1 + tax).
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);
        }
        /// <summary>
        /// Works forward from an entered discountPrice and back-derives the discount. For example,
        /// unitPrice 10 and discountPrice 8 give a discount of 0.8.
        /// </summary>
        protected void CalculateRowValueForDiscountPrice(WarehtransDetail row)
        {
            // Only the tax column's visibility is checked here, and the discount is derived rather
            // than defaulted.
            if (!(dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible))
            {
                row.tax = 0;
            }
            // With unitPrice 0 the previous discount is kept, which avoids dividing by zero.
            if (CommonUtils.cDecimal(row.unitPrice) != 0)
            {
                row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);
            }
            // For example, discountPrice 8, qty 5 and tax 0.13 give amountNtax 40, taxPrice 9.04
            // and amount 45.2.
            row.amountNtax = CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.qty);
            row.taxPrice = CommonUtils.cDecimal(row.discountPrice) + CommonUtils.cDecimal(row.discountPrice) * CommonUtils.cDecimal(row.tax);
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.taxPrice);
        }
        //含税价
        protected void CalculateRowValueForTaxPrice(WarehtransDetail row)
        {
            // Works backwards from taxPrice, using tax as stored. Tax is not zeroed here even when
            // its column is hidden. For example, taxPrice 11.3, qty 10 and tax 0.13 give amount
            // 113 and amountNtax 100. With discount shown, that gives a discountPrice of 10, and a
            // unitPrice of 12.5 then gives a discount of 0.8.
            decimal One = 1;
            bool useDiscount = dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible;
            if (!useDiscount)
            {
                row.discount = One;
            }
            row.amount = CommonUtils.cDecimal(row.taxPrice) * CommonUtils.cDecimal(row.qty);
            row.amountNtax = CommonUtils.cDecimal(row.amount) / (One + CommonUtils.cDecimal(row.tax));
            if (useDiscount)
            {
                // With qty 0 the previous discountPrice is kept.
                if (CommonUtils.cDecimal(row.qty) != 0)
                {
                    row.discountPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);
                }
                // With unitPrice 0 the previous discount is kept.
                if (CommonUtils.cDecimal(row.unitPrice) != 0)
                {
                    row.discount = CommonUtils.cDecimal(row.discountPrice) / CommonUtils.cDecimal(row.unitPrice);
                }
            }//不考虑折扣的情况
            else
            {
                // With qty 0 the previous unitPrice is kept.
                if (CommonUtils.cDecimal(row.qty) != 0)
                {
                    // Without discount, unitPrice itself is back-derived. In the example above it
                    // comes to 10.
                    row.unitPrice = CommonUtils.cDecimal(row.amountNtax) / CommonUtils.cDecimal(row.qty);
                }
                row.discount = One;
                // discountPrice mirrors unitPrice, because the discount is fixed at 1.
                row.discountPrice = row.unitPrice;
            }
        }
        //总价
        protected void CalculateRowValueForAmount(WarehtransDetail row)
        {
            // Works backwards from a typed total by choosing a unit field, running the matching
            // calculator and then restoring the total.
            decimal One = 1;
            bool usetax = dgv.Columns.Contains("tax") && dgv.Columns["tax"].Visible;
            bool useDiscount = dgv.Columns.Contains("discount") && dgv.Columns["discount"].Visible;
            if (!useDiscount)
            {
                row.discount = One;
            }
            if (!usetax)
            {
                row.tax = 0;
            }
            // With qty 0 only the discount and tax defaults apply. The typed amount stays, and the
            // other fields are left as they were.
            if (CommonUtils.cDecimal(row.qty) == 0)
            {
                return;
            }
            // The typed total is saved first, because the helpers called below overwrite amount.
            decimal total = CommonUtils.cDecimal(row.amount);
            if (!usetax)
            {
                row.tax = 0;
            }
            if (useDiscount)
            {
                // For example, amount 113, qty 10 and tax 0.13 give discountPrice 10.
                // CalculateRowValueForDiscountPrice then rederives the discount and the totals
                // from it.
                row.discountPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty) / (One + CommonUtils.cDecimal(row.tax));
                CalculateRowValueForDiscountPrice(row);
                // The typed total is restored afterwards, because decimal division can drift. For
                // example, 100/3 × 3 gives 99.999…
                row.amount = total;
                // Without tax the net and gross totals are equal, so amountNtax also takes the
                // typed total.
                if (row.tax == null || row.tax == 0)
                {
                    row.amountNtax = total;
                }
            }
            else
            {
                // A null tax compares as false here and takes the no-tax branch.
                if (row.tax > 0)
                {
                    row.taxPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);
                    CalculateRowValueForTaxPrice(row);
                    row.amount = total;
                }
                else
                {
                    row.unitPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);
                    CalculateRowValue(row);
                    row.amount = total;
                    // Here tax is 0 or below after CalculateRowValue, and both totals are set to
                    // the typed figure.
                    row.amountNtax = total;
                }
            }
        }
        /// <summary>
        /// Fills contact fields from the picked customer. Unlike the receipt bill, tel here has no
        /// fallback to mobile.
        /// </summary>
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            //客户变化，自动带出联系人、联系人电话
            if (control.FieldName.Equals("customerId"))
            {
                ListPopupEventArgs eArgs = e as ListPopupEventArgs;
                if (eArgs != null && eArgs.SelectedRow != null)
                {
                    List<ControlItem> items = getControlItems();
                    ControlItem item = items.Find(v => v.fieldName.Equals("contactMan"));
                    if (item != null)
                    {
                        // setValue is called here without the second argument that the receipt
                        // bill passes.
                        item.getControl().setValue(eArgs.SelectedRow["contactMan"]);
                    }
                    item = items.Find(v => v.fieldName.Equals("contactTel"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["tel"]);
                    }
                    item = items.Find(v => v.fieldName.Equals("contactAddress"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["address"]);
                    }
                    item = items.Find(v => v.fieldName.Equals("contactFax"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["fax"]);
                    }
                    //交易往来业务人员	
                    item = items.Find(v => v.fieldName.Equals("deptId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["deptId"]);
                    }
                    item = items.Find(v => v.fieldName.Equals("employeeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["employeeId"]);
                    }
                    item = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["invoiceTypeId"]);
                    }
                }
            }
        }

        protected override WarehtransDetail getAddDetail(Dictionary<string, object> dr)
        {
            decimal One = 1;
            WarehtransDetail warehtransDetail = new WarehtransDetail();
            // Each new row gets a fresh GUID as its id.
            warehtransDetail.transDetailId = Guid.NewGuid().ToString();
            warehtransDetail.goodsId = getValueString("goodsId", dr);
            warehtransDetail.goodsUnitId = getValueString("goodsUnitId", dr);
            warehtransDetail.goodsNum = getValueString("goodsNum", dr);
            warehtransDetail.barcode = getValueString("barcode", dr);
            warehtransDetail.goodsName = getValueString("goodsName", dr);
            warehtransDetail.spec = getValueString("spec", dr);
            warehtransDetail.unit = getValueString("unit", dr);
            // A missing or null qty defaults to 1, and baseQty always starts equal to qty.
            if (!dr.ContainsKey("qty") || dr["qty"] == null)
            {

                warehtransDetail.qty = One;
                warehtransDetail.baseQty = One;
            }
            else
            {
                warehtransDetail.qty = getValueNumber("qty", dr);
                warehtransDetail.baseQty = getValueNumber("qty", dr);
            }
            // discount and tax may come through as null from the popup row. CalculateRowValue
            // below applies their defaults.
            warehtransDetail.discount = getValueNumber("discount", dr);
            warehtransDetail.unitPrice = getValueNumber("unitPrice", dr);
            warehtransDetail.tax = getValueNumber("tax", dr);
            warehtransDetail.taxPrice = getValueNumber("taxPrice", dr);
            warehtransDetail.packNum = getValueNumber("packNum", dr);
            // CalculateRowValue defaults discount to 1 and tax to 0 and fills in the derived
            // prices. This overwrites the taxPrice read from the popup row.
            CalculateRowValue(warehtransDetail);
            return warehtransDetail;
        }



    }
}
