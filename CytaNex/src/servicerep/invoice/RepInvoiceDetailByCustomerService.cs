using System.Collections.Generic;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.invoice
{
    /// <summary>
    /// Sales invoice detail (rows of RepInvoiceDetail): invoices and receipts with the invoice
    /// balance the server runs on. Opened from the menu for all customers, or from the summary for
    /// one customer, the balance then starting from that row's opening amount.
    /// </summary>
    public class RepInvoiceDetailByCustomerService : RepServiceBase
    {
        private Dictionary<string, object> defaultWhere;

        public RepInvoiceDetailByCustomerService()
        {
        }

        public RepInvoiceDetailByCustomerService(string customerId, decimal initAmt)
        {
            defaultWhere = new Dictionary<string, object>();
            defaultWhere["customerId"] = customerId;
            defaultWhere["initAmt"] = initAmt;
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.RepInvoiceDetailByCustomer;
        }

        public override IListAdpter getListAdpter()
        {
            RepByBillListAdpter adpter = new RepByBillListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.DefaultWhere = defaultWhere;
            return adpter;
        }
    }
}
