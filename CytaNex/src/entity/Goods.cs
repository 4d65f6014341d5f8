/*
 * Goods record deriving from EntityBase. It covers grouping, naming, unit and barcode, six
 * numbered sell prices with buy and limit prices, last buy and sell values, stock limits and audit
 * stamps. The same price and last-trade fields repeat on each GoodsUnit in goodsUnitList, and
 * nothing here keeps the record's own values in step with those units. Photos hang off the photos
 * list.
 */
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    /// <summary>
    /// 商品
    /// </summary>
    public class Goods : EntityBase
    {
        public Goods()
        {

        }

        public string goodsId { get; set; }

        public string goodsGroupId { get; set; }

        public string goodsName { get; set; }

        public string goodsNum { get; set; }

        public string likeCode { get; set; }

        public string spec { get; set; }

        public string brandId { get; set; }

        public string supplierId { get; set; }

        public string description { get; set; }

        public string unit { get; set; }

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

        public int? costType { get; set; }

        public bool? needDeliver { get; set; }

        public bool? needInstall { get; set; }

        public decimal? maxLimitStore { get; set; }

        /// <summary>
        /// The stock limits are nullable, and no check here keeps minLimitStore at or below
        /// maxLimitStore.
        /// </summary>
        public decimal? minLimitStore { get; set; }

        public bool? disabled { get; set; }

        public DateTime? createTime { get; set; }

        public string createBy { get; set; }

        public DateTime? updateTime { get; set; }

        public string updateBy { get; set; }

        public bool? selected { get; set; }

        public string goodsUnitId { get; set; }

        /// <summary>
        /// Unlike the other members, this is a public field rather than an auto-property, so code
        /// that inspects only properties will not see it.
        /// </summary>
        public int? relateTransCount;

        public decimal? packNum { get; set; }


        public string nameSpec { get; set; }

        /// <summary>
        /// Both lists stay null until something assigns them, since nothing in this class creates
        /// them.
        /// </summary>
        public List<GoodsUnit> goodsUnitList { get; set; }

        public List<GoodsPhoto> photos { get; set; }
    }
}
