using System.Collections.Generic;

namespace ValteZo.Vo
{
    /// <summary>
    /// One page of a list reply: result is the array of rows, footer the object of totals (or
    /// null), currentPage the page the server returned.
    /// </summary>
    public class Pageable
    {
        public object result { get; set; }
        public object footer { get; set; }
        public int currentPage { get; set; }
        public List<Column> columns { get; set; }
    }
}
