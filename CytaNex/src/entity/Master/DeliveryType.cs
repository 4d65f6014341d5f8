/*
 * Delivery type master record on EntityBase with an id, name, code, likeCode and description.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class DeliveryType : EntityBase
    {
        public string deliveryTypeId { get; set; }
        public string deliveryTypeName { get; set; }
        public string code { get; set; }
        public string likeCode { get; set; }
        public string description { get; set; }
    }
}
