/*
 * Department record with code, name, phone and address; disabled is a plain bool, so it defaults
 * to false.
 */
using ValteZo.Entity;

namespace CytaNex.entity.System
{
    public class Dept:EntityBase
    {
       public string deptId { get;set;}
       public string deptCode { get;set;}
       public string deptName { get;set;}
       public string tel { get; set; }
        public string address { get; set; }

        public bool disabled { get; set; }

        /// <summary>
        /// Returns deptName, so text display of a Dept, e.g. in list controls, shows the name; the
        /// result is null when no name is set.
        /// </summary>
        public override string ToString()
        {
            return this.deptName;
        }
    }
}
