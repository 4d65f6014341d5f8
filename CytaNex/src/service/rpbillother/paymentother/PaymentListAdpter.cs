/*
 * Empty list adapter used by the OTHER_PAY list service.
 */
using CytaNex.service.rpbillother;

namespace CytaNex.service.rpbillother.paymentother
{
    public class PaymentListAdpter : RpbillOtherListAdpter
    {
    }
}
