/*
 * Backs the in/out detail report. It names the page RepInvInOutDetail and gives out a
 * RepInvInOutDetailListAdpter tagged with that same page component.
 */
using ValteZo.Enums;
using ValteZo.Vo;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.inv
{
    public class RepInvInOutDetailService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.RepInvInOutDetail;
        }

        public override IListAdpter getListAdpter() {
            RepInvInOutDetailListAdpter listener = new RepInvInOutDetailListAdpter();
            listener.setPageComponentEnum(getPageComponentEnum());
            return listener;
        }

    }
}
