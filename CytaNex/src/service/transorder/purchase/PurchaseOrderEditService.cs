/*
 * Order edit service for purchase orders. It gives the shared OrderEditService the PURCHASE_ORDER
 * component and its bill type id.
 */
using ValteZo.Service.Base;
using ValteZo.Vo;
using ValteZo.Enums;
using ValteZo.Service.Common;
using ValteZo.Common;
using Newtonsoft.Json;
using CytaNex.menus;
using CytaNex.entity;
using Newtonsoft.Json.Linq;
using CytaNex.Properties;

namespace CytaNex.service.transorder.purchase
{
    public class PurchaseOrderEditService : OrderEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.PURCHASE_ORDER;
        }



        public override string getBillTypeId()
        {
            return "2001";
        }



        /// <summary>
        /// No purchase-specific change: the loaded header is returned as is, on both create and
        /// edit.
        /// </summary>
        public override OrderMain getLoadTransMain(OrderMain transMain, bool isCreate)
        {
            return transMain;
        }



    }
}
