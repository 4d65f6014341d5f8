using ValteZo.Enums;
using ValteZo.Common;
using ValteZo.Printer;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Util;
using ValteZo.Vo;
using BestForm.Service;
using CytaNex.entity;
using CytaNex.Export;
using CytaNex.menus;
using CytaNex.service.commoninvoice;
using CytaNex.service.OtherInterface;
using CytaNex.service.transorder;
using CytaNex.service.transorder.sales;
using CytaNex.service.transorder.purchase;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static CytaNex.service.OtherInterface.ReceiptDTO;
using static CytaNex.Export.ExportUtil;
using ValteZo.Vo.Config;
using ValteZo.Service.Message;
using ValteZo.Vo.InputItem;
using BestForm.Components;
using ValteZo.Service;

namespace CytaNex.service.transinvoice.purchase
{
    /// <summary>
    /// Purchase invoice editor. It has no access modifier, so it is internal to its assembly.
    /// </summary>
    class PurchaseInvoiceEditService : InvoiceEditService
    {








        /// <summary>
        /// Kept as a string like the order ids, since rows are routed to list services by their
        /// billTypeId text.
        /// </summary>
        public override string getBillTypeId()
        {
            return "20024";
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.PURCHASE_INVOICE_EDIT;
        }

        /// <summary>
        /// The header passes through unchanged, whether creating or loading.
        /// </summary>
        public override InvoiceMain getLoadTransMain(InvoiceMain transMain, bool isCreate)
        {
            return transMain;
        }


    }
}
