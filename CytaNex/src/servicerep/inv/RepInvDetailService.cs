/*
 * Backs the inventory detail report. It names the page RepInvDetail and gives out a
 * RepInvDetailAdpter tagged with that same page component, so the adapter and the service refer to
 * one page.
 */
using System.Windows.Forms;
using ValteZo.Vo;
using CytaNex.servicerep.common;
using ValteZo.Enums;
using ValteZo.Service.Base;
namespace CytaNex.servicerep.inv
{
    public class RepInvDetailService:RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.RepInvDetail;
        }

        public override IListAdpter getListAdpter() {
            RepInvDetailAdpter listener = new RepInvDetailAdpter();
            listener.setPageComponentEnum(getPageComponentEnum());
            return listener;
        }
    }
}
