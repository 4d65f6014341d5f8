/*
 * List service for purchase return bills. Its list adapter is a PurchaseBackListAdpter bound to
 * PURCHASE_BACK_EDIT and gets a new PurchaseBackEditService for edits. PurchaseBackListAdpter
 * keeps the shared transaction list adapter's behaviour unchanged.
 */
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.trans.purchase
{
    public class PurchaseBackListService : TransListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PURCHASE_BACK_EDIT;
        }

        protected override TransEditService getEditService()
        {
            return new PurchaseBackEditService();
        }


        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new PurchaseBackListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }

    }
    
    public class PurchaseBackListAdpter : TransListAdpter
    {

    }
}
