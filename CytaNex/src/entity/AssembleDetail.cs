/*
 * Detail row for the assembly bill, linked to its header through transId, which setParentKey fills
 * from the header key. It joins EntityRowBase through the overrides at the end: the key comes from
 * transDetailId, the order from the nullable orderNum, and a state flag is raised when the order
 * changes. Goods, unit and warehouse name fields sit beside the ids they are named after.
 */
using ValteZo.Entity;
using ValteZo.Enums;

namespace CytaNex.entity
{
    public class AssembleDetail : EntityRowBase
    {
        public AssembleDetail()
        {
        }

        public string transDetailId { get; set; }

        public string transId { get; set; }

        public string goodsId { get; set; }

        public string goodsUnitId { get; set; }

        public int? orderNum { get; set; }

        public string warehouseId { get; set; }

        public decimal? baseQty { get; set; }

        public decimal? qty { get; set; }

        public decimal? unitPrice { get; set; }

        public decimal? costPrice { get; set; }

        public decimal? amount { get; set; }

        public string description { get; set; }

        public string orgBillType { get; set; }

        public string orgBillId { get; set; }

        public string orgDetailId { get; set; }

        public string orgBillNum { get; set; }

        public decimal? orgQty { get; set; }

        public string field1 { get; set; }

        public string field2 { get; set; }

        public string field3 { get; set; }

        public string field4 { get; set; }

        public string field5 { get; set; }

        public string createBy { get; set; }

        public string createUser { get; set; }

        public string updateBy { get; set; }

        public string updateUser { get; set; }

        public string goodsName { get; set; }

        public string goodsNum { get; set; }

        public string spec { get; set; }

        public string unit { get; set; }

        public decimal? packNum { get; set; }

        public string warehouseName { get; set; }

        public override string getKeyValue()
        {
            return this.transDetailId;
        }

        /// <summary>
        /// Sets _state to RowState.Modify only when the number differs and no state is set yet, so
        /// an earlier state survives reordering. A null orderNum counts as different from any
        /// value. Example: moving from 2 to 5 with _state null flags Modify, while moving from 5 to
        /// 5 changes nothing.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (this.orderNum != orderNum && _state == null)
            {
                _state = RowState.Modify;
            }
            this.orderNum = orderNum;
        }
        /// <summary>
        /// Null maps to 0, so unnumbered rows report the same position as a row numbered 0.
        /// </summary>
        public override int getOrderNum()
        {
            if (this.orderNum.HasValue)
            {
                return this.orderNum.Value;
            }
            return 0;
        }

        /// <summary>
        /// ToString is called directly on id, so a null parent key throws NullReferenceException.
        /// </summary>
        public override void setParentKey(object id)
        {
            this.transId = id.ToString();
        }
    }
}
