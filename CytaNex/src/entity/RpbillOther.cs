/*
 * Holds one receipt or payment header with its IncexpDetail rows for the shared bill base, keyed
 * by rpbillId through getKeyValue and setKeyValue. Its header fields match RpbillMaster, but the
 * details list is routed through the public otherDetails property instead of its own storage. As a
 * result, both names read and write one list.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class RpbillOther : BillMainBase<IncexpDetail>
    {
        public override string getKeyValue()
        {
            return rpbillId;
        }
        public override void setKeyValue(string value)
        {
            this.rpbillId = value;
        }

        public string rpbillId { get; set; }//收付款主键
        public string billTypeId { get; set; }//出纳类型
        public string billNum { get; set; }//单据编号
        public DateTime? billDate { get; set; }//单据日期
        public string customerId { get; set; }//客户ID
        public string clearingTypeId { get; set; }//结算方式
        public string clearingAccountId { get; set; }//账户ID
        /// <summary>
        /// amount, actualAmount and discount are independent values; this class derives none of
        /// them.
        /// </summary>
        public decimal? amount { get; set; }//金额
        public decimal? actualAmount { get; set; }//实际金额
        public decimal? discount { get; set; }//折扣
        public string deptId { get; set; }//部门Id
        public string employeeId { get; set; }//员工Id
        public string billUserId { get; set; }//制单人
        public bool? confirmFlag { get; set; }//审核状态
        public string confirmUserId { get; set; }//确认人ID
        public DateTime? confirmDate { get; set; }//确认日期
        public string confirmUser { get; set; }//审核人                                
        public string summary { get; set; }//摘要
        public string description { get; set; }//备注
        public string clearingNum { get; set; }//结算编号
        public string contactMan { get; set; }//客户联系人
        public string contactTel { get; set; }//客户联系电话
        public string orgBillType { get; set; }//原始单据类型
        public string orgBillId { get; set; }//原始单据主键
        public string orgBillNum { get; set; }//原始单据编号
        public DateTime? createTime { get; set; }//创建时间
        public string createBy { get; set; }//创建人ID
        public DateTime? updateTime { get; set; }//修改时间
        public string updateBy { get; set; }//修改人ID
        public string createUser { get; set; }//创建人                                
        public string updateUser { get; set; }//修改人                                

        /// <summary>
        /// The override keeps no field of its own: the getter returns otherDetails and the setter
        /// writes it. Assigning a list L to details therefore makes otherDetails return L, and the
        /// reverse also holds; both stay null until one of them is set.
        /// </summary>
        public override DetailListBase<IncexpDetail> details {
            get
            {
                return otherDetails;
            }
            set
            {
                otherDetails = value;
            }
        }

        /// <summary>
        /// This is the real storage behind details, so replacing it also replaces what details
        /// returns.
        /// </summary>
        public DetailListBase<IncexpDetail> otherDetails { get; set; }
        public List<ButtonStatus> actionList { get; set; }//操作权限      
        public string deptName { get; set; }//部门名称
        public string employeeName { get; set; }//员工姓名

    }
}
