/*
 * Supplies the purchase settings that the shared PriceSheetEditService base asks for: a fixed bill
 * type id, the 采购价单列表 page component, and the price sheet passed back unchanged on load.
 */
using ValteZo.Controls;
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.transpricesheet.purchase
{
    public class PurchasePriceSheetEditService : PriceSheetEditService
    {
        public PurchasePriceSheetEditService()
        {
            // Opens the editor as a non-dialog page; the sales editor does not set IsDialog.
            IsDialog = false;
        }

        public override string getBillTypeId()
        {         
            return "20023";
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.采购价单列表;
        }

        /// <summary>
        /// Returns the same object for both create and load, so no purchase-specific defaults are
        /// applied.
        /// </summary>
        public override PriceSheet getLoadTransMain(PriceSheet transMain, bool isCreate)
        {
            return transMain;
        }
    }
}
