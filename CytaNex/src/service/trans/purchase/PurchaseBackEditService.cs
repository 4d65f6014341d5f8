/*
 * Edit service for purchase return bills, bound to PURCHASE_BACK_EDIT. It returns bills unchanged
 * on load and clears IsDialog when it is built.
 */
using ValteZo.Controls;
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.trans.purchase
{
    public class PurchaseBackEditService : TransEditService
    {

        public PurchaseBackEditService()
        {
            IsDialog = false;

        }
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.PURCHASE_BACK_EDIT;
        }
        public override TransMain getLoadTransMain(TransMain transMain, bool isCreate)
        {

            return transMain;
        }
    }
}
