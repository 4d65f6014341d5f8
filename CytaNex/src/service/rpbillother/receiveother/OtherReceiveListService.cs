/*
 * List service for the OTHER_RECEIVE page, pairing it with OtherReceiveEditService and
 * ReceiveListAdpter. Each getEditService call creates a new edit service, so the list adapter and
 * each selection adapter get separate instances with separate cached forms.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.service.rpbillother.receiveother;

namespace CytaNex.service.rpbillother.receiveother
{
    public class OtherReceiveListService : RpbillOtherListService
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.OTHER_RECEIVE;
        }

        protected override RpbillOtherEditService getEditService()
        {
            return new OtherReceiveEditService();
        }

        public override IListAdpter getListAdpter()
        {
            ReceiveListAdpter adpter = new ReceiveListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
    }
}
