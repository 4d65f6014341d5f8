/*
 * Edit service for purchase-in stock bills, bound to PURCHASE_IN_STOCK_EDIT; it returns new and
 * loaded bills unchanged.
 */
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using Newtonsoft.Json.Linq;
using CytaNex.menus;

namespace CytaNex.service.trans.inv
{
    public class PurchaseInEditService : TransEditService
    {

        public PurchaseInEditService()
        {
            // IsDialog is cleared when the service is built, and the purchase-in list service
            // never sets it back.
            IsDialog = false;

        }
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.PURCHASE_IN_STOCK_EDIT;
        }

        public override TransMain getLoadTransMain(TransMain transMain, bool isCreate)
        {

            return transMain;
        }
    }
}
