/*
 * Report service for the custProfitTransByBill page. Each getListAdpter call returns a new
 * RepByBillListAdpter tagged with that component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.trans.profit
{
    public class SalesDetailByProfitService:RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.custProfitTransByBill;
        }

        public override IListAdpter getListAdpter()
        {
            RepByBillListAdpter adpter = new RepByBillListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }

    }
}
