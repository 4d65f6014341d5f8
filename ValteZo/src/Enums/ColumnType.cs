using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Editor kind of a grid column; a column without a type is plain text.
    /// </summary>
    // Spellings of one member share its value. Enum.ToString finds a name by a binary search
    // over the values in declared order, so each group is ordered for that search to land on
    // the member's own name.
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ColumnType
    {
        LOV = CheckBox,
        CheckBox = 0,
        ComboBox = 1,
        SelectBox = 2,
        SelectGrid = 3,
        ContextMenu = 4,
        UnitColumn = 5
    }
}
