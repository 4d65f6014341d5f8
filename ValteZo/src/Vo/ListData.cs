using System.Collections.Generic;

namespace ValteZo.Vo
{
    /// <summary>
    /// Reply of Form/list: the key field of the rows and the page of rows.
    /// </summary>
    public class ListData
    {
        public string keyField { get; set; }
        public Pageable data { get; set; }
        public List<string> relateFields { get; set; }
    }
}
