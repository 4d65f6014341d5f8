/*
 * Report service for the supplierOrderByBill page. Each getListAdpter call returns a new
 * RepByBillListAdpter tagged with that component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.order.purchase
{
    public class PurchaseOrderDetailService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.supplierOrderByBill;
        }

        public override IListAdpter getListAdpter()
        {
            RepByBillListAdpter adpter = new RepByBillListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }

    }


}
