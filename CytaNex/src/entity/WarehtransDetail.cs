/*
 * Detail line of a stock bill that names both an out warehouse and an in warehouse, with
 * quantities, prices, cost, source-bill links, five free fields and display names. It plugs into
 * EntityRowBase through its key, its order number and its parent key. setOrderNum also flags a
 * changed row as modified, and setParentKey ties the line to its header's transId.
 */
using ValteZo.Entity;
using Newtonsoft.Json;
using ValteZo.Common;
using ValteZo.Enums;

namespace CytaNex.entity
{
     /*库存转换单明细实体*/
    public class WarehtransDetail : EntityRowBase
    {
        public string transDetailId { get;set;}
        public string transId { get;set;}
        public int? orderNum { get;set;}
        public string goodsId { get;set;}
        public string goodsUnitId { get;set;}
        public decimal? baseQty { get;set;}
        public decimal? qty { get;set;}
        public decimal? unitPrice { get;set;}
        public decimal? discount { get;set;}
        public decimal? amountNtax { get;set;}
        public decimal? tax { get;set;}
        public decimal? taxPrice { get;set;}
        public decimal? amount { get;set;}
        public decimal? cost { get;set;}
        public string orgBillType { get;set;}
        public string orgBillId { get;set;}
        public string orgDetailId { get;set;}
        public string orgBillNum { get;set;}
        public string description { get;set;}
        public string field1 { get;set;}
        public string field2 { get;set;}
        public string field3 { get;set;}
        public string field4 { get;set;}
        public string field5 { get;set;}
        public string createBy { get;set;}
        public string createUser { get;set;}
        public string updateBy { get;set;}
        public string updateUser { get;set;}
        public string inWarehouseId { get;set;}
        public string outWarehouseId { get;set;}
        public string inWarehouseName { get;set;}

        public string outWarehouseName { get;set;}

        public string goodsName { get;set;}

        public string goodsNum { get;set;}

        public string spec { get;set;}

        public string unit { get;set;}

        public decimal? discountPrice { get;set;}

        public int? costType { get;set;}

        public decimal? packNum { get;set;}

        public string barcode { get;set;}

        public override string getKeyValue()
        {
            return this.transDetailId;
        }

        /// <summary>
        /// Sets Modify only when the number changes and no state is set yet, so a row that already
        /// has a state keeps it. A null orderNum counts as a change: setOrderNum(0) on an
        /// unnumbered, stateless row sets Modify, while with orderNum 3, setOrderNum(3) changes
        /// nothing.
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
        /// A null orderNum reads as 0, so unnumbered rows report the same number as row 0.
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
        /// Stores the header key as a string; a null id throws NullReferenceException.
        /// </summary>
        public override void setParentKey(object id)
        {
            this.transId = id.ToString();
        }
    }
}
