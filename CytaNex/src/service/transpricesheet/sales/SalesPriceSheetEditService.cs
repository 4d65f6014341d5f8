/*
 * Sales counterpart of the purchase editor: a different fixed bill type id, the 销售价单列表 component,
 * and the loaded sheet returned as is.
 */
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.transpricesheet.sales
{
    public class SalesPriceSheetEditService : PriceSheetEditService
    {
        public override string getBillTypeId()
        {
            return "20021";
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.销售价单列表;
        }


        /// <summary>
        /// isCreate is ignored, and the same object comes back.
        /// </summary>
        public override PriceSheet getLoadTransMain(PriceSheet transMain, bool isCreate)
        {
            return transMain;
        }
    }
}
