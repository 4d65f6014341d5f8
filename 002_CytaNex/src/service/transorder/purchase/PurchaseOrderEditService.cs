using ValteZo.Service.Base;
using ValteZo.Vo;
using ValteZo.Vo.Config;
using ValteZo.Printer;
using ValteZo.Enums;
using ValteZo.Service.Common;
using ValteZo.Common;
using BestForm.Service;
using Newtonsoft.Json;
using CytaNex.menus;
using CytaNex.service.commoninvoice;
using CytaNex.entity;
using Newtonsoft.Json.Linq;
using static CytaNex.service.OtherInterface.ReceiptDTO;
using ValteZo.Service.Message;
using ValteZo.Vo.InputItem;
using CytaNex.Properties;
using CytaNex.interfaces;
using BestForm.Components;

namespace CytaNex.service.transorder.purchase
{
    /// <summary>
    /// Purchase order editor, handed to every adapter that the purchase list service builds.
    /// </summary>
    public class PurchaseOrderEditService : OrderEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.PURCHASE_ORDER;
        }



        /// <summary>
        /// Purchase order bill type id, which must stay distinct from the sales order's 2002.
        /// </summary>
        public override string getBillTypeId()
        {
            return "2001";
        }



        /// <summary>
        /// The header passes through unchanged, whether creating or loading.
        /// </summary>
        public override OrderMain getLoadTransMain(OrderMain transMain, bool isCreate)
        {
            return transMain;
        }



    }
}
