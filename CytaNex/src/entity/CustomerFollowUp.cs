/*
 * Follow-up entry for a customer, keyed by an int id and linked by customerId. It holds a type id,
 * that type's name and the text content.
 */
namespace CytaNex.entity
{
    /// <summary>
    /// 客户跟踪列表
    /// </summary>
    public class CustomerFollowUp
    {
        public CustomerFollowUp()
        {
        }

        public int id { get; set; }

        public string customerId { get; set; }

        public string followUpTypeId { get; set; }

        public string content { get; set; }

        /// <summary>
        /// Held as text rather than DateTime, so no date parsing or ordering by date happens here.
        /// </summary>
        public string createTime { get; set; }

        public string createUser { get; set; }

        public string followUpTypeName { get; set; }
    }
}
