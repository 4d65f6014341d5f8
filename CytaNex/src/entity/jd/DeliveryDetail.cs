/*
 * Delivery note line linked to its header by transId, with goods, unit, quantities, source-bill
 * references, a status, a canceld flag and display fields. It follows the same EntityRowBase
 * pattern as the other detail rows: its key is deliveryDetailId, its order number tracks changes,
 * and its parent key is set from the header.
 */
using System;
using ValteZo.Entity;
using Newtonsoft.Json;
using ValteZo.Common;
using ValteZo.Enums;

namespace CytaNex.entity.jd
{
     /*送货单明细实体*/
    public class DeliveryDetail : EntityRowBase
    {
        public string deliveryDetailId { get;set;}
        public string transId { get;set;}
        public int? orderNum { get;set;}
        public string goodsId { get;set;}
        public string goodsUnitId { get;set;}
        public decimal? baseQty { get;set;}
        public decimal? qty { get;set;}
        public string orgBillType { get;set;}
        public string orgBillId { get;set;}
        public string orgBillNum { get;set;}
        public string orgDetailId { get;set;}
        public string description { get;set;}
        public string status { get;set;}
        public bool? canceld { get;set;}
        public DateTime? createTime { get;set;}
        public string createBy { get;set;}
        public string createUser { get;set;}
        public DateTime? updateTime { get;set;}
        public string updateBy { get;set;}
        public string updateUser { get;set;}
        

        public string goodsName { get;set;}

        public string goodsNum { get;set;}

        public string spec { get;set;}

        public string unit { get;set;}

        public decimal? packNum { get;set;}

        public string warehouseName { get;set;}

        public override string getKeyValue()
        {
            return this.deliveryDetailId;
        }

        /// <summary>
        /// A differing number, including any number while orderNum is null, sets _state to Modify
        /// only if no state is set yet; an existing state is kept, e.g. with orderNum 3,
        /// setOrderNum(5) on a stateless row sets Modify.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (this.orderNum != orderNum)
            {
                if (!_state.HasValue)
                {
                    _state = RowState.Modify;
                }
            }
            this.orderNum = orderNum;
        }
        /// <summary>
        /// Returns 0 for a null orderNum.
        /// </summary>
        public override int getOrderNum()
        {
            if (orderNum.HasValue)
            {
                return orderNum.Value;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Converts the header id with ToString; a null id throws NullReferenceException.
        /// </summary>
        public override void setParentKey(object id)
        {
            this.transId = id.ToString();
        }
    }
}
