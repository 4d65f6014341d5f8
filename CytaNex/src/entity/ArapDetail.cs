/*
 * Defines two entities. The first is a bill header whose detail rows are IncexpDetail items. The
 * second is the row type that ArayVerifyMaster uses. The header joins BillMainBase by overriding
 * details and by mapping the key accessors onto arapDetailId. The row joins EntityRowBase by
 * mapping its key to arayVerifyId, its order to the nullable orderNum and its parent link to
 * parentId. Its setOrderNum also flags an unflagged row as modified when its position changes.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class ArapDetail : BillMainBase<IncexpDetail>
    {
        public ArapDetail()
        {
        }

        public string arapDetailId { get; set; }

        public string arapDetailNum { get; set; }

        public string billTypeId { get; set; }

        public DateTime? billDate { get; set; }

        public string customerId { get; set; }

        public string deptId { get; set; }

        public string employeeId { get; set; }

        public decimal? amount { get; set; }

        public decimal? balanceAmt { get; set; }

        public string orgBillType { get; set; }

        public string orgBillId { get; set; }

        public string orgBillNum { get; set; }

        public bool? confirmFlag { get; set; }

        public string confirmUserId { get; set; }

        public DateTime? confirmDate { get; set; }

        public string description { get; set; }

        public string contactMan { get; set; }

        public string contactTel { get; set; }

        public decimal? cashAmount { get; set; }

        public string createBy { get; set; }

        public string updateBy { get; set; }

        public string createUser { get; set; }

        public string updateUser { get; set; }

        public string confirmUser { get; set; }

        public override DetailListBase<IncexpDetail> details { get; set; }

        /// <summary>
        /// The key accessors read and assign arapDetailId directly with no check, so null or empty
        /// values pass straight through.
        /// </summary>
        public override string getKeyValue()
        {
            return this.arapDetailId;
        }

        public override void setKeyValue(string value)
        {
            this.arapDetailId = value;
        }
        public List<ButtonStatus> actionList { get; set; }
    }

    public class ArayVerify : EntityRowBase
    {
        public override string getKeyValue()
        {
            return this.arayVerifyId;
        }

        /// <summary>
        /// Marks the row Modify only when the number actually changes and no state has been set
        /// yet, so an already set state is kept as is. With orderNum null, any assigned value
        /// counts as a change, since null != 5 is true. Example: with orderNum 3, setOrderNum(3)
        /// leaves _state alone, while setOrderNum(4) with _state null sets Modify and then stores
        /// 4.
        /// </summary>
        public override void setOrderNum(int orderNum)
        {
            if (this.orderNum != orderNum && _state == null)
            {
                _state = ValteZo.Enums.RowState.Modify;
            }
            this.orderNum = orderNum;
        }

        /// <summary>
        /// A row with no number reports 0, so an unnumbered row and a row numbered 0 look the same
        /// to callers.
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
        /// Stores the parent key as text via ToString, so a null id throws NullReferenceException.
        /// </summary>
        public override void setParentKey(object id)
        {
            this.parentId = id.ToString();
        }

        public string arayVerifyId { get; set; }
        public int? orderNum { get; set; }
        public string billTypeId { get; set; }
        public string parentId { get; set; }
        public string orgBillId { get; set; }
        public string orgBillType { get; set; }
        public string orgBillNum { get; set; }
        public decimal? amount { get; set; }
        public string description { get; set; }
        public string createBy { get; set; }
        public string createUser { get; set; }
        public string updateBy { get; set; }
        public string updateUser { get; set; }
        public DateTime? orgBillDate { get; set; }
        public string orgBillTypeName { get; set; }
        public decimal? orgBillAmount { get; set; }
        public decimal? settledAmount { get; set; }
        public decimal? unSettledAmount { get; set; }
       

    }
}
