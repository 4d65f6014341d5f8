using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Alignment of a grid column.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ColumnAlignEnum
    {
        Left = 0,
        Center = 1,
        Right = 2
    }
}
