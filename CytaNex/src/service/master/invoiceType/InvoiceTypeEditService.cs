/*
 * Supplies the edit form and row data for InvoiceType records under the invoiceType component.
 * getForm caches one frmInvoiceTypeEdit, and every getCreateForm call replaces it with a new one.
 */
using System;
using CytaNex.entity.Master;
using ValteZo.BaseForm;
using ValteZo.Service.Base;
using ValteZo.Enums;

namespace CytaNex.service.master.invoiceType
{
    public class InvoiceTypeEditService : EditServiceBase
    {
        private frmInvoiceTypeEdit form = null;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmInvoiceTypeEdit();
            }
            return form;
        }
        protected override frmEditBase getCreateForm()
        {
            form = new frmInvoiceTypeEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<InvoiceType>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.invoiceType;
        }

        protected override object createRow()
        {
            // New rows are built directly instead of through createRowByDB, so invoiceTypeId, set
            // to a fresh GUID string, is the only field assigned here.
            return new InvoiceType()
            {
                invoiceTypeId = Guid.NewGuid().ToString()
            };
        }
    }
}
