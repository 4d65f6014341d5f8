/*
 * Clearing type master record that points at one clearing account through clearingAccountId and
 * carries nullable sys, disabled and isCashBala flags.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class ClearingType:EntityBase
    {
        public string clearingTypeId { get; set; }
        public string clearingTypeName { get; set; }
        public string code { get; set; }
        public string description { get; set; }
        public string clearingAccountId { get; set; }
        public bool? sys { get; set; }
        public bool?  disabled { get; set; }
        public bool? isCashBala { get; set; }
    }
}
