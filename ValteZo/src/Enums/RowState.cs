using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// Edit state of a detail row; DetailListBase.update sorts rows into inserts, updates and
    /// deletes by it.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum RowState
    {
        Unknown = 0,
        Add = 1,
        Modify = 2,
        Delete = 3
    }
}
