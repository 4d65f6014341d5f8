/*
 * Builds the sales price sheet list the same way as the purchase list service. It pairs a
 * SalesPriceSheetListAdpter with the 销售价单列表 component and a new SalesPriceSheetEditService.
 */
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.transpricesheet.sales
{
    public class SalesPriceSheetListService : PriceSheetListService
    {
        public override IListAdpter getListAdpter()
        {
            var listAdpter = new SalesPriceSheetListAdpter();
            // Both values come from this class's overrides, so the adapter and its editor both
            // report 销售价单列表.
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }


        protected override PriceSheetEditService getEditService()
        {
            return new SalesPriceSheetEditService();
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.销售价单列表;
        }
    }
}
