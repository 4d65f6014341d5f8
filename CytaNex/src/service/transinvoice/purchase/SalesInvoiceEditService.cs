/*
 * Sets up invoice editing for the SALES_INVOICE page with bill type "20022", and returns the
 * loaded invoice header unchanged whether it is new or existing.
 */
using ValteZo.Enums;
using CytaNex.entity;
using CytaNex.service.warehouse;
using Newtonsoft.Json.Linq;
using ValteZo.Common;

namespace CytaNex.service.transinvoice.purchase
{
    class SalesInvoiceEditService : InvoiceEditService
    {
        public override string getBillTypeId() => "20022";
        public override PageComponentEnum getComponent() => PageComponentEnum.SALES_INVOICE;
        public override InvoiceMain getLoadTransMain(InvoiceMain transMain, bool isCreate)
        {
            // isCreate is not used; the header the caller passes in is returned as it is.
            return transMain;
        }
    }
}
