/*
 * Brand master record on EntityBase, with an id, a display name, a code, a likeCode and a
 * free-text description.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class Brand:EntityBase
    {
        public string brandId { get; set; }
        public string brandName { get; set; }
        public string code { get; set; }
        public string likeCode { get; set; }
        public string description { get; set; }
    }
}
