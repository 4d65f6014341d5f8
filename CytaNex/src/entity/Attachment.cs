/*
 * Plain data holder for an attachment. It holds a name, extension, type, status, a related id and
 * approval fields, with the content itself kept in the string data. It has no base class and no
 * methods.
 */
using System;

namespace CytaNex.entity
{
    public class Attachment
    {
        public Attachment()
        {
        }

        public string attachmentId { get; set; }

        public string attachmentName { get; set; }

        public string extName { get; set; }

        public string data { get; set; }

        public string type { get; set; }

        public string relateId { get; set; }

        public string description { get; set; }

        public string status { get; set; }

        public string createUser { get; set; }

        public string apprUser { get; set; }

        public DateTime? apprDate { get; set; }

        public DateTime? createDate { get; set; }
    }
}
