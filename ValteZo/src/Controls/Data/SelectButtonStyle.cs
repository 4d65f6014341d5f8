/*
 * Six named appearance choices for a select button, picked by the control that draws it.
 */
namespace ValteZo.Controls.Data
{
    /// <summary>
    /// 选择按钮的外观：TextBoxButton图标在文本框内，SingleButton为单独按钮
    /// </summary>
    public enum SelectButtonStyle
    {
        TextBoxButton,
        SingleButton,
        CodeName,
        Down,
        OnlyButton,
        Phone
    }
}
