/*
 * Holds one quotation header and its PriceSheetDetail rows for the shared bill base, with transId
 * as the key for both getKeyValue and setKeyValue. PriceSheetDetail.setParentKey converts the id
 * it gets with ToString and stores it in the row's transId, the same name as this key. The class
 * adds no behaviour beyond the key pair, and all other members are plain properties.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class PriceSheet : BillMainBase<PriceSheetDetail>
    {
        public override string getKeyValue()
        {
            return transId;
        }
        public override void setKeyValue(string value)
        {
            this.transId = value;
        }

        public string transId { get; set; }//报价单Id
        public string transNum { get; set; }//报价单编号
        public DateTime? transDate { get; set; }//单据日期
        public string billTypeId { get; set; }//业务类型Id
        public string customerId { get; set; }//客户ID
        public string contactMan { get; set; }//客户联系人
        public string contactTel { get; set; }//客户联系电话
        public string contactFax { get; set; }//客户联系传真
        public string contactAddress { get; set; }//客户联系地址
        public decimal? amount { get; set; }//金额
        public string deliveryTypeId { get; set; }//配送方式
        public string invoiceTypeId { get; set; }//发票类别
        /// <summary>
        /// Held as free text rather than an id, so its values are not checked here.
        /// </summary>
        public string deliveryTerm { get; set; }//价格条款
        public string freightNote { get; set; }//运费说明
        /// <summary>
        /// A string rather than a DateTime, so this class does no date parsing or range check on
        /// it.
        /// </summary>
        public string priceDatelimit { get; set; }//价格有效期
        public string description { get; set; }//摘要
        public string deptId { get; set; }//部门Id
        public string employeeId { get; set; }//员工Id
        /// <summary>
        /// Nullable: an unset state reads null, which is distinct from false.
        /// </summary>
        public bool? confirmFlag { get; set; }//确认状态
        public string confirmUserId { get; set; }//确认人ID
        public string confirmUser { get; set; }//确认人姓名
        public DateTime? confirmDate { get; set; }//确认日期
        public DateTime? createTime { get; set; }//创建时间
        public string createBy { get; set; }//创建人ID
        public string createUser { get; set; }//创建人                                
        public DateTime? updateTime { get; set; }//修改时间
        public string updateBy { get; set; }//修改人ID
        public string updateUser { get; set; }//修改人                                
        public override DetailListBase<PriceSheetDetail> details { get; set; }
        public List<ButtonStatus> actionList { get; set; }//操作权限      
        public string deptName { get; set; }//部门名称
        public string employeeName { get; set; }//员工姓名

    }
}
