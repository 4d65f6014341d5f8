using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// One stocktake line. stocktakeDetailId is its key, and transId links it to the parent
    /// Stocktake.
    /// </summary>
    public class StocktakeDetail : EntityRowBase
    {
        public override string getKeyValue()
        {
            return stocktakeDetailId;
        }

        /// <summary>
        /// Sets Modify only for a row without a state whose number is unset or changed. Rows
        /// already in a state keep it.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (!this.orderNum.HasValue || this.orderNum.Value != orderNum)
                if (!this._state.HasValue)
                {
                    this._state = ValteZo.Enums.RowState.Modify;
                }
            // Always executes, because the outer if wraps only the inner if.
            this.orderNum = orderNum;
        }
        public override int getOrderNum()
        {
            // Unset reads as 0.
            if (this.orderNum.HasValue)
                return orderNum.Value;
            return 0;
        }

        /// <summary>
        /// Throws on a null id, because ToString is called on it.
        /// </summary>
        public override void setParentKey(Object id)
        {
            this.transId = id.ToString();
        }

        public string stocktakeDetailId { get; set; }//盘点明细ID
        public string transId { get; set; }//盘点单Id
        public int? orderNum { get; set; }//序号
        public string warehouseId { get; set; }//仓库Id
        public string goodsId { get; set; }//商品Id
        public string goodsUnitId { get; set; }//商品单位ID
        public decimal? storeUnitPrice { get; set; }//库存单价
        public decimal? storeQty { get; set; }//库存数量
        public decimal? takeQty { get; set; }//盘点数量
        public decimal? takeUnitPrice { get; set; }//盘点单价
        /// <summary>
        /// ykQty and ykAmount are stored as given, not computed here from storeQty, takeQty or the
        /// prices.
        /// </summary>
        public decimal? ykQty { get; set; }//盈亏数量
        public decimal? ykAmount { get; set; }//盈亏金额
        public string orgBillType { get; set; }//原始单据类型
        public string orgBillId { get; set; }//原始单据主键
        public string orgDetailId { get; set; }//原始单据明细ID
        public string orgBillNum { get; set; }//原始单据编号
        public string description { get; set; }//摘要
        public string field1 { get; set; }//扩展字段1
        public string field2 { get; set; }//扩展字段2
        public string field3 { get; set; }//扩展字段3
        public string field4 { get; set; }//扩展字段4
        public string field5 { get; set; }//扩展字段5
        public string createBy { get; set; }//创建人                                
        public string createUser { get; set; }
        public string updateBy { get; set; }//修改人                                
        public string updateUser { get; set; }
        public string goodsName { get; set; }//商品名称
        public string goodsNum { get; set; }//商品编号
        public string spec { get; set; }//种类规格
        public string unit { get; set; }//单位
        public decimal? packNum { get; set; }//包装量
        public string barcode { get; set; }//条码

    }
}
