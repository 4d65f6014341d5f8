/*
 * Declares one call, loadData, that hands a Customer to implementers.
 */
using CytaNex.entity;

namespace CytaNex.service.customer.detail
{
    public interface ICustomerDetailAction
    {
        void loadData(Customer customer);
    }
}
