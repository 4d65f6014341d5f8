/*
 * Payment expiry master record with nullable isCashBala; days is a string, so any arithmetic on it
 * needs parsing first.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class PaymentExpiry : EntityBase
    {
        public string paymentExpiryId { get; set; }
        public string paymentExpiryName { get; set; }
        public string code { get; set; }
        public string days { get; set; }
        public string description { get; set; }
        public string likeCode { get; set; }
        public bool? isCashBala { get; set; }
    }
}
