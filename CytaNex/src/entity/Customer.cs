/*
 * Customer record deriving from EntityBase. It holds naming and grouping fields, contact and
 * address details, selling and buying price settings, tax and invoice details, a disabled flag and
 * audit stamps. It has no methods, and every member is a settable auto-property. The last four
 * members, three names and a date, come after the audit fields and are named after ids such as
 * employeeId and deptId declared earlier.
 */
using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// 客户
    /// </summary>
    public class Customer : EntityBase
    {
        public Customer()
        {
        }

        public string customerId { get; set; }

        public string customerName { get; set; }

        public string customerNum { get; set; }

        public string likeCode { get; set; }

        public string customerType { get; set; }

        public string customerGroup { get; set; }

        public string sourceFrom { get; set; }

        public string industry { get; set; }

        public string region { get; set; }

        public string province { get; set; }

        public string city { get; set; }

        public string contactMan { get; set; }

        public string tel { get; set; }

        public string mobile { get; set; }

        public string fax { get; set; }

        public string address { get; set; }

        public string qq { get; set; }

        public string email { get; set; }

        public string homepage { get; set; }

        public string description { get; set; }

        public string deptId { get; set; }

        public string employeeId { get; set; }

        public string sellPriceType { get; set; }

        /// <summary>
        /// Discounts are nullable decimals, so null (no discount stored) is distinct from 0, and no
        /// range is enforced here.
        /// </summary>
        public decimal? sellPriceDiscount { get; set; }

        public string buyPriceType { get; set; }

        public decimal? buyPriceDiscount { get; set; }

        public string deliveryTypeId { get; set; }

        public string paymentExpiryId { get; set; }

        public string invoiceTypeId { get; set; }

        public string companyName { get; set; }

        public string taxNum { get; set; }

        public string taxBankName { get; set; }

        public string taxBankAccount { get; set; }

        public string taxTel { get; set; }

        public string taxAddress { get; set; }

        /// <summary>
        /// A nullable bool: null is neither true nor false, so checks on it must handle the null
        /// case explicitly.
        /// </summary>
        public bool? disabled { get; set; }

        public DateTime? createTime { get; set; }

        public string createBy { get; set; }

        public DateTime? updateTime { get; set; }

        public string updateBy { get; set; }

        public string employeeName { get; set; }
        public string groupName { get; set; }
        public string deptName { get; set; }
        public DateTime? lastFollowUpDate { get; set; }
    }
}
