/*
 * Holds one invoice-review header with its InvoiceDetail rows for the shared bill base, and both
 * getKeyValue and setKeyValue use invoiceId as the key. InvoiceDetail.setParentKey converts the id
 * it gets with ToString and stores it in that row's own invoiceId, the same field name as this
 * key, so header and rows can be matched on it. The class adds no logic beyond the key pair.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class InvoiceMain : BillMainBase<InvoiceDetail>
    {
        public override string getKeyValue()
        {
            return invoiceId;
        }
        /// <summary>
        /// Stores the value as given; until a value is set, invoiceId is null and getKeyValue
        /// returns null.
        /// </summary>
        public override void setKeyValue(string value)
        {
            this.invoiceId = value;
        }

        public string invoiceId { get; set; }//发票审核Id
        public DateTime? billDate { get; set; }//发票日期
        public string transNum { get; set; }//发票编号
        public string customerId { get; set; }//客户ID
        public string contactMan { get; set; }//客户联系人
        public string contactTel { get; set; }//客户联系电话
        public decimal? amount { get; set; }//金额
        public string billTypeId { get; set; }//发票类型
        public string invoiceTypeId { get; set; }//出入库类型
        public string description { get; set; }//摘要
        public string deptId { get; set; }//部门Id
        public string employeeId { get; set; }//员工Id
        /// <summary>
        /// Nullable, so a header whose state was never set reads null rather than false.
        /// </summary>
        public bool? confirmFlag { get; set; }//审核状态
        public string confirmUserId { get; set; }//审核人ID
        public string confirmUser { get; set; }//审核人姓名
        public DateTime? confirmDate { get; set; }//审核时间
        public string orgBillType { get; set; }//原始单据类型
        public string orgBillId { get; set; }//原始单据主键
        public string orgBillNum { get; set; }//原始单据编号
        public DateTime? createTime { get; set; }//创建时间
        public string createBy { get; set; }//创建人ID
        public string createUser { get; set; }//创建人                                
        public DateTime? updateTime { get; set; }//修改时间
        public string updateBy { get; set; }//修改人ID
        public string updateUser { get; set; }//修改人                                
        public override DetailListBase<InvoiceDetail> details { get; set; }
        public List<ButtonStatus> actionList { get; set; }//操作权限      
        public string deptName { get; set; }//部门名称
        public string employeeName { get; set; }//员工姓名





    }
}
