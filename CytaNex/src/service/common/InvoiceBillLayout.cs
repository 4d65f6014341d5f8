/*
 * Builds the invoice bill screen on top of the shared bill layout, with invoice detail rows in a
 * grid between header and footer panels. When detail data changes or a bill loads, it recomputes
 * the header amount from the rows that are not deleted. It also locks the customer field once any
 * such row exists. Picking a customer from its popup copies that customer's contact, department,
 * employee and invoice type into the matching header fields. New grid rows are built from dropped
 * or picked source transactions, and each defaults to invoicing its whole outstanding amount.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Layout;
using CytaNex.entity;
using CytaNex.service;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    public class InvoiceBillLayout : BillLayout<InvoiceDetail>
    {
        public InvoiceBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : base(dgv, pelHeader, pelFooter)
        {
            // Rows can be dropped onto the grid, and the grid shows a total row.
            dgvHelper.AllowDropRow = true;
            dgvHelper.HasTotalRow = true;
        }

        public override void DetailDataChanged(bool calcuteRow)
        {
            // The base handler runs first, then the header amount is rebuilt from scratch on every
            // change rather than adjusted by a difference.
            base.DetailDataChanged(calcuteRow);
            // Deleted rows stay in the list marked Delete, so they are filtered out of both the
            // total and the count.
            List<InvoiceDetail> details = entityMain.details.list.FindAll(v=> v._state!=RowState.Delete);
            decimal amount = 0M;//总金额
            foreach (InvoiceDetail row in details)
            {
                // A null amount counts as zero. Each amount goes through DataFormat.getAmount
                // before it is added, so the total sums the formatted values, not the raw ones.
                decimal total = CommonUtils.cDecimal(DataFormat.getAmount(row.amount == null ? 0M : (decimal)row.amount));
                amount += total;
            }
            this.setBillMainValue("amount", amount);
            // The customer stays editable only while the bill has no live detail rows, so rows
            // already added cannot end up under a different customer.
            this.setBillMainEnable("customerId", details.Count==0);
        }

        public override void loadData(object row)
        {
            base.loadData(row);

            List<InvoiceDetail> details = entityMain.details.list.FindAll(v => v._state != RowState.Delete);

            // The same customer lock is applied after loading, because a saved bill may already
            // carry rows.
            this.setBillMainEnable("customerId", details.Count == 0);

        }
    

        public override object updateData()
        {
            // The cast throws InvalidCastException if the base returns anything other than an
            // InvoiceMain.
            return (InvoiceMain)base.updateData();

        }
     
        protected override void gridValueChanged(DataGridView grid, InvoiceDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
           
        }
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            // Header fields are looked up by field name, and any field missing from this layout is
            // skipped.
            if (control.FieldName.Equals("customerId"))
            {
                ListPopupEventArgs d = e as ListPopupEventArgs;
                if (d != null&&d.SelectedRow!=null)
                {
                    List <ControlItem> items= this.getControlItems();

                    ControlItem item = items.Find(v=>v.fieldName.Equals("contactMan"));
                    if(item!=null)
                        item.getControl().setValue(d.SelectedRow["contactMan"],true);
                    item = items.Find(v => v.fieldName.Equals("contactTel"));
                    if (item != null)
                    {
                        // If the customer's tel is null or empty, mobile fills the contact phone
                        // instead.
                        if (d.SelectedRow["tel"] != null && !string.IsNullOrEmpty(d.SelectedRow["tel"].ToString()))
                            item.getControl().setValue(d.SelectedRow["tel"],true);
                        else
                            item.getControl().setValue(d.SelectedRow["mobile"], true);
                    }
                    item = items.Find(v => v.fieldName.Equals("contactAddress"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["address"], true);
                    item = items.Find(v => v.fieldName.Equals("contactFax"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["fax"], true);
                    item = items.Find(v => v.fieldName.Equals("deptId"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["deptId"], true);
                    item = items.Find(v => v.fieldName.Equals("employeeId"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["employeeId"], true);
                    item = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (item != null)
                        item.getControl().setValue(d.SelectedRow["invoiceTypeId"], true);
                }
            }
        }
        protected override InvoiceDetail getAddDetail(Dictionary<string,object> dr)
        {
           // Every added row gets a fresh GUID id. Its amount starts at the source's uninvoiced
           // amount. For example, a bill of 1000 with 400 invoiced and 600 uninvoiced gives a new
           // row with amount 600.
           return new InvoiceDetail()
            {
                invoiceDetailId=Guid.NewGuid().ToString(),
                transId = getValueString("transId", dr),
                transNum = getValueString("transNum", dr),
                billTypeName = getValueString("billTypeName", dr),
                billTypeId = getValueString("billTypeId", dr),
                transDate = getValueDate("transDate", dr),
                billAmount = getValueNumber("billAmount", dr),
                uninvoicedAmount = getValueNumber("uninvoicedAmount", dr),
                invoicedAmount = getValueNumber("invoicedAmount", dr),
                amount = getValueNumber("uninvoicedAmount", dr)
            };
        }
    }
}
