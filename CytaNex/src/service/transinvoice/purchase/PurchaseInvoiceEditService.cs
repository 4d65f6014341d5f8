/*
 * Invoice edit service for purchase bills. It gives the shared InvoiceEditService its bill type id
 * and page component.
 */
using ValteZo.Enums;
using ValteZo.Common;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.menus;
using CytaNex.service.transorder;
using CytaNex.service.transorder.sales;
using CytaNex.service.transorder.purchase;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ValteZo.Service;

namespace CytaNex.service.transinvoice.purchase
{
    class PurchaseInvoiceEditService : InvoiceEditService
    {








        public override string getBillTypeId()
        {
            return "20024";
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.PURCHASE_INVOICE_EDIT;
        }

        /// <summary>
        /// The loaded invoice header is returned unchanged, and isCreate is ignored.
        /// </summary>
        public override InvoiceMain getLoadTransMain(InvoiceMain transMain, bool isCreate)
        {
            return transMain;
        }


    }
}
