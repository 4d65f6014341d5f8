/*
 * Version manifest: a title, a version string and notes, plus named items that each carry their
 * own version and url.
 */
using System;
using System.Collections.Generic;

namespace ValteZo.Entity
{
    public class Version
    {
        public String title { get; set; }

        public String ver { get; set; }

        public String verInfo { get; set; }

        public List<VersionInfo> items { get; set; }
    }

    public class VersionInfo
    {
        public String name { get; set; }

        public String ver { get; set; }

        public String url { get; set; }
    }
}
