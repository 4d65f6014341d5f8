using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// One line of an invoice check. The owning InvoiceMain's key goes into invoiceId, not transId.
    /// </summary>
    public class InvoiceDetail : EntityRowBase
    {
        public override String getKeyValue()
        {
            return invoiceDetailId;
        }

        /// <summary>
        /// Marks the row Modify only if the number is new or changed and no state is set yet. A row
        /// whose state is already set keeps it.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (!this.orderNum.HasValue || this.orderNum.Value != orderNum)
                if (!this._state.HasValue)
                {
                    this._state = ValteZo.Enums.RowState.Modify;
                }
            // The outer if covers only the inner if, so the number is stored on every call.
            this.orderNum = orderNum;
        }
        public override int getOrderNum()
        {
            // An unset number reads as 0, the same as an explicit 0.
            if (this.orderNum.HasValue)
                return orderNum.Value;
            return 0;
        }


        /// <summary>
        /// A null id throws, because ToString is called on it.
        /// </summary>
        public override void setParentKey(Object id)
        {
            this.invoiceId = id.ToString();
        }

        public string invoiceDetailId { get; set; }//发票审核明细Id
        public string invoiceId { get; set; }//发票审核ID
        public int? orderNum { get; set; }//序号
        /// <summary>
        /// Id of the linked business document. It is separate from the parent key in invoiceId.
        /// </summary>
        public string transId { get; set; }//关联单据Id
        public decimal? amount { get; set; }//费用
        public string description { get; set; }//备注
        public string createBy { get; set; }
        public string createUser { get; set; }
        public string updateBy { get; set; }
        public string updateUser { get; set; }
        public string transNum { get; set; }//业务单号
        public DateTime? transDate { get; set; }//业务日期
        public decimal? billAmount { get; set; }//发票金额
        public string billTypeName { get; set; }//发票类型名称
        public string billTypeId { get; set; }//发票类型
        public decimal? uninvoicedAmount { get; set; }//未审核金额
        public decimal? invoicedAmount { get; set; }//已审核金额



    }
}
