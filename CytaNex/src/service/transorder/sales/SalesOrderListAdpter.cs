/*
 * Sales order list adapter with no behaviour beyond OrderListAdpter.
 */
namespace CytaNex.service.transorder.sales
{
    public class SalesOrderListAdpter : OrderListAdpter
    {
    }
}
