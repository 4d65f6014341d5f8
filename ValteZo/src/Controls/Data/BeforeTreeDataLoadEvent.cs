using System.Windows.Forms;

namespace ValteZo.Controls.Data
{
    /// <summary>
    /// 树选择框的事件
    /// </summary>
    public class BeforeTreeDataLoadEvent{
        /// <summary>
        /// 表示选择树特殊处理
        /// </summary>
        public bool cancel=false;
    }
}
