/*
 * Backs the stock summary report. It names the page RepJxcSummary and gives out a
 * RepJxcSummaryListAdpter tagged with that same page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.inv
{
    public class RepJxcSummaryService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.RepJxcSummary;
        }

        public override IListAdpter getListAdpter()
        {
            RepJxcSummaryListAdpter listener = new RepJxcSummaryListAdpter();
            listener.setPageComponentEnum(getPageComponentEnum());
            return listener;
        }
    }
}
