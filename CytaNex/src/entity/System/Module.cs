/*
 * Top-level grouping that holds a title and a list of Menu trees.
 */
using System.Collections.Generic;

namespace CytaNex.entity.System
{
    public class Module
    {
        public string title { get; set; }

        public List<Menu> items { get; set; }

    }
}
