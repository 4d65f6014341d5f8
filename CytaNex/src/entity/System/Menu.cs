/*
 * Menu tree node: items holds child menus recursively, and ToString shows the title.
 */
using System.Collections.Generic;

namespace CytaNex.entity.System
{
    public class Menu
    {
        public string title { get; set; }
        public string icon { get; set; }
        public string component { get; set; }
        public List<Menu> items { get; set; }
        public bool? enabled { get; set; }

        public override string ToString()
        {
            return this.title;
        }
    }
}
