/*
 * Invoice type master record with a nullable tax value beside its code, likeCode and description,
 * plus nullable sys and invoiceFlag flags.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class InvoiceType:EntityBase
    {
        public string invoiceTypeId { get; set; }
        public string invoiceTypeName { get; set; }
        public string code { get; set; }
        public decimal? tax { get; set; }
        public string description { get; set; }
        public string likeCode { get; set; }
        public bool? sys { get; set; }
        public bool? invoiceFlag { get; set; }
    }
}
