/*
 * Edit service for the OTHER_PAY page component. It inherits all loading, form and validation
 * behaviour and returns loaded bills unchanged.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.rpbillother.paymentother
{
    public class OtherPaymentEditService : RpbillOtherEditService
    {
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.OTHER_PAY;
        }

        public override RpbillOther getLoadTransMain(RpbillOther transMain, bool isCreate)
        {
            return transMain;
        }

    }
}
