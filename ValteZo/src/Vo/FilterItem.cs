using System.Collections.Generic;
using ValteZo.Layout;

namespace ValteZo.Vo
{
    /// <summary>
    /// One field of a list's filter dialog. items are alternative fields the value may be kept
    /// under, options the choices of a radio box, values the {title,field} items of a combo box;
    /// relateId names the list a select box picks from.
    /// </summary>
    public class FilterItem
    {
        public string field { get; set; }
        public string title { get; set; }
        public ControlType type { get; set; }
        public string selectType { get; set; }
        public string relateId { get; set; }
        public List<FieldItem> items { get; set; }
        public List<OptionValue> options { get; set; }
        public List<object> values { get; set; }
    }
}
