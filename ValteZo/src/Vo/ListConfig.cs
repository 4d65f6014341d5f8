using System.Collections.Generic;
using ValteZo.Common;

namespace ValteZo.Vo
{
    /// <summary>
    /// Reply of Form/getListConfig: title, columns, filter items, quick filters and button states.
    /// </summary>
    public class ListConfig
    {
        public string title { get; set; }
        public List<Column> columns { get; set; }
        public List<FilterItem> filterItems { get; set; }
        public List<FilterTag> tagFilters { get; set; }
        public List<ButtonStatus> actionList { get; set; }
    }
}
