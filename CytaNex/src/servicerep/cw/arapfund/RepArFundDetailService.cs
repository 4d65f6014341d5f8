/*
 * Report service for the Acc_Rep_ARFundDetail page. Its getListAdpter returns a
 * RepArFundDetailListAdpter tagged with that page component, so rows open their originating bills.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw.arapfund
{
    public class RepArFundDetailService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_ARFundDetail;

        }

        public override IListAdpter getListAdpter()
        {

            RepArFundDetailListAdpter   listAdpter = new RepArFundDetailListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
