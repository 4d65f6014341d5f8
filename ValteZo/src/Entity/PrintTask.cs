/*
 * Print job record: the page type and key of what to print, parameters, the requesting user,
 * template, printer, server and catalog ids, plus descriptive text.
 */
using ValteZo.Common;
using System;

namespace ValteZo.Entity
{
    public class PrintTask
    {

        public String id {
            get;
            set;
        }
        public String pageType { get; set; }

        public String key { get; set; }

        public String param { get; set; }

        public String user { get; set; }

        public DateTime createTime { get; set; }

        public String pageTypeName { get; set; }
       
        public String templeteId { get; set; }

        public String printerName { get; set; }

        public String serverId { get; set; }

        public String catalogId { get; set; }

        public string description { get; set; }

        /// <summary>
        /// Joins id, page type and key with " - ", for example "7 - order - A1".
        /// </summary>
        public override string ToString()
        {
            return id+" - "+ pageType.ToString() +" - "+ key;
        }
    }
}
