/*
 * Row type for AssetempMain bills, holding goods, unit, warehouse and quantity but, unlike
 * AssembleDetail, no price fields. It links to its header through transId via setParentKey and
 * implements the EntityRowBase key and order hooks.
 */
using ValteZo.Entity;
using ValteZo.Enums;

namespace CytaNex.entity
{
    public class AssetempDetail : EntityRowBase
    {
        public AssetempDetail()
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

        public string description { get; set; }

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

        public override string getKeyValue()
        {
            return this.transDetailId;
        }

        /// <summary>
        /// Raises RowState.Modify only if the new number differs and _state is null. A null
        /// orderNum differs from every number, so the first assignment on an unflagged row marks it
        /// modified.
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
        /// Returns 0 for a row with no number.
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
        /// id must be non-null, since ToString is called on it directly.
        /// </summary>
        public override void setParentKey(object id)
        {
            this.transId = id.ToString();
        }
    }
}
