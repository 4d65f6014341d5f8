/*
 * Holds one order header and its OrderDetail rows for the shared bill base, with transId as the
 * key that getKeyValue reads and setKeyValue writes. OrderDetail.setParentKey converts the id it
 * receives with ToString and stores it in the row's transId, the same field name as this key,
 * which ties rows to the header. Besides the key pair the class is only a set of properties, and
 * every reference-typed one, including details and actionList, stays null until assigned.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class OrderMain : BillMainBase<OrderDetail>
    {
        public override string getKeyValue()
        {
            return transId;
        }
        public override void setKeyValue(string value)
        {
            this.transId = value;
        }

        public string transId { get; set; }//订单Id
        public string transNum { get; set; }//订单编号
        public string billTypeId { get; set; }//订单类型Id
        public string invoiceTypeId { get; set; }//发票类别
        public string customerId { get; set; }//客户ID
        public decimal? amount { get; set; }//金额
        public string deptId { get; set; }//部门Id
        public string employeeId { get; set; }//员工Id
        public DateTime? transDate { get; set; }//订单日期
        public string description { get; set; }//备注
        /// <summary>
        /// Null here means the state was never set, which is not the same as false.
        /// </summary>
        public bool? confirmFlag { get; set; }//确认状态
        public string confirmUserId { get; set; }//确认人ID
        public string confirmUser { get; set; }//确认人姓名
        public DateTime? confirmDate { get; set; }//确认日期
        public string orgBillType { get; set; }//原始单据类型
        public string orgBillId { get; set; }//原始单据主键
        public string orgBillNum { get; set; }//原始单据编号
        public string contactMan { get; set; }//客户联系人
        public string contactTel { get; set; }//客户联系电话
        public string contactFax { get; set; }//传真
        public string contactAddress { get; set; }//客户地址(收货地址)
        public DateTime? createTime { get; set; }//创建时间
        public string createBy { get; set; }//创建人ID
        public DateTime? updateTime { get; set; }//修改时间
        public string updateBy { get; set; }//修改人ID
        public string createUser { get; set; }//创建人                                
        public string updateUser { get; set; }//修改人                                
        public override DetailListBase<OrderDetail> details { get; set; }
        public List<ButtonStatus> actionList { get; set; }//操作权限      
        public string deptName { get; set; }//部门名称
        public string employeeName { get; set; }//员工姓名
        /// <summary>
        /// Kept apart from confirmUser; nothing in this class copies one into the other, so each
        /// must be filled on its own.
        /// </summary>
        public string confirmUserName { get; set; }//审核人姓名
        public string deliveryTypeId { get; set; }//配送方式
        public string paymentExpiryId { get; set; }//付款条件
        public bool? closeFlag { get; set; }//手动结案
        public DateTime? requireDate { get; set; }//要求交期



    }
}
