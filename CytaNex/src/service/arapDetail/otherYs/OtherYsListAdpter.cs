/*
 * Empty adapter for OtherYs lists; all behavior comes from ArapDetailIncexpListAdpter.
 */
using ValteZo.Service.Common;

namespace CytaNex.service.arapDetail.otherYs
{
    public class OtherYsListAdpter : ArapDetailIncexpListAdpter
    {
    }
}
