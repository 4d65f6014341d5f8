using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ValteZo.Enums
{
    /// <summary>
    /// How a filter value is compared with its field.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ConditionType
    {
        EQ = 0
    }
}
