/*
 * List service for the OTHER_PAY page, pairing it with OtherPaymentEditService and
 * PaymentListAdpter. Each getEditService call creates a new edit service, so the list adapter and
 * each selection adapter get separate instances with separate cached forms.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.service.rpbillother.paymentother;

namespace CytaNex.service.rpbillother.paymentother
{
    public class OtherPaymentListService : RpbillOtherListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.OTHER_PAY;
        }

        protected override RpbillOtherEditService getEditService()
        {
            return new OtherPaymentEditService();
        }

        public override IListAdpter getListAdpter()
        {
            PaymentListAdpter adpter = new PaymentListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
    }
}
