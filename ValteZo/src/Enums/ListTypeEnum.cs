using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// The kind of list a page is opened as; sent to the server as listType.
    /// </summary>
    // Spellings of one member share its value. Enum.ToString finds a name by a binary search
    // over the values in declared order, so each group is ordered for that search to land on
    // the member's own name.
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ListTypeEnum
    {
        default_list = List,
        列表 = List,
        normal = List,
        all = List,
        QUERY = List,
        关闭弹窗 = List,
        弹出表格 = List,
        编辑 = List,
        List = 0,
        edit = List,
        Select = SelectList,
        SELECT = SelectList,
        SelectList = 1,
        SELECT_OBJECT = SelectObject,
        SelectObject = 2,
        PopupList = 3,
        PopSingle = PopupList
    }
}
