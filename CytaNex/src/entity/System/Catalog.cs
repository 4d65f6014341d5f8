/*
 * Catalog entry with an id, a name and a nullable isDefault flag.
 */
namespace CytaNex.entity.System
{
    public class Catalog
    {
        public string catalogId { get; set; }
        public string catalogName { get; set; }
        public bool? isDefault { get; set; }
    }
}
