using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// The kind of list a page is opened as; sent to the server as listType.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ListTypeEnum
    {
        List = 0,
        SelectList = 1,
        SelectObject = 2,
        PopupList = 3
    }
}
