using System.Collections.Generic;
using ValteZo.Enums;

namespace ValteZo.Vo
{
    /// <summary>
    /// Definition of one grid column. Colours are HTML colours; serviceName is the
    /// PageComponentEnum name of the list a select column picks from.
    /// </summary>
    public class Column
    {
        public string field { get; set; }
        public string title { get; set; }
        public string headerTitle { get; set; }
        public string sortField { get; set; }
        public string format { get; set; }
        public string displayFormat { get; set; }
        public string backColor { get; set; }
        public string foreColor { get; set; }
        public string serviceName { get; set; }
        public List<string> batchFillFields { get; set; }

        public ColumnType? type { get; set; }

        public ColumnAlignEnum? align { get; set; }

        public int? width { get; set; }
        public bool? show { get; set; }
        public bool? readOnly { get; set; }
        public bool? editable { get; set; }
        public bool? fillWidth { get; set; }
        public bool? isCombin { get; set; }
        public bool? needSum { get; set; }
    }
}
