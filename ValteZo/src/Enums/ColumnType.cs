using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Editor kind of a grid column; a column without a type is plain text.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ColumnType
    {
        CheckBox = 0,
        ComboBox = 1,
        SelectBox = 2,
        SelectGrid = 3,
        ContextMenu = 4,
        UnitColumn = 5
    }
}
