using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// One order line. setParentKey stores the owning OrderMain's key in transId.
    /// </summary>
    public class OrderDetail : EntityRowBase
    {
        public override String getKeyValue()
        {
            return orderDetailId;
        }

        /// <summary>
        /// Changes the state to Modify only when the number is new or different and no state is set
        /// yet. A row that already has a state keeps it.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (!this.orderNum.HasValue || this.orderNum.Value != orderNum)
                if (!this._state.HasValue)
                {
                    this._state = ValteZo.Enums.RowState.Modify;
                }
            // The outer if governs only the inner if, so this assignment runs on every call.
            this.orderNum = orderNum;
        }
        public override int getOrderNum()
        {
            // Null reads as 0, so an unset row and a row numbered 0 sort alike.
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

        public string orderDetailId { get; set; }//订单明细ID
        public string transId { get; set; }//订单Id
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
        /// This is a rate in percent; the money amount of tax is taxAmount.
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
        public string description { get; set; }//摘要
        public string field1 { get; set; }//扩展字段1
        public string field2 { get; set; }//扩展字段2
        public string field3 { get; set; }//扩展字段3
        public string field4 { get; set; }//扩展字段4
        public string field5 { get; set; }//扩展字段5
        public string createBy { get; set; }//创建人                                
        public string updateBy { get; set; }//修改人                                
        public string custGoodsNum { get; set; }//客户商品编号
        public string custGoodsName { get; set; }//客户商品名称
        public string custGoodsSpec { get; set; }//客户商品规格
        public string warehouseName { get; set; }//仓库名称
        public string goodsName { get; set; }//商品名称
        public string goodsNum { get; set; }//商品编号
        public string spec { get; set; }//种类规格
        public string unit { get; set; }//单位
        /// <summary>
        /// These quantities are stored as given. Nothing in this class derives one from another.
        /// </summary>
        public decimal? orgQty { get; set; }//原始单据明细数量
        public decimal? fulfillQty { get; set; }//出入库数量
        public decimal? fulfillBackQty { get; set; }//出入库退回数量
        public decimal? remainQty { get; set; }//待出入库数量
        public decimal? discountPrice { get; set; }//折扣价
        public decimal? packNum { get; set; }//包装量
        public string orgBillTypeName { get; set; }
        public string nameSpec { get; set; }//物料名称规格描述
        public decimal? taxAmount { get; set; }//税额
        public string barcode { get; set; }//条码



    }
}
