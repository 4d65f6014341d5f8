/*
 * Carries the totals of an operations summary report as plain properties with no logic; the
 * amounts are nullable decimals and read null until filled.
 */
using System;
using System.Collections.Generic;

namespace CytaNex.entity
{
    public class RepOperations
    {


        public decimal? SalesAmount { get; set; }//销售金额
        public decimal? salesOut { get; set; }//销售出库金额
        public decimal? salesBack { get; set; }//销售退货金额
        public decimal? salesCost { get; set; }//销售成本
        public decimal? salesGrossProfit { get; set; }//销售毛利
        /// <summary>
        /// Held as a string, unlike the amounts, so any rounding or percent formatting is left to
        /// the code that fills it; receiveRate and paymentRate work the same way.
        /// </summary>
        public String salesGrossProfitRate { get; set; }//销售毛利率
        public decimal? purchaseAmount { get; set; }//采购金额
        public decimal? purchaseIn { get; set; }//采购入库金额
        public decimal? purchaseBack { get; set; }//采购退货金额
        public decimal? receiveAmount { get; set; }//回款金额
        public String receiveRate { get; set; }//回款率
        public decimal? paymentAmount { get; set; }//付款金额
        public String paymentRate { get; set; }//付款率
        public decimal? ArBalaAmount { get; set; }//应收账务余额
        public decimal? thisArAmount { get; set; }//本期新增应收
        public decimal? ApBalaAmount { get; set; }//应付账务余额
        public decimal? thisApAmount { get; set; }//本期新增应付
        public decimal? otherReceive { get; set; }//其他应收款
        public decimal? otherPayment { get; set; }//其他应付款
        public decimal? fundsBalance { get; set; }//资金余额
        /// <summary>
        /// Null until assigned, as nothing here creates it; a key that is present can still map to
        /// a null amount. inCosts and outCosts behave the same.
        /// </summary>
        public Dictionary<String, decimal?> mapFunds { get; set; }//各个资金帐户的余额
        public decimal? thisInCost { get; set; }//本期增加费用
        public decimal? thisOutCost { get; set; }//本期减少费用
        public Dictionary<String, decimal?> inCosts { get; set; }//费用新增
        public Dictionary<String, decimal?> outCosts { get; set; }//费用减少


    }
}
