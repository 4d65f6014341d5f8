/*
 * Region master record on EntityBase with an id, name, code, description and likeCode.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class Region : EntityBase
    {
        public string regionId { get; set; }
        public string regionName { get; set; }
        public string code { get; set; }
        public string description { get; set; }
        public string likeCode { get; set; }
    }
}
