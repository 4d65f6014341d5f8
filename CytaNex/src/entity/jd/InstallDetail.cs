/*
 * Holds one line of an install bill: goods, unit, quantities, the source bill it came from and
 * audit fields, plus goods display fields. The line links to its header through transId, which
 * setParentKey fills. Its position in the bill is orderNum, and setOrderNum marks the row modified
 * only when the number really changes.
 */
using ValteZo.Entity;

namespace CytaNex.entity.jd
{
    public class InstallDetail : EntityRowBase
    {
        /// <summary>
        /// This is the row key that getKeyValue returns.
        /// </summary>
        public string installDetailId { get; set; }
        /// <summary>
        /// Holds the header's key, written as text by setParentKey.
        /// </summary>
        public string transId { get; set; }
        /// <summary>
        /// Nullable. getOrderNum reads a null here as 0.
        /// </summary>
        public int? orderNum { get; set; }
        public string goodsId { get; set; }
        public string goodsUnitId { get; set; }
        public decimal? baseQty { get; set; }
        public decimal? qty { get; set; }
        public string orgBillType { get; set; }
        public string orgBillId { get; set; }
        public string orgBillNum { get; set; }
        public string orgDetailId { get; set; }
        public string description { get; set; }
        public string status { get; set; }
        public bool? canceld { get; set; }
        public global::System.DateTime? createTime { get; set; }
        public string createBy { get; set; }
        public string createUser { get; set; }
        public global::System.DateTime? updateTime { get; set; }
        public string updateBy { get; set; }
        public string updateUser { get; set; }

        //显示属性
        public string goodsName { get; set; }
        public string goodsNum { get; set; }
        public string spec { get; set; }
        public string unit { get; set; }
        public decimal? packNum { get; set; }


        public override string getKeyValue()
        {
            return installDetailId;
        }

        /// <summary>
        /// Only marks the row modified when the number actually changes and no state is recorded
        /// yet, so a state already set is kept. Example: 2 to 3 with no state gives RowState.Modify. A
        /// null orderNum also counts as changed.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (this.orderNum != orderNum && !_state.HasValue)
            {
                this._state = ValteZo.Enums.RowState.Modify;
            }
            // The number is stored even when the state was already set, so only the state is kept,
            // never the old number.
            this.orderNum = orderNum;
        }

        public override int getOrderNum()
        {
            // A line with no number returns 0. So a null and an explicit 0 look the same to
            // callers.
            if (orderNum.HasValue)
            {
                return orderNum.Value;

            }
            return 0;

        }

        public override void setParentKey(object id)
        {
            // Stores the text of the id, for example a header key "T1" gives transId "T1". A null
            // id throws NullReferenceException from ToString.
            this.transId =id.ToString();
        }
    }
}
