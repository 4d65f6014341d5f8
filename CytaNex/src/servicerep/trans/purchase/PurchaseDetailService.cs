/*
 * Report service for the supplierTransByBill page. Each getListAdpter call returns a new
 * RepByBillListAdpter tagged with that component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.trans.purchase
{
    public class PurchaseDetailService:RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.supplierTransByBill;
        }

        public override IListAdpter getListAdpter()
        {
            RepByBillListAdpter adpter = new RepByBillListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }

    }
}
