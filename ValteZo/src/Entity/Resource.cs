/*
 * Stored resource record with a type, owning page, integer version, data string, default flag and
 * view URL. It displays as its title.
 */
using ValteZo.Common;
using System;

namespace ValteZo.Entity
{
    public class Resource
    {
        public String id { get; set; }

        public String type { get; set; }

        public String title { get; set; }

        public String pageId { get; set; }

        public String description { get; set; }

        public int ver { set; get; }

        public String data { get; set; }

        public bool isDefault { get; set; }

        public String appResourceId { get; set; }

        public String viewUrl { get; set; }

        /// <summary>
        /// Lists and combo boxes that call ToString show the title.
        /// </summary>
        public override string ToString()
        {
            return title;
        }
    }
}
