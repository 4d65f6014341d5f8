/*
 * Pairs a transaction id with its transaction number.
 */
namespace CytaNex.entity
{
    public class TransIdNum
    {
        public string transId { get;set;}
        public string transNum { get;set;}
    }
}
