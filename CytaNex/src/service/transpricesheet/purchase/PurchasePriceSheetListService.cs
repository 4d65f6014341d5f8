/*
 * Builds the purchase price sheet list. getListAdpter creates a PurchasePriceSheetListAdpter, tags
 * it with the component from getPageComponentEnum and attaches a new
 * PurchasePriceSheetEditService, so sheets opened from the list use the purchase bill type.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Service.Common;

namespace CytaNex.service.transpricesheet.purchase
{
    public class PurchasePriceSheetListService : PriceSheetListService
    {
        public override IListAdpter getListAdpter()
        {
            var listAdpter = new PurchasePriceSheetListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            // Each getListAdpter call creates a new editor, whose getComponent reports the same
            // 采购价单列表 as the adapter.
            listAdpter.editService = getEditService();
            return listAdpter;
        }

        protected override PriceSheetEditService getEditService()
        {
            return new PurchasePriceSheetEditService();
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.采购价单列表;
        }
    }
}
