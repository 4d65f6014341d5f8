/*
 * Edit service for the OTHER_RECEIVE page component. It inherits all loading, form and validation
 * behaviour and getLoadTransMain returns loaded bills unchanged.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.rpbillother.receiveother
{
    public class OtherReceiveEditService : RpbillOtherEditService
    {
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.OTHER_RECEIVE;
        }

        public override RpbillOther getLoadTransMain(RpbillOther transMain, bool isCreate)
        {
            return transMain;
        }

    }
}
