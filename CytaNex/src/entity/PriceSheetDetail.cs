using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// One quotation line. Its own key is transDetailId, while transId holds the parent PriceSheet
    /// key.
    /// </summary>
    public class PriceSheetDetail : EntityRowBase
    {
        public override String getKeyValue()
        {
            return transDetailId;
        }

        /// <summary>
        /// A row gets Modify only when it has no state yet and its number is unset or different.
        /// Existing states are never overwritten here.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (!this.orderNum.HasValue || this.orderNum.Value != orderNum)
                if (!this._state.HasValue)
                {
                    this._state = ValteZo.Enums.RowState.Modify;
                }
            // Runs on every call, because the outer if controls only the inner if.
            this.orderNum = orderNum;
        }
        
        public override int getOrderNum()
        {
            // Returns 0 for an unset number.
            if (this.orderNum.HasValue)
                return orderNum.Value;
            return 0;
        }

        /// <summary>
        /// A null id throws, since ToString is called on it.
        /// </summary>
        public override void setParentKey(Object id)
        {
            this.transId = id.ToString();
        }

        public string transDetailId { get; set; }//报价明细ID
        public string transId { get; set; }//报价单Id
        public string goodsId { get; set; }//商品Id
        public string goodsUnitId { get; set; }//商品单位ID
        public int? orderNum { get; set; }//序号
        public decimal? baseQty { get; set; }//库存数量
        public decimal? qty { get; set; }//数量
        public decimal? unitPrice { get; set; }//不含税单价
        public decimal? discount { get; set; }//折扣
        public decimal? amountNtax { get; set; }//不含税金额
        /// <summary>
        /// Percentage rate. taxAmount holds the money value, and nothing here computes one from the
        /// other.
        /// </summary>
        public decimal? tax { get; set; }//税率%
        public decimal? taxPrice { get; set; }//含税单价
        /// <summary>
        /// Stored as given, not computed from qty and price in this class.
        /// </summary>
        public decimal? amount { get; set; }//金额
        public decimal? cost { get; set; }//成本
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
        public string goodsName { get; set; }//商品名字
        public string goodsNum { get; set; }//商品编号
        public string spec { get; set; }//种类规格
        public string unit { get; set; }//单位
        public decimal? discountPrice { get; set; }//折扣价
        public decimal? packNum { get; set; }//包装量
        public string orgBillTypeName { get; set; }//原始单据名称
        public string custGoodsNum { get; set; }//客户商品编码
        public string custGoodsName { get; set; }//客户商品名称
        public string custGoodsSpec { get; set; }//客户商品规格
        public decimal? taxAmount { get; set; }//税额
        public string nameSpec { get; set; }//物料名称规格描述
        public string barcode { get; set; }//条码


    }
}
