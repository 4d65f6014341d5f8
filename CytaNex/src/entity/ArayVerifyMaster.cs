/*
 * Bill header whose detail rows are ArayVerify items, the row type whose parentId is filled by
 * setParentKey. It joins BillMainBase through the overridden details list and through key
 * accessors mapped onto arayVerifyMasterId. Besides the stored bill fields, it carries display
 * names, a free-text search value and a DateRangItem date range.
 */
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Vo;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    /// <summary>
    /// 欠款核销主表
    /// </summary>
    public class ArayVerifyMaster: BillMainBase<ArayVerify>
    {
        public ArayVerifyMaster()
        {
        }

        public string arayVerifyMasterId { get; set; }

        public string billTypeId { get; set; }

        public string billNum { get; set; }

        public DateTime? billDate { get; set; }

        public string customerId { get; set; }

        public string deptId { get; set; }

        public string employeeId { get; set; }

        public decimal? amount { get; set; }

        public string description { get; set; }

        public bool? confirmFlag { get; set; }

        public string confirmUserId { get; set; }

        public DateTime? confirmDate { get; set; }

        public string confirmUser { get; set; }

        public DateTime? createTime { get; set; }

        public string createBy { get; set; }

        public DateTime? updateTime { get; set; }

        public string updateBy { get; set; }

        public string createUser { get; set; }

        public string updateUser { get; set; }

        /// <summary>
        /// A second list of the same row type that is not the base-class override. Nothing in this
        /// class fills it or ties it to details.
        /// </summary>
        public DetailListBase<ArayVerify> details1 { get; set; }

        public override DetailListBase<ArayVerify> details { get; set; }

        /// <summary>
        /// Reads and assigns arayVerifyMasterId directly. Setting a new key here does not rewrite
        /// parentId on rows already holding the old one.
        /// </summary>
        public override string getKeyValue()
        {
            return this.arayVerifyMasterId;
        }

        public override void setKeyValue(string value)
        {
            this.arayVerifyMasterId = value;
        }
        public List<ButtonStatus> actionList { get; set; }

        public string deptName { get; set; }

        public string employeeName { get; set; }

        public string customerName { get; set; }

        public string search { get; set; }

        public DateRangItem transDateRange { get; set; }

    }
}
