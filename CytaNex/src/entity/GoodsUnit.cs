/*
 * One unit of measure for a goods item, linked by goodsId. It has its own barcode, price set and
 * last buy and sell values, mirroring the price fields on Goods.
 */
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// 商品单位
    /// </summary>
    public class GoodsUnit
    {
        public GoodsUnit()
        {
        }

        public string goodsUnitId { get; set; }

        public string goodsId { get; set; }

        /// <summary>
        /// A non-nullable bool, so a new unit defaults to false. Nothing here ensures exactly one
        /// base unit per goods item.
        /// </summary>
        public bool isBase { get; set; }

        public string unit { get; set; }

        public short? orderNum { get; set; }

        /// <summary>
        /// Nullable, so null is distinct from 0, and no code here derives or checks it.
        /// </summary>
        public decimal? packNum { get; set; }

        public string barcode { get; set; }

        public decimal? buyPrice { get; set; }

        public decimal? sellPrice1 { get; set; }

        public decimal? sellPrice2 { get; set; }

        public decimal? sellPrice3 { get; set; }

        public decimal? sellPrice4 { get; set; }

        public decimal? sellPrice5 { get; set; }

        public decimal? sellPrice6 { get; set; }

        public decimal? buyLimitPrice { get; set; }

        public decimal? sellLimitPrice { get; set; }

        public decimal? lastBuyPrice { get; set; }

        public decimal? lastBuyPriceDiscount { get; set; }

        public DateTime? lastBuyDate { get; set; }

        public decimal? lastSellPrice { get; set; }

        public decimal? lastSellPriceDiscount { get; set; }

        public DateTime? lastSellDate { get; set; }

        public DateTime? createTime { get; set; }

        public string createBy { get; set; }

        public DateTime? updateTime { get; set; }

        public string updateBy { get; set; }
    }
}
