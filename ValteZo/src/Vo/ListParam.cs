using System.Collections.Generic;
using ValteZo.Enums;

namespace ValteZo.Vo
{
    /// <summary>
    /// Body of Form/list: the page, the kind of list, the paging and the filter (field to value).
    /// </summary>
    public class ListParam
    {
        public PageComponentEnum type { get; set; }

        public ListTypeEnum listType { get; set; }

        public bool showConfig { get; set; }
        public PageVo page { get; set; }
        public Dictionary<string, object> filter { get; set; } = new Dictionary<string, object>();
    }
}
