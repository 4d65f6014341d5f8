/*
 * Backs the warehouse inventory report. It names the page RepWchInv and gives out a
 * RepWchInvListAdpter tagged with that same page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;
namespace CytaNex.servicerep.inv
{
    public class RepWchInvService:RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum() {
            return PageComponentEnum.RepWchInv;
        }
        public override IListAdpter getListAdpter()
        {
            RepWchInvListAdpter listener = new RepWchInvListAdpter();
            listener.setPageComponentEnum(getPageComponentEnum());
            return listener;
        }
    }
}
