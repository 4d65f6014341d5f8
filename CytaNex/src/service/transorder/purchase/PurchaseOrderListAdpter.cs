/*
 * Purchase order list adapter with no behaviour beyond OrderListAdpter.
 */
namespace CytaNex.service.transorder.purchase
{
    public class PurchaseOrderListAdpter : OrderListAdpter
    {
    }
}
