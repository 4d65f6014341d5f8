/*
 * Income/expense type master record tied to a bill type through billTypeId, with a number, a
 * likeCode and nullable sys, disabled and unoperating flags.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class IncexpType : EntityBase
    {
        public string incexpTypeId { get; set; }
        public string incexpTypeName { get; set; }
        public string billTypeId { get; set; }
        public string likeCode { get; set; }
        /// <summary>
        /// Spelled desciption here, unlike the description property on the other records, so any
        /// name-based mapping must use this exact spelling.
        /// </summary>
        public string desciption { get; set; }
        public string incexpTypeNum { get; set; }
        public bool? sys { get; set; }
        public bool? disabled { get; set; }
        public bool? unoperating { get; set; }
    }
}
