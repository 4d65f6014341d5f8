/*
 * Industry master record on EntityBase with an id, name, industryCode, likeCode and description.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class Industry : EntityBase
    {
        public string industryId { get; set; }
        public string industryName { get; set; }
        public string industryCode { get; set; }
        public string likeCode { get; set; }
        public string description { get; set; }
    }
}
