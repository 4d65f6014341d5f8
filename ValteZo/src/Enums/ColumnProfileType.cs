using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Which column profile a grid setting edits: a list's columns or a bill's detail columns.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ColumnProfileType
    {
        ListColumn = 0,
        EditColumn = 1
    }
}
