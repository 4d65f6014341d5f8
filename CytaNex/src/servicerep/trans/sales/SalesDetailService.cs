/*
 * Report service for the custTransByBill page. Each getListAdpter call returns a new
 * RepByBillListAdpter tagged with that component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.trans.sales
{
    public class SalesDetailService:RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.custTransByBill;
        }

        public override IListAdpter getListAdpter()
        {
            RepByBillListAdpter adpter = new RepByBillListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }

    }
}
