namespace CytaNex.enums
{
    /// <summary>
    /// Values follow member position, so inserting a member shifts the value of every member after
    /// it.
    /// </summary>
    public enum BillTableEnum
    {
        TransMain,
        OrderMain,
        PriceSheet,//报价单
        Invoice,//零售开票
        Assemble,//装配单
        ArapDetail,//收款
        WarehTrans,//调拨单
        Assetemp,//汇总表
        StokeTake, //盘点单
        RpBillMaster, //付款单
        ArayVerifyMaster,//往来核销
        AccountTrans,//凭证
        Goods, //商品
        Customer, //用户
        Supplier,

    }
}
