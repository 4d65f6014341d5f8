using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// One line of a stock movement. setParentKey stores the owning document's key in transId.
    /// </summary>
    public class TransDetail : EntityRowBase
    {
        public override String getKeyValue()
        {
            return transDetailId;
        }

        /// <summary>
        /// Marks Modify only for a row with no state yet whose number is unset or differs. A row
        /// already carrying a state keeps it.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (!this.orderNum.HasValue || this.orderNum.Value != orderNum)
                if (!this._state.HasValue)
                {
                    this._state = ValteZo.Enums.RowState.Modify;
                }
            // The outer if governs only the inner if, so the number is always stored.
            this.orderNum = orderNum;
        }
        public override int getOrderNum()
        {
            // An unset number reads as 0.
            if (this.orderNum.HasValue)
                return orderNum.Value;
            return 0;
        }


        /// <summary>
        /// Throws if id is null, since ToString is called on it.
        /// </summary>
        public override void setParentKey(Object id)
        {
            this.transId = id.ToString();
        }

        public string transDetailId { get; set; }//单据明细ID
        public string transId { get; set; }//单据Id
        public string goodsId { get; set; }//商品Id
        public string goodsUnitId { get; set; }//商品单位ID
        public int? orderNum { get; set; }//序号
        public string warehouseId { get; set; }//仓库Id
        public decimal? baseQty { get; set; }//库存数量
        public decimal? qty { get; set; }//数量
        public decimal? unitPrice { get; set; }//不含税单价
        public decimal? discount { get; set; }//折扣
        public decimal? amountNtax { get; set; }//不含税金额
        /// <summary>
        /// Rate in percent. The money value is in taxAmount.
        /// </summary>
        public decimal? tax { get; set; }//税率%
        public decimal? taxPrice { get; set; }//含税单价
        public decimal? amount { get; set; }//金额
        public decimal? cost { get; set; }//成本
        public int? costType { get; set; }//成本类型
        public string orgBillType { get; set; }//原始单据类型
        public string orgBillId { get; set; }//原始单据主键
        public string orgDetailId { get; set; }//原始单据明细ID
        public string orgBillNum { get; set; }//原始单据编号
        public decimal? orgQty { get; set; }//原始单据明细数量
        /// <summary>
        /// orgQty, orderQty, qty and backQty are independent stored values. No relation among them
        /// is checked here.
        /// </summary>
        public decimal? orderQty { get; set; }//订货数量
        public string description { get; set; }//摘要
        public string field1 { get; set; }//扩展字段1
        public string field2 { get; set; }//扩展字段2
        public string field3 { get; set; }//扩展字段3
        public string field4 { get; set; }//扩展字段4
        public string field5 { get; set; }//扩展字段5
        public bool? needDelivery { get; set; }//需配送
        public bool? needInstall { get; set; }//需安装
        /// <summary>
        /// Int16 holds at most 32767, far less than the decimal qty can carry. A count of 40000
        /// does not fit.
        /// </summary>
        public Int16? deliveryQty { get; set; }//已配送商品数量，用于追加配送
        /// <summary>
        /// Same Int16 limit of 32767 as deliveryQty.
        /// </summary>
        public Int16? installQty { get; set; }//已安装商品数量，用于追加安装
        public string createBy { get; set; }//创建人                                
        public string updateBy { get; set; }//修改人                                
        public string custGoodsNum { get; set; }//客户商品编码
        public string custGoodsName { get; set; }//客户商品名称
        public string custGoodsSpec { get; set; }//客户商品规格
        public string warehouseName { get; set; }//仓库名称
        public string goodsName { get; set; }//商品名称
        public string goodsNum { get; set; }//商品编号
        public string spec { get; set; }//种类规格
        public string unit { get; set; }//单位
        public decimal? backQty { get; set; }//退货数量
        public decimal? discountPrice { get; set; }//折扣价
        public decimal? packNum { get; set; }//包装量
        public string orgBillTypeName { get; set; }
        public string nameSpec { get; set; }//物料名称规格描述
        public decimal? taxAmount { get; set; }//税额
        public string barcode { get; set; }//条码


    }
}
