/*
 * Builds the maintenance bill screen, whose grid holds service item rows, on the shared bill
 * layout. Detail changes trigger no work here, because the override does not call the base
 * handler. Choosing a customer copies contact, department, employee and invoice type values into
 * the header fields that exist on this layout. New rows are built from a source dictionary with a
 * generated id.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Layout;
using CytaNex.entity.jd;
using CytaNex.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    public class MaintainBillLayout : BillLayout<MaintainService>
    {
        public MaintainBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : base(dgv, pelHeader, pelFooter)
        {
        }

        /// <summary>
        /// The base DetailDataChanged is not called, so no header totals or field locks are updated
        /// when rows change.
        /// </summary>
        public override void DetailDataChanged(bool calcuteRow)
        {

        }
       

        public override object updateData()
        {
            // The cast throws InvalidCastException if the base result is not a MaintainMain.
            return (MaintainMain)base.updateData();

        }
     
        protected override void gridValueChanged(DataGridView grid, MaintainService row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
           
        }
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            // Only a popup selection with a selected row fills the header. Other events on
            // customerId leave the contact fields unchanged.
            if (control.FieldName.Equals("customerId"))
            {
                ListPopupEventArgs d = e as ListPopupEventArgs;
                if (d != null&&d.SelectedRow!=null)
                {
                    List <ControlItem> items= this.getControlItems();

                    ControlItem item = items.Find(v=>v.fieldName.Equals("contactMan"));
                    if(item!=null)
                        item.getControl().setValue(d.SelectedRow["contactMan"]);
                    item = items.Find(v => v.fieldName.Equals("contactTel"));
                    if (item != null)
                            item.getControl().setValue(d.SelectedRow["tel"]);
                  
                    item = items.Find(v => v.fieldName.Equals("contactAddress"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["address"]);
                    item = items.Find(v => v.fieldName.Equals("contactFax"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["fax"]);
                    item = items.Find(v => v.fieldName.Equals("deptId"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["deptId"]);
                    item = items.Find(v => v.fieldName.Equals("employeeId"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["employeeId"]);
                    item = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["invoiceTypeId"]);
                }
            }
        }
        protected override MaintainService getAddDetail(Dictionary<string,object> dr)
        {
            // Each new service row gets a fresh GUID id. Its item and amount come straight from
            // the matching keys in the source dictionary.
            MaintainService service = new MaintainService() {
                maintainServiceId = Guid.NewGuid().ToString(),
            itemId = getValueString("itemId", dr),
            itemName = getValueString("itemName", dr),
            amount = getValueNumber("amount", dr) };
            return service;
        }
    }
}
