/*
 * Report service for the Acc_Rep_APFundSummary page. Its getListAdpter returns a
 * RepApFundSummaryListAdpter tagged with that page component, so opening a row drills down to
 * supplier detail.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw.arapfund
{
    public class RepApFundSummaryService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_APFundSummary;

        }

        public override IListAdpter getListAdpter()
        {

            RepApFundSummaryListAdpter listAdpter = new RepApFundSummaryListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
