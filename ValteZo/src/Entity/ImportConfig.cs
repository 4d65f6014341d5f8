/*
 * Describes an import: a title, whether template data exists, and the fields, each with a name, a
 * title, a null flag and a type.
 */
using System;
using System.Collections.Generic;

namespace ValteZo.Entity
{
    public class ImportConfig
    {
        public String title { set; get; }

        public bool hasTemplateData { set; get; }

        public List<ImportField> items { get; set; }

    }

    public class ImportField
    {
        public String fieldName { get; set; }

        public String title { get; set; }

        public bool isNull { get; set; }

        public Common.IpFieldType type { get; set; }
    }
}
