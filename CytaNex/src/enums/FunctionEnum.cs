namespace CytaNex.enums
{
    /// <summary>
    /// Values follow member position, so inserting a member shifts the value of every member after
    /// it.
    /// </summary>
    public enum FunctionEnum
    {
        Goods, //档案
        Customer, //档案
        Supplier, //档案
        CG1, //档案
        CG2, //档案
        User, //系统设置
        Role, //系统设置
        attachment,
        repInvDetail,
        repSalesDetail,
        repPurchaseDetail,
        BuyPrice,
        SellPrice


    }
}
