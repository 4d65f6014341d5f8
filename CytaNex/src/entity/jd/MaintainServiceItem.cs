/*
 * Plain service item record whose itemId and itemName match fields on MaintainService lines. It
 * overrides no base members.
 */
using ValteZo.Entity;

namespace CytaNex.entity.jd
{
    public class MaintainServiceItem : EntityBase
    {
        public string itemId { get; set; }
        public string code { get; set; }
        public string itemName { get; set; }
        public decimal? amount { get; set; }

        public decimal? commission { get; set; }
        public string description { get; set; }
    }
}
