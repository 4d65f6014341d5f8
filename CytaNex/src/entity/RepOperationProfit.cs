/*
 * Carries one month of an operating profit report as plain nullable fields; yy, mm and yymm are
 * separate properties, and nothing here derives one from another.
 */
using System;

namespace CytaNex.entity
{
    public class RepOperationProfit
    {


        public short? yy { get; set; }//年
        public short? mm { get; set; }//月
        public String yymm { get; set; }//月份
        public decimal? amount { get; set; }//销售金额
        public decimal? cost { get; set; }//销售成本
        public decimal? salesGrossProfit { get; set; }//销售毛利
        public decimal? otherRec { get; set; }//其他收入
        public decimal? otherPay { get; set; }//其他支出
        public decimal? profit { get; set; }//利润


    }
}
