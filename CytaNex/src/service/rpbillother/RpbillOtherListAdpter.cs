/*
 * Shared, empty base of the payment and receive list adapters.
 */
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.rpbillother
{
    public class RpbillOtherListAdpter : CommonListByBillAdpter
    {
    }
}
