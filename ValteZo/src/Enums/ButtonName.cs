using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Toolbar buttons and the keys of a page's actionList (ButtonStatus.key). A button's
    /// Name is its ButtonName.ToString(), which is also the key it is looked up by.
    /// </summary>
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
        Export = 9,
        Import = 10,
        GridSetting = 11,
        Approl = 12,
        UnApprol = 13,
        PushDown = 14,
        导入单据 = 15
    }
}
