/*
 * Seven named choices for what a select button does when it is pressed.
 */
namespace ValteZo.Controls.Data
{
    /// <summary>
    /// 选择按钮的动作：List弹出下拉列表，其它打开列表服务的选择窗口
    /// </summary>
    public enum SelectButtonType
    {
        List,
        ListAndView,
        CodeNameSelect,
        Show,
        TableSelect,
        列表,
        启动窗口
    }
}
