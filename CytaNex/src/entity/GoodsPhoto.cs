/*
 * Photo entry for a goods item, linked by goodsId, that records a file path and extension rather
 * than the image data itself.
 */
using System;

namespace CytaNex.entity
{
    /// <summary>
    /// 商品照片
    /// </summary>
    public class GoodsPhoto
    {
        public GoodsPhoto()
        {
        }

        public string photoId { get; set; }

        public string goodsId { get; set; }

        public string name { get; set; }

        public string filePath { get; set; }

        public string extName { get; set; }

        /// <summary>
        /// A plain int, so a photo whose order was never set reports 0.
        /// </summary>
        public int orderNum { get; set; }

        public DateTime? createTime { get; set; }

        public DateTime? updateTime { get; set; }

        public string createUser { get; set; }

        public string updateUser { get; set; }
    }
}
