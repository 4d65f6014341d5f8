/*
 * Builds the customer list screens by handing out configured list adapters, each tied to this
 * service's page component. The full list and the object picker both group customers in a tree
 * keyed by customer group, and restrict both groups and customers to type 1. The plain select list
 * gets a tree select adapter with no extra filters added here.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.service.customerGroup;

namespace CytaNex.service.customer
{
    public class CustomerAndSupplierListService:ValteZo.Service.Base.ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.CustomerAndSupplierListService;
        }

        /// <summary>
        /// Builds the main list adapter with the customer group edit and list services, which feed
        /// the group tree beside the customer list.
        /// </summary>
        public override IListAdpter getListAdpter()
        {
         

                var customerListAdpterService = new CustomerListAdpterService(
                    new CustomerGroupEditService("1"),
                    new CustomerGroupListService(1),
                    PageComponentEnum.CustomerGroupListService
                )
                {
                    treeUtils =
                {
                    groupTitle = "组别",
                    parentIdKey = "",
                    groupIdKey = "customerGroupId",
                    groupNameKey = "customerGroupName",
                    DefaultWhere = { { "type", 1 } }
                }
                };
                 customerListAdpterService.setPageComponentEnum(getPageComponentEnum());
                 // Adds a customerType filter to the customer query. It is the string "1", while
                 // the group filter above uses the integer 1.
                 customerListAdpterService.DefaultWhere.Add("customerType","1");
                 customerListAdpterService.editService = new CustomerEditService();

                return customerListAdpterService;
            
        }

        public override ISelectDataList getSelectDataList()
        {
            // Uses customerName as the shown text and customerId as the value of each option.
            return new CommonSelectDataList(
                getPageComponentEnum(), "customerName", "customerId"
            );
        }

        public override IListAdpter getSelectListAdpter()
        {

           

                // No group services, tree keys or customerType filter are set here.
                var listAdpterService = new CommonTreeSelectListAdpter();
                listAdpterService.setPageComponentEnum(getPageComponentEnum());
                listAdpterService.editService = new CustomerEditService();
                return listAdpterService;
        
        }

        public override IListAdpter getSelectObjectAdpter()
        {
          

                var customerListSelectObjectAdpterService = new CustomerListSelectObjectAdpterService(
                    new CustomerGroupEditService("1"),
                    new CustomerGroupListService(1),
                    PageComponentEnum.CustomerGroupListService
                )
                {
                    treeUtils =
                    {
                        groupTitle = "组别",
                        parentIdKey = "",
                        groupIdKey = "customerGroupId",
                        groupNameKey = "customerGroupName",
                        DefaultWhere = { { "type", 1 } }

                    },
                  

                    DefaultWhere = { { "customerType", "1" } }
                };
                customerListSelectObjectAdpterService.setPageComponentEnum(getPageComponentEnum());

                customerListSelectObjectAdpterService.editService = new CustomerEditService();

                return customerListSelectObjectAdpterService;
           
        }





    }
}
