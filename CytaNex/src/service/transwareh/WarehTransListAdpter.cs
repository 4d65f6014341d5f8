/*
 * Adapter subclass of CommonListByBillAdpter that adds no members and inherits all its behaviour.
 */
using ValteZo.Service.Common;
using System.Windows.Forms;
using Newtonsoft.Json;
using ValteZo.Enums;
using ValteZo.Service.Base;
namespace CytaNex.service.transwareh
{
    public class WarehTransListAdpter : CommonListByBillAdpter
    {

    }
}
