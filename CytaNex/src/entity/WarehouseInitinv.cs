/*
 * Opening stock row for one goods item and unit in a warehouse, with quantity, cost, lot and
 * expiry data plus display names. Its key is warehouseGoodsId. It keeps no order number or parent
 * key, so base-class calls that reorder rows or link them to a parent change nothing.
 */
using System;
using ValteZo.Entity;
using Newtonsoft.Json;
using ValteZo.Common;
namespace CytaNex.entity
{
     /*库存期初实体*/
    public class WarehouseInitinv : EntityRowBase
    {
        public string warehouseGoodsId { get; set; }
        public string warehouseId { get; set; }
        public string goodsId { get; set; }
        public string goodsUnitId { get; set; }
        public decimal? initStore { get; set; }
        public decimal? costPrice { get; set; }
        public decimal? amount { get; set; }
        public string lotNum { get; set; }
        public DateTime? prodDate { get; set; }
        public string expiryDays { get; set; }
        public DateTime? expiryDate { get; set; }
        public DateTime? transDate { get; set; }
        public string description { get; set; }
       public string warehouseName { get; set; }
        public string goodsNum { get; set; }
        public string goodsName { get; set; }
        public string spec { get; set; }
        public string unit { get; set; }

        public override string getKeyValue()
        {
            return this.warehouseGoodsId;
        }

        /// <summary>
        /// Always 0, so every row reports the same order number.
        /// </summary>
        public override int getOrderNum()
        {
            return 0;
        }

        public override void setOrderNum(int orderNum)
        {
           
        }

        public override void setParentKey(object id)
        {
            
        }
    }
}
