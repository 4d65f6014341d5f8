/*
 * Holds one service line of a maintenance bill: the item, its amount, the employee and audit
 * fields. The line links to its header through maintainId, which setParentKey fills. orderNum
 * gives its position, and setOrderNum changes the row state only under the rule in its summary.
 */
using System;
using ValteZo.Entity;

namespace CytaNex.entity.jd
{
    public class MaintainService : EntityRowBase
    {
        public string maintainServiceId { get; set; }
        /// <summary>
        /// Holds the header's maintainMainId, written as text by setParentKey.
        /// </summary>
        public string maintainId { get; set; }
        public string itemId { get; set; }
        public int? orderNum { get; set; }
        public decimal? amount { get; set; }
        public string employeeId { get; set; }
        public string description { get; set; }
        public DateTime? createTime { get; set; }
        public string createBy { get; set; }
        public string createUser { get; set; }
        public DateTime? updateTime { get; set; }
        public string updateBy { get; set; }
        public string updateUser { get; set; }

        /// <summary>
        /// Has the same name as MaintainServiceItem.itemName. Nothing in this class fills it from
        /// itemId.
        /// </summary>
        public string itemName { get; set; }

        public override string getKeyValue()
        {
            return this.maintainServiceId;
        }

        /// <summary>
        /// Follows the same rule as install lines: RowState.Modify is set only on a changed number with
        /// no state yet.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (this.orderNum != orderNum && !_state.HasValue)
            {
                this._state = ValteZo.Enums.RowState.Modify;
            }

            // The number is always stored, even when the existing state is kept.
            this.orderNum = orderNum;
        }

        public override int getOrderNum()
        {
            // A null number is returned as 0, the same as an explicit 0.
            if (this.orderNum.HasValue)
            {
                return this.orderNum.Value;
            }

            return 0;
        }

        public override void setParentKey(object id)
        {
            // Stores the id's text. A null id throws NullReferenceException from ToString.
            this.maintainId= id.ToString();
        }
    }
}
