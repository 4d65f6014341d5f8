/*
 * Carries the row picked in PopupGrid or PopupList to ItemClick handlers: the whole row as a
 * dictionary, its display text, and the value-field value, which is null when the row lacks that
 * field.
 */
using System;
using System.Collections.Generic;

namespace ValteZo.Controls.Popup
{
    /// <summary>
    /// 弹出列表选中的行：整行数据、显示文本和值
    /// </summary>
    public class ListPopupEventArgs : EventArgs
    {
        public ListPopupEventArgs(Dictionary<string, object> row, string text, object value)
        {
            SelectedRow = row;
            SelectText = text;
            SelectValue = value;
        }

        public Dictionary<string, object> SelectedRow { get; private set; }

        public string SelectText { get; private set; }

        public object SelectValue { get; private set; }
    }

    public delegate void ListPopupEventHandler(object sender, ListPopupEventArgs e);
}
