using CytaNex.servicerep.common;

namespace CytaNex.servicerep.trans.transbill
{
    /// <summary>
    /// Bill query list: a row opens its bill, returns are painted red (RepByBillListAdpter).
    /// </summary>
    public class TransBillListAdpter : RepByBillListAdpter
    {
    }
}
