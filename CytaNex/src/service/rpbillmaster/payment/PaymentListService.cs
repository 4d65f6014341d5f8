/*
 * Wires the payment list page: it names the CytaNex_service_rpbillPayment component and hands each
 * adapter a new PaymentEditService.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.rpbillmaster.payment
{
    public class PaymentListService : RpbillListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.CytaNex_service_rpbillPayment;
        }
        protected override RpbillEditService getEditService()
        {
            return new PaymentEditService();
        }

        public override IListAdpter getListAdpter()
        {
            // Built the same way as the base class's selection adapters, so the main list and the
            // pickers share a component and an edit service type.
            PaymentListAdpter adapter = new PaymentListAdpter();
            adapter.setPageComponentEnum(getPageComponentEnum());

            // ∮ 设置修改服务类
            adapter.editService = getEditService();

            return adapter;
        }
    }
}
