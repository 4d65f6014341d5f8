using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Which column profile a grid setting edits: a list's columns or a bill's detail columns.
    /// </summary>
    // Spellings of one member share its value. Enum.ToString finds a name by a binary search
    // over the values in declared order, so each group is ordered for that search to land on
    // the member's own name.
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ColumnProfileType
    {
        ListColumn = 0,
        EDIT = EditColumn,
        edit = EditColumn,
        GridProfile = EditColumn,
        EditColumn = 1,
        pageOnly = EditColumn,
        列表设置 = EditColumn,
        单据 = EditColumn,
        单据编辑表头 = EditColumn,
        表格形态 = EditColumn
    }
}
