namespace ValteZo.Controls.Data
{
    /// <summary>
    /// 输入的文本没有匹配的行时发出，设置Cancel保留文本
    /// </summary>
    public delegate void ValueValidEventHandler(object sender, dSelectBox.ValueValidEvent e);
}
