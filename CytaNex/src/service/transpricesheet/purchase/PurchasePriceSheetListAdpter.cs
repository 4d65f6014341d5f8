/*
 * Purchase list adapter with no members of its own; PurchasePriceSheetListService configures it.
 */
using ValteZo.Service.Common;

namespace CytaNex.service.transpricesheet.purchase
{
    public class PurchasePriceSheetListAdpter : CommonListByBillAdpter
    {
    }
}
