/*
 * Empty abstract base that the OtherYf and OtherYs list adapters share, adding nothing to
 * CommonListByBillAdpter.
 */
using ValteZo.Service.Common;

namespace CytaNex.service.arapDetail
{
    public abstract class ArapDetailIncexpListAdpter : CommonListByBillAdpter
    {
    }
}
