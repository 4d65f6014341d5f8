/*
 * Supplies the purchase-invoice list: the PURCHASE_INVOICE page enum and a
 * PurchaseInvoiceEditService, both passed to a plain InvoiceListAdpter. PurchaseInvoiceListAdpter
 * only calls the base constructor.
 */
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Common;
using CytaNex.service.warehouse;
using CytaNex.entity;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.transinvoice.purchase
{
    //采购发票列表服务定义
    class PurchaseInvoiceListService : InvoiceListService
    {
        public override IListAdpter getListAdpter()
        {
            // The adapter's page enum and edit service come from the overrides below, which set
            // this list apart from the sales one.
            InvoiceListAdpter adpter = new InvoiceListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
        protected override InvoiceEditService getEditService() => new PurchaseInvoiceEditService();
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PURCHASE_INVOICE;
        }
    }
    //采购发票列表适配器
    public class PurchaseInvoiceListAdpter : InvoiceListAdpter
    {
        public PurchaseInvoiceListAdpter() : base() { }
    }
}
