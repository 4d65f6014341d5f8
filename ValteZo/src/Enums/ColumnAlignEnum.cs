using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Alignment of a grid column.
    /// </summary>
    // Spellings of one member share its value. Enum.ToString finds a name by a binary search
    // over the values in declared order, so each group is ordered for that search to land on
    // the member's own name.
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ColumnAlignEnum
    {
        Left = 0,
        CENTER = Center,
        Center = 1,
        Right = 2,
        RIGHT = Right
    }
}
