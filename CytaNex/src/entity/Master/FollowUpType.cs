/*
 * Follow-up type record with an id, name, code and description; it does not derive from
 * EntityBase.
 */
namespace CytaNex.entity.Master
{
    public class FollowUpType
    {
        public string followUpTypeId { get; set; }
        public string followUpTypeName { get; set; }
        public string code { get; set; }
        public string description { get; set; }
    }
}
