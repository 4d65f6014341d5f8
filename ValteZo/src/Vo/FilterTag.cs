using System.Collections.Generic;

namespace ValteZo.Vo
{
    /// <summary>
    /// A quick filter of a list: a title and the filter values it applies.
    /// </summary>
    public class FilterTag
    {
        public string tagId { get; set; }
        public string title { get; set; }
        public bool? isDefault { get; set; }
        public List<FilterItemValue> filters { get; set; }
    }
}
