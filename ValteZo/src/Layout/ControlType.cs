namespace ValteZo.Layout
{
    /// <summary>
    /// Editor kind of a layout or filter item; TextBox is the default.
    /// </summary>
    public enum ControlType
    {
        TextBox,
        SelectBox,
        SelectList,
        TreeBox,
        CheckBox,
        RadioBox,
        ComboBox,
        DateBox,
        MemoBox,
        DateFromTo
    }
}
