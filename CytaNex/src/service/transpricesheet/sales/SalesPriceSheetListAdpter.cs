/*
 * Sales list adapter with no members of its own; SalesPriceSheetListService configures it.
 */
using ValteZo.Service.Common;

namespace CytaNex.service.transpricesheet.sales
{
    public class SalesPriceSheetListAdpter : CommonListByBillAdpter
    {
    }
}
