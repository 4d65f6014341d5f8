using System.Collections.Generic;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// XML attribute name to property name, for attributes stored under another name than the
    /// property they load into.
    /// </summary>
    public class ClassMap
    {
        public ClassMap()
        {
            Items = new Dictionary<string, string>();
        }

        public Dictionary<string, string> Items { get; set; }
    }
}
