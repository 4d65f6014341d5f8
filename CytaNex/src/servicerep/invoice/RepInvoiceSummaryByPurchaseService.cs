/*
 * Backs the supplier invoice summary report. It names the page RepInvoiceSummaryByPurchase and
 * gives out a RepInvoiceSummaryByPurchaseListAdpter tagged with that same page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;
namespace CytaNex.servicerep.invoice
{
    public class RepInvoiceSummaryByPurchaseService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.RepInvoiceSummaryByPurchase;
        }
        public override IListAdpter getListAdpter()
        {
            RepInvoiceSummaryByPurchaseListAdpter listener = new RepInvoiceSummaryByPurchaseListAdpter();
            listener.setPageComponentEnum(getPageComponentEnum());
            return listener;
        }
    }
}
