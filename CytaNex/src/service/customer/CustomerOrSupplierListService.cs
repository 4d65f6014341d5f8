/*
 * Supplies the list, select and select-object adapters for the customer-or-supplier page
 * component. Every adapter reports CUSTOMER_OR_SUPPLIER_LIST and gets a fresh CustomerEditService
 * for row editing. The main list and select-object adapters show records in a group tree fed by
 * customer group edit and list services, and both restrict rows to customerType "1". The
 * tree-select adapter and the select data list add no such filter here. Each getter builds new
 * adapter and service instances on every call, so nothing is shared between them.
 */
namespace CytaNex.service.customer
{
    public class CustomerOrSupplierListService : ValteZo.Service.Base.ListServiceBase
    {
        protected override ValteZo.Enums.PageComponentEnum getPageComponentEnum()
        {
            return ValteZo.Enums.PageComponentEnum.CUSTOMER_OR_SUPPLIER_LIST;
        }

        public override ValteZo.Service.Base.IListAdpter getListAdpter()
        {
            // The tree groups rows by customerGroupId, labels them with customerGroupName and uses
            // an empty parentIdKey. Its own DefaultWhere limits groups to type 1, given as an int
            // here, while the row filter below uses the string "1".
            CytaNex.service.customer.CustomerListAdpterService adpter = new CytaNex.service.customer.CustomerListAdpterService(new CytaNex.service.customerGroup.CustomerGroupEditService("1"), new CytaNex.service.customerGroup.CustomerGroupListService(1), ValteZo.Enums.PageComponentEnum.CUSTOMERGROUTP)
            {
                treeUtils =
                {
                    groupTitle = "组别",
                    parentIdKey = "",
                    groupIdKey = "customerGroupId",
                    groupNameKey = "customerGroupName",
                   DefaultWhere=
                    {
                        {"type",1 }
                    }
                },
            };
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.DefaultWhere.Add("customerType", "1");
            adpter.editService = new CytaNex.service.customer.CustomerEditService();
            return adpter;
        }
        public override ValteZo.Service.Base.ISelectDataList getSelectDataList()
        {
            // Passes customerName and customerId as the field keys the select data list reads from
            // each customer row.
            return new ValteZo.Service.Common.CommonSelectDataList(getPageComponentEnum(), "customerName", "customerId");
        }

        public override ValteZo.Service.Base.IListAdpter getSelectListAdpter()
        {
            ValteZo.Service.Common.CommonTreeSelectListAdpter adpter = new ValteZo.Service.Common.CommonTreeSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new CytaNex.service.customer.CustomerEditService();
            return adpter;
        }
        public override ValteZo.Service.Base.IListAdpter getSelectObjectAdpter()
        {
            // Configured like getListAdpter, but the customerType "1" row filter goes in through
            // the object initializer instead of a later Add call.
            CytaNex.service.customer.CustomerOrSupplierListSelectObjectAdpterService adpter = new CytaNex.service.customer.CustomerOrSupplierListSelectObjectAdpterService(new CytaNex.service.customerGroup.CustomerGroupEditService("1"), new CytaNex.service.customerGroup.CustomerGroupListService(1), ValteZo.Enums.PageComponentEnum.CUSTOMERGROUTP) {
                treeUtils =
                {
                    groupTitle = "组别",
                    parentIdKey = "",
                    groupIdKey = "customerGroupId",
                    groupNameKey = "customerGroupName",
                   DefaultWhere=
                    {
                        {"type",1 }
                    }
                }, DefaultWhere =
                {
                        {"customerType","1" }
                }
            };
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new CytaNex.service.customer.CustomerEditService();
            return adpter;
        }
    }
}
