/*
 * Backs the inventory report. It names the page RepInv and gives out a RepInvListAdpter tagged
 * with that same page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;
namespace CytaNex.servicerep.inv
{
    public class RepInvService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum() {
            return PageComponentEnum.RepInv;
        }

        public override IListAdpter getListAdpter() {
            RepInvListAdpter listener = new RepInvListAdpter();
            listener.setPageComponentEnum(getPageComponentEnum());
            return listener;
        }
    }
}
