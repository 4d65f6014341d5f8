/*
 * Plain data holder for an account transfer record. It carries ids for the bill, bill type, paying
 * and receiving accounts, department and employee, along with the amount, confirmation fields and
 * audit fields. It has no base class and no methods, so nothing here assigns keys or tracks row
 * state. The trailing name fields are named after the id fields above them, and nothing in this
 * class keeps the two in step.
 */
using ValteZo.Common;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class AccountTrans
    {
       
        public string accountTransId { get; set; }


        public string billNum { get; set; }


        public DateTime? billDate { get; set; }


        public string billTypeId { get; set; }

        public string payAccountId { get; set; }

        public string receiveAccountId { get; set; }

        /// <summary>
        /// Nullable, so null (no amount stored) is distinct from 0, and no sign or range is
        /// enforced.
        /// </summary>
        public decimal? amount { get; set; }

        public string deptId { get; set; }

        public string employeeId { get; set; }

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

        public List<ButtonStatus> actionList { get; set; }

        public string deptName { get; set; }

        public string employeeName { get; set; }

        public string payAccountName { get; set; }

        public string receiveAccountName { get; set; }
    }
}
