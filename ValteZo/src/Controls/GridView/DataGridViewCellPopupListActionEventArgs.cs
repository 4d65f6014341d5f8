/*
 * Event argument and delegate types for a select grid column. The popup-list argument carries the
 * cell position in and the handler's answer out. Valid decides whether a popup should appear. The
 * remaining delegates pair each cell event with its argument type.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Controls.GridView
{
    /// <summary>
    /// 选择列弹出列表之前请求数据：处理者填Data、DispField、ApplyFields（逗号分隔，选中后写入行对象的字段）
    /// 和ListWidth，或者给出菜单cms；设置Cancel不弹出。
    /// </summary>
    public class DataGridViewCellPopupListActionEventArgs : EventArgs
    {
        public int RowIndex;
        public int ColumnIndex;
        public bool Cancel;
        public int ListWidth;
        public List<JObject> Data;
        public string DispField;
        public string ApplyFields;
        public ContextMenuStrip cms;

        public bool Valid()
        {
            // True only when not cancelled and either rows or a menu was supplied. With Data set
            // but Cancel true, the result is false. With Data and cms both null, it is false even
            // without Cancel.
            return !Cancel && (Data != null || cms != null);
        }
    }

    /// <summary>
    /// 选择表格列输入时的查找关键字
    /// </summary>
    public class DataGridViewCellSearchKeyChangedEventArgs : EventArgs
    {
        public string SearchKey;
    }

    public delegate void CellPopupList(object sender, DataGridViewCellPopupListActionEventArgs e);
    public delegate void CellBeforeDropDown(object sender, DataGridViewCellBeforeDropDown e);
    public delegate void CellBeforeSetValue(object sender, DataGridViewCellBeforeSetValue e);
    public delegate void CellAfterSetValue(object sender, DataGridViewCellAfterSetValue e);
    public delegate void CellSearchKeyChanged(object sender, DataGridViewCellSearchKeyChangedEventArgs e);
}
