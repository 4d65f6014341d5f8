/*
 * Wires the receive list page: it names the CytaNex_service_receiveMent component and hands each
 * adapter a new ReceiveEditService.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.rpbillmaster.receive
{
    public class ReceiveListService : RpbillListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.CytaNex_service_receiveMent;
        }
        protected override RpbillEditService getEditService()
        {
            return new ReceiveEditService();
        }

        public override IListAdpter getListAdpter()
        {
            // Built the same way as the base class's selection adapters, so the main list and the
            // pickers share a component and an edit service type.
            ReceiveListAdpter adapter = new ReceiveListAdpter();
            adapter.setPageComponentEnum(getPageComponentEnum());

            // ∮ 设置修改服务类
            adapter.editService = getEditService();

            return adapter;
        }
    }
}
