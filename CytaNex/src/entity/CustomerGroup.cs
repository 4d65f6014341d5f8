/*
 * Customer group settings row deriving from EntityBase. It has a parentId for nesting and
 * numbering options (autoNum, prefix, numLen), and no code here reads those options.
 */
using ValteZo.Entity;

namespace CytaNex.entity
{
    public class CustomerGroup : EntityBase
    {
        public CustomerGroup()
        {
        }

        public string customerGroupId { get; set; }

        public string customerGroupName { get; set; }

        public string code { get; set; }

        public string type { get; set; }

        public string parentId { get; set; }

        public string description { get; set; }

        public bool? sys { get; set; }

        public bool? autoNum { get; set; }

        public string prefix { get; set; }

        public int? numLen { get; set; }
    }
}
