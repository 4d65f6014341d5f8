/*
 * Bill header for a transaction, with TransDetail lines in details. It adds customer, contact,
 * settlement (payment expiry, clearing type and clearing account) and amount fields to the
 * BillMainBase contract. getKeyValue and setKeyValue bind the base class's key to transId, so any
 * base-class code that reads or assigns the key works on that property.
 */
using System;
using System.Collections.Generic;
using ValteZo.Common;
using ValteZo.Entity;
using Newtonsoft.Json;

namespace CytaNex.entity
{
    /*主单实体*/
    public class TransMain : BillMainBase<TransDetail>
    {
        public string transId { get; set; }
        public string transNum { get; set; }
        public string billTypeId { get; set; }
        public string invoiceTypeId { get; set; }
        public string customerId { get; set; }
        public decimal? amount { get; set; }
        public string deptId { get; set; }
        public string employeeId { get; set; }
        public DateTime? transDate { get; set; }
        public string description { get; set; }
        public bool? confirmFlag { get; set; }
        public string confirmUserId { get; set; }
        public string confirmUser { get; set; }
        public DateTime? confirmDate { get; set; }
        public string orgBillType { get; set; }
        public string orgBillId { get; set; }
        public string orgBillNum { get; set; }
        public string contactMan { get; set; }
        public string contactTel { get; set; }
        public string contactFax { get; set; }
        public string contactAddress { get; set; }
        public DateTime? createTime { get; set; }
        public string createBy { get; set; }
        public DateTime? updateTime { get; set; }
        public string updateBy { get; set; }
        public string createUser { get; set; }
        public string updateUser { get; set; }
         /// <summary>
         /// Overrides the base details property so the lines are typed as TransDetail.
         /// </summary>
         public override DetailListBase<TransDetail> details { get; set; }
        public List<ButtonStatus> actionList { get;set;}
       public string deptName { get; set; }
 
        public string employeeName { get; set; }

        public string confirmUserName { get; set; }

        public string paymentExpiryId { get; set; }

        public string clearingTypeId { get; set; }

        public string clearingAccountId { get; set; }

        /// <summary>
        /// actualAmount, verifAmount and customerBala are separate nullable amounts beside amount;
        /// null stays distinct from zero.
        /// </summary>
        public decimal? actualAmount { get; set; }

        public decimal? verifAmount { get; set; }

        public string statusInfo { get; set; }

        public decimal? customerBala { get; set; }

        public override string getKeyValue()
        {
            return this.transId;
        }

        /// <summary>
        /// Assigns transId directly, replacing any existing id.
        /// </summary>
        public override void setKeyValue(string value)
        {
            this.transId = value;
        }
    }
}
