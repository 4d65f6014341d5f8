/*
 * Empty adapter for OtherYf lists; all behavior comes from ArapDetailIncexpListAdpter.
 */
using ValteZo.Service.Common;

namespace CytaNex.service.arapDetail.otherYf
{
    public class OtherYfListAdpter : ArapDetailIncexpListAdpter
    {
    }
}
