/*
 * Condition values: goods, unit, customer and invoice type ids, plus an integer type that defaults
 * to 0.
 */
namespace CytaNex.entity.Vo
{
    public class GoodsRelatePriceCond
    {
        public string goodsId { get; set; }
        public string goodsUnitId { get; set; }
        public string customerId { get; set; }
        public string invoiceType { get; set; }

        //类型
        public int type { get; set; }
    }
}
