/*
 * Header of a bill whose detail rows are AssetempDetail items. It carries a name, one goods item
 * with a quantity, and confirmation and audit fields, but no price or amount. BillMainBase reaches
 * the rows through the overridden details and the header key through transId, which each row
 * stores as its parent link after setParentKey.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class AssetempMain : BillMainBase<AssetempDetail>
    {
        public AssetempMain()
        {
        }

        public string transId { get; set; }

        public string transNum { get; set; }

        public DateTime? transDate { get; set; }

        public string billTypeId { get; set; }

        public string deptId { get; set; }

        public string employeeId { get; set; }

        public string assembleName { get; set; }

        public string description { get; set; }

        public string goodsId { get; set; }

        public string goodsUnitId { get; set; }

        public decimal? qty { get; set; }

        public decimal? baseQty { get; set; }

        public bool? confirmFlag { get; set; }

        public string confirmUserId { get; set; }

        public string confirmUser { get; set; }

        public DateTime? confirmDate { get; set; }

        public DateTime? createTime { get; set; }

        public string createBy { get; set; }

        public string createUser { get; set; }

        public DateTime? updateTime { get; set; }

        public string updateBy { get; set; }

        public string updateUser { get; set; }

        public override DetailListBase<AssetempDetail> details { get; set; }

        /// <summary>
        /// The key accessors map straight onto transId with no validation. Assigning a new value
        /// here does not update the transId already stored on detail rows.
        /// </summary>
        public override string getKeyValue()
        {
            return this.transId;
        }

        public override void setKeyValue(string value)
        {
            this.transId = value;
        }
        public List<ButtonStatus> actionList { get; set; }

        public string deptName { get; set; }

        public string employeeName { get; set; }
    }
}
