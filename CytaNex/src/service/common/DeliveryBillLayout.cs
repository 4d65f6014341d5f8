/*
 * Binds the header controls and the detail grid of a DeliveryMain bill with DeliveryDetail rows.
 * Choosing a customer from a popup fills the header's contact, department, employee and
 * invoice-type controls, each through setValue with a second argument of true. A new detail row
 * always starts with qty 1. Grid edits get only the base handling.
 */
using System;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Layout;
using System.Collections.Generic;
using ValteZo.Common;
using CytaNex.entity.jd;
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.common
{
    public class DeliveryBillLayout : BillLayout<DeliveryDetail>
    {
        public DeliveryBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter)
            : base(dgv, pelHeader, pelFooter)
        {
            // Enables row dragging and a totals row on the grid helper.
            this.dgvHelper.AllowDropRow = true;
            this.dgvHelper.HasTotalRow = true;

        }

        public override void DetailDataChanged(bool calcuteRow)
        {
           
        }

        public override object updateData()
        {
            // The cast makes the header object a DeliveryMain.
            return (DeliveryMain)base.updateData();
        }


        /// <summary>
        /// No extra work follows the base, so edits cause no recalculation in this layout.
        /// </summary>
        protected override void gridValueChanged(DataGridView grid, DeliveryDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
         
           
        }



        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            if (control.FieldName.Equals("customerId"))
            {
                // Nothing is copied unless the event is a popup selection with a row. Each target
                // control is skipped when it is not present in the header.
                ListPopupEventArgs ea = e as ListPopupEventArgs;
                if (ea != null && ea.SelectedRow != null)
                {
                    var items = getControlItems();
                    ControlItem control1 = items.Find(v => v.fieldName.Equals("contactMan"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["contactMan"],true);
                    control1 = items.Find(v => v.fieldName.Equals("contactTel"));
                    if (control1 != null)
                    {
                        // The phone falls back to the customer's mobile when tel is null or
                        // converts to an empty string. For example, an empty tel with mobile
                        // present fills contactTel with the mobile value.
                        if (ea.SelectedRow["tel"] != null && !string.IsNullOrEmpty(ea.SelectedRow["tel"].ToString()))
                        {
                            control1.getControl().setValue(ea.SelectedRow["tel"], true);
                        }
                        else
                        {
                            control1.getControl().setValue(ea.SelectedRow["mobile"], true);
                        }
                    }
                    // Address and fax come from the source keys address and fax.
                    control1 = items.Find(v => v.fieldName.Equals("contactAddress"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["address"], true);
                    control1 = items.Find(v => v.fieldName.Equals("contactFax"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["fax"], true);
                    control1 = items.Find(v => v.fieldName.Equals("deptId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["deptId"], true);
                    control1 = items.Find(v => v.fieldName.Equals("employeeId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["employeeId"], true);
                    control1 = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["invoiceTypeId"], true);
                }
            }
         
        }

        /// <summary>
        /// Creates the row with a new GUID as deliveryDetailId and fills the goods fields from the
        /// dictionary. qty and baseQty are always 1, even when the dictionary supplies a qty.
        /// packNum is null when its key is missing.
        /// </summary>
        protected override DeliveryDetail getAddDetail(Dictionary<string, object> dr)
        {
            int qty = 1;

            return new DeliveryDetail()
            {
                deliveryDetailId = Guid.NewGuid().ToString(),
                goodsId = getValueString("goodsId", dr),
                goodsUnitId = getValueString("goodsUnitId", dr),
                goodsNum = getValueString("goodsNum", dr),
                goodsName = getValueString("goodsName", dr),
                spec = getValueString("spec", dr),
                unit = getValueString("unit", dr),
                qty = qty,
                baseQty = qty,
                packNum = getValueNumber("packNum",dr),
            };
        }
    }
}
