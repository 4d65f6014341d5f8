/*
 * Ties the purchase order list together. It builds a PurchaseOrderListAdpter, tags it with the
 * PURCHASE_ORDER component and attaches a PurchaseOrderEditService, so edits opened from the list
 * use the purchase order bill type.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service.transorder;
using CytaNex.service.transorder.purchase;
using CytaNex.service.transorder.sales;
using System.Windows.Forms;

namespace CytaNex.service.transorder.purchase
{
    public class PurchaseOrderListService : OrderListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PURCHASE_ORDER;
        }

        protected override OrderEditService getEditService()
        {
            return new PurchaseOrderEditService();
        }
        public override IListAdpter getListAdpter()
        {
            PurchaseOrderListAdpter listAdpter = new PurchaseOrderListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            // Each call builds a new edit service, so adapters never share one.
            listAdpter.editService = getEditService();
            return listAdpter;
        }
    }


}
