/*
 * Report service for the Acc_Rep_APFundDetail page. Its getListAdpter returns a
 * RepApFundDetailListAdpter tagged with that page component, so rows open their originating bills.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw.arapfund
{
    public class RepApFundDetailService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_APFundDetail;

        }

        public override IListAdpter getListAdpter()
        {

            RepApFundDetailListAdpter   listAdpter = new RepApFundDetailListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
