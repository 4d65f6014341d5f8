/*
 * Holds the header of an install bill: customer, contact, confirmation, receipt, install cost,
 * installer and audit fields, with its lines kept in details as InstallDetail rows. The header's
 * key is transId. InstallDetail.setParentKey writes the text of its argument into the line's own
 * transId, so a line whose parent key is this header's key carries the same value.
 */
using System;
using System.Collections.Generic;
using ValteZo.Common;
using ValteZo.Entity;

namespace CytaNex.entity.jd
{
    public class InstallMain : BillMainBase<InstallDetail>
    {
        public string transId { get; set; }
        public DateTime? transDate { get; set; }
        public string transNum { get; set; }
        public string customerId { get; set; }
        public string billTypeId { get; set; }
        public string deptId { get; set; }
        public string employeeId { get; set; }
        public string contactMan { get; set; }
        public string contactTel { get; set; }
        public string contactAddress { get; set; }
        public string description { get; set; }
        public bool? confirmFlag { get; set; }
        public string confirmUserId { get; set; }
        public string confirmUser { get; set; }
        public global::System.DateTime? confirmDate { get; set; }
        public DateTime? receiptDate { get; set; }
        public string receiptMemo { get; set; }
        public decimal? installExpense { get; set; }
        public string installCompId { get; set; }
        public string installman { get; set; }
        public bool? thirdInstall { get; set; }
        public string status { get; set; }
        public DateTime? createTime { get; set; }
        public string createBy { get; set; }
        public string createUser { get; set; }
        public DateTime? updateTime { get; set; }
        public string updateBy { get; set; }
        public string updateUser { get; set; }

        /// <summary>
        /// Overrides the base property with the typed InstallDetail list.
        /// </summary>
        public override DetailListBase<InstallDetail> details { get; set; }

        public List<ButtonStatus> actionList { get; set; }

        public string deptName { get; set; }

        public string employeeName { get; set; }

        /// <summary>
        /// Returns transId unchanged, so the key and transId always match.
        /// </summary>
        public override string getKeyValue()
        {
            return this.transId;
        }

        /// <summary>
        /// Stores the value as given, with no check for null or empty.
        /// </summary>
        public override void setKeyValue(string value)
        {
            this.transId = value;
        }
    }
}
