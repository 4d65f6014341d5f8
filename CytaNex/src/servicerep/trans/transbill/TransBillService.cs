/*
 * Report service for the transBill page. Each getListAdpter call returns a new TransBillListAdpter
 * tagged with that page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.trans.transbill
{
    public class TransBillService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.transBill;
        }

        public override IListAdpter getListAdpter()
        {
            TransBillListAdpter adpter = new TransBillListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }

    }
}
