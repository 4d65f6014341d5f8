/*
 * Customer source master record on EntityBase: id, display name, code and description.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class CustomerSource : EntityBase
    {
        public string sourceId { get; set; }
        public string sourceName { get; set; }
        public string code { get; set; }
        public string description { get; set; }
    }
}
