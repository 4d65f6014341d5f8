using ValteZo.Service.Common;
using ValteZo.Service.Base;
using ValteZo.Vo;
using CytaNex.menus;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace CytaNex.service.rpbillmaster.receive
{
    // 收款单列表服务适配器
    public class ReceiveListAdpter : RpbillListAdpter
    {
    }
}
