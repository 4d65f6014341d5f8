using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Toolbar buttons and the keys of a page's actionList (ButtonStatus.key). A button's
    /// Name is its ButtonName.ToString(), which is also the key it is looked up by.
    /// </summary>
    // Spellings of one member share its value. Enum.ToString finds a name by a binary search
    // over the values in declared order, so each group is ordered for that search to land on
    // the member's own name.
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ButtonName
    {
        CONFIRM = None,
        None = 0,
        ADD = New,
        add = New,
        New = 1,
        add3 = New,
        新建 = New,
        保存 = Save,
        ButtonSave = Save,
        Save = 2,
        save = Save,
        btnEdit = Save,
        Insert = Save,
        DELETE = Delete,
        Delete = 3,
        delete = Delete,
        remove3 = Delete,
        QUERY_DETAIL = View,
        viewDetail = View,
        View = 4,
        CLOSE = Close,
        Close = 5,
        close = Close,
        REFRESH = Refresh,
        Refresh = 6,
        refresh = Refresh,
        Filter = 7,
        FILTER = Filter,
        PRINT = Print,
        Print = 8,
        ExportExcel = Export,
        Export = 9,
        DOWN = Export,
        Import = 10,
        GridSetting = 11,
        Approl = 12,
        UnApprol = 13,
        PushDown = 14,
        导入单据 = 15
    }
}
