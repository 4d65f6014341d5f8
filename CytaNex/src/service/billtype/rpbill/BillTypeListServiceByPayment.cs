/*
 * Reuses BillTypeListService, overriding only the page component, which becomes
 * PCE_BILL_ID_INIT_RP_PAYMENT.
 */
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Enums;

namespace CytaNex.service.billtype.rpbill
{
    public class BillTypeListServiceByPayment : BillTypeListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PCE_BILL_ID_INIT_RP_PAYMENT;
        }
    }
}
