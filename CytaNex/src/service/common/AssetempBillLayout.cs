/*
 * Binds the header controls and the detail grid of an AssetempMain bill with AssetempDetail rows.
 * When a customer is chosen from a popup, it copies that customer's contact, department, employee
 * and invoice-type values into the header. It also builds new detail rows from selection
 * dictionaries. Grid edits get only the base handling, with no price or amount recalculation, and
 * new rows carry no price, amount or warehouse.
 */
using System;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Layout;
using System.Collections.Generic;
using ValteZo.Common;
using CytaNex.entity;

namespace CytaNex.service.common
{
    public class AssetempBillLayout : BillLayout<AssetempDetail>
    {
        public AssetempBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter)
            : base(dgv, pelHeader, pelFooter)
        {
            // Enables row dragging and a totals row on the grid helper.
            this.dgvHelper.AllowDropRow = true;
            this.dgvHelper.HasTotalRow = true;

        }

        public override void DetailDataChanged(bool calcuteRow)
        {
           
        }

        /// <summary>
        /// The cast makes the header object an AssetempMain.
        /// </summary>
        public override object updateData()
        {
            return (AssetempMain)base.updateData();
        }


        /// <summary>
        /// Nothing beyond the base runs here, so editing qty does not change any other column.
        /// </summary>
        protected override void gridValueChanged(DataGridView grid, AssetempDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
         
           
        }



        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            // Only the customerId field reacts, and only when the event is a popup selection with
            // a selected row.
            if (control.FieldName.Equals("customerId"))
            {
                ListPopupEventArgs ea = e as ListPopupEventArgs;
                if (ea != null && ea.SelectedRow != null)
                {
                    var items = getControlItems();
                    // Each target control is looked up by field name and skipped when absent.
                    // Phone, address and fax come from the source keys tel, address and fax.
                    ControlItem control1 = items.Find(v => v.fieldName.Equals("contactMan"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["contactMan"]);
                    control1 = items.Find(v=> v.fieldName.Equals("contactTel"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["tel"]);
                    control1 = items.Find(v => v.fieldName.Equals("contactAddress"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["address"]);
                    control1 = items.Find(v => v.fieldName.Equals("contactFax"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["fax"]);
                    control1 = items.Find(v => v.fieldName.Equals("deptId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["deptId"]);
                    control1 = items.Find(v => v.fieldName.Equals("employeeId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["employeeId"]);
                    control1 = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["invoiceTypeId"]);
                    
                }
            }
         
        }

        /// <summary>
        /// Builds a row with a fresh GUID as transDetailId and the goods identity, spec and unit
        /// from the dictionary.
        /// </summary>
        protected override AssetempDetail getAddDetail(Dictionary<string, object> dr)
        {
            int qty = 1;
            AssetempDetail row = new AssetempDetail();
            row.transDetailId = Guid.NewGuid().ToString();
            row.goodsId = getValueString("goodsId", dr);
            row.goodsUnitId = getValueString("goodsUnitId", dr);
            row.goodsNum = getValueString("goodsNum", dr);
            row.goodsName = getValueString("goodsName", dr);
            row.spec = getValueString("spec", dr);
            row.unit = getValueString("unit", dr);
            // When the qty key is missing or null, qty and baseQty both default to 1; otherwise
            // both take the supplied qty.
            if (!dr.ContainsKey("qty") || dr["qty"] == null)
            {
                row.qty = qty;
                row.baseQty = qty;
            }
            else
            {
                row.qty = getValueNumber("qty", dr);
                row.baseQty = getValueNumber("qty", dr);
            }
            // No unitPrice, amount or warehouse is set, so those values stay at their defaults.
            row.packNum = getValueNumber("packNum", dr);

            return row;
        }
    }
}
