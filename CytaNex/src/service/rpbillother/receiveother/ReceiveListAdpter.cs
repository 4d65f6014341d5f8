/*
 * Empty list adapter used by the OTHER_RECEIVE list service.
 */
using CytaNex.service.rpbillother;

namespace CytaNex.service.rpbillother.receiveother
{
    public class ReceiveListAdpter : RpbillOtherListAdpter
    {
    }
}
