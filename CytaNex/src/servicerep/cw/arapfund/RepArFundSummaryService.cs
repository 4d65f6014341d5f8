/*
 * Report service for the Acc_Rep_ARFundSummary page. Its getListAdpter returns a
 * RepArFundSummaryListAdpter tagged with that page component, so opening a row drills down to
 * customer detail.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw.arapfund
{
    public class RepArFundSummaryService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_ARFundSummary;

        }

        public override IListAdpter getListAdpter()
        {

            RepArFundSummaryListAdpter   listAdpter = new RepArFundSummaryListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
