using ValteZo.Service.Data;
using ValteZo.Service.Base;
using CytaNex.entity;
using ValteZo.Protocol;
using ValteZo.Common;
using ValteZo.Provider;

namespace CytaNex.service.goodsGroup
{
    /// <summary>
    /// 商品分类
    /// </summary>
    public class GoodsGroupListService : ListServiceBase
    {
    }
}
