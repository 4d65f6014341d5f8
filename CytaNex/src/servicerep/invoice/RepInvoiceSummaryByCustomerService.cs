/*
 * Backs the customer invoice summary report. It names the page RepInvoiceSummaryByCustomer and
 * gives out a RepInvoiceSummaryByCustomerListAdpter tagged with that same page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;
namespace CytaNex.servicerep.invoice
{
    public class RepInvoiceSummaryByCustomerService:RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.RepInvoiceSummaryByCustomer;
        }

        public override IListAdpter getListAdpter()
        {
            RepInvoiceSummaryByCustomerListAdpter listener = new RepInvoiceSummaryByCustomerListAdpter();
            listener.setPageComponentEnum(getPageComponentEnum());
            return listener;
        }
    }
}
