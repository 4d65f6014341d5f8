/*
 * Carries one row of an invoice balance report. Unlike the bill rows it has no base class, key
 * methods or row state, so it only holds data, and every amount is nullable and reads null when
 * not filled.
 */
using System;

namespace CytaNex.entity
{
    public class RepInvoiceDetail
    {


        public string transId { get; set; }//主键
        public string customerId { get; set; }//客户id
        public string customerName { get; set; }//客户名称
        public string billTypeId { get; set; }//发票类型id
        public string billTypeName { get; set; }//发票类型
        public DateTime? billDate { get; set; } //业务日期
        public string transNum { get; set; }//发票编号
        public string description { get; set; }//摘要
        public decimal? purInv { get; set; }//入库单发票金额
        public decimal? salesInv { get; set; }//销售单发票金额
        public decimal? recAmount { get; set; }//收款单金额
        public decimal? payAmount { get; set; }//付款单金额
        public decimal? balaAmt { get; set; }//发票余额




    }
}
