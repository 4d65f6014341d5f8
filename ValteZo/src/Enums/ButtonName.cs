using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Toolbar buttons and the keys of a page's actionList (ButtonStatus.key). A button's
    /// Name is its ButtonName.ToString(), which is also the key it is looked up by.
    /// </summary>
    // ExportExcel stays as a second name of Export: the stand-in server accepts it as an action
    // key, and actionList keys are read into this enum. Enum.ToString finds a name by a binary
    // search over the values in declared order, so it is declared before Export for that search
    // to land on Export.
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ButtonName
    {
        None = 0,
        New = 1,
        Save = 2,
        Delete = 3,
        View = 4,
        Close = 5,
        Refresh = 6,
        Filter = 7,
        Print = 8,
        ExportExcel = Export,
        Export = 9,
        Import = 10,
        GridSetting = 11,
        Approl = 12,
        UnApprol = 13,
        PushDown = 14,
        导入单据 = 15
    }
}
