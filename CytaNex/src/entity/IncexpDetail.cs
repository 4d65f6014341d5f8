/*
 * Row type for ArapDetail bills that implements the EntityRowBase hooks over incexpDetailId,
 * parentId and a plain int orderNum.
 */
using ValteZo.Entity;

namespace CytaNex.entity
{
    /// <summary>
    /// 开单的收支明细
    /// </summary>
    public class IncexpDetail : EntityRowBase
    {
        public override string getKeyValue()
        {
            return this.incexpDetailId;
        }

        public override int getOrderNum()
        {
            return this.orderNum;
        }

        /// <summary>
        /// Unlike the other row types, setting the order never touches _state. Because orderNum
        /// defaults to 0, getOrderNum needs no null check.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            this.orderNum = orderNum;
        }

        public override void setParentKey(object id)
        {
            this.parentId = id.ToString();
        }

        public string incexpDetailId { get; set; }

        public string description { get; set; }

        public string parentId { get; set; }

        public string incexpTypeId { get; set; }

        public decimal? amount { get; set; }

        public int orderNum { get; set; }

        public string incexpTypeName { get; set; }
        public string search { get; set; }
    }
}
