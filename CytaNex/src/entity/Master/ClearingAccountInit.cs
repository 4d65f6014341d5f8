/*
 * Opening amount of one clearing account for one department, linked through clearingAccountId and
 * deptId.
 */
using ValteZo.Entity;

namespace CytaNex.entity.Master
{
    public class ClearingAccountInit:EntityBase
    {
        public string caInitId { get; set; }
        public string clearingAccountId { get; set; }
        public string deptId { get; set; }
        /// <summary>
        /// Null stays distinct from an explicit zero amount.
        /// </summary>
        public decimal? initAmount { get; set; }
        public string description { get; set; }
    }
}
