/*
 * Goods group row deriving from EntityBase. It has parentId and rootId for placing it in a tree,
 * numbering options (autoNum, prefix, numLen) and audit stamps. No code here maintains rootId or
 * acts on the options.
 */
using ValteZo.Entity;
using System;

namespace CytaNex.entity
{
    public class GoodsGroup : EntityBase
    {
        public GoodsGroup()
        {
        }

        public string goodsGroupId { get; set; }

        public string goodsGroupName { get; set; }

        public string code { get; set; }

        public string parentId { get; set; }

        public string likeCode { get; set; }

        public string rootId { get; set; }

        public bool? autoNum { get; set; }

        public string prefix { get; set; }

        public int? numLen { get; set; }

        public string description { get; set; }

        public DateTime? createTime { get; set; }

        public string createBy { get; set; }

        public DateTime? updateTime { get; set; }

        public string updateBy { get; set; }
    }
}
