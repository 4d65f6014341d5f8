using ValteZo.Enums;

namespace ValteZo.Vo
{
    /// <summary>
    /// One applied filter: field, value and the caption of its field (text).
    /// </summary>
    public class FilterItemValue
    {
        public string field { get; set; }
        public string text { get; set; }
        public object value { get; set; }

        public ConditionType conditionType { get; set; }
    }
}
