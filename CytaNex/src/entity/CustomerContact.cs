/*
 * Plain contact row for a customer, linked by the string customerId and keyed by an int id. It
 * holds a name, sex, phone numbers, email, title, address and notes, and has no base class or
 * methods.
 */
namespace CytaNex.entity
{
    /// <summary>
    /// 客户联系人
    /// </summary>
    public class CustomerContact
    {
        public CustomerContact()
        {
        }

        public int id { get; set; }

        public string customerId { get; set; }

        public string name { get; set; }

        public string sex { get; set; }

        public string mobile { get; set; }

        public string tel { get; set; }

        public string email { get; set; }

        public string title { get; set; }

        public string address { get; set; }

        public string description { get; set; }
    }
}
