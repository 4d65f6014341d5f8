/*
 * Supplies the sales-invoice list: the SALES_INVOICE page enum and a SalesInvoiceEditService, both
 * handed to a plain InvoiceListAdpter. SalesInvoiceListAdpter only calls the base constructor.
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
    //销售发票列表服务定义
    class SalesInvoiceListService : InvoiceListService
    {
        public override IListAdpter getListAdpter()
        {
            // A new adapter and edit service are made on each call, so no state is shared between
            // list screens.
            InvoiceListAdpter adpter = new InvoiceListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
        protected override InvoiceEditService getEditService() => new SalesInvoiceEditService();
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.SALES_INVOICE;
        }

    }
    //销售发票列表适配器
    public class SalesInvoiceListAdpter : InvoiceListAdpter
    {
        public SalesInvoiceListAdpter() : base() { }
    }
}
