/*
 * Import payload: rows as name-to-value maps, plus an overwrite flag and a clear-data flag.
 */
using System;
using System.Collections.Generic;

namespace ValteZo.Entity
{
    public class ImportData
    {
        //是否重复覆盖
        public bool canCover { get; set; }
        public bool clearData { get; set; }

        public List<Dictionary<String, Object>> list { get; set; }

    }
}
