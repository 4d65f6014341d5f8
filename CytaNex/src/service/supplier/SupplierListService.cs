/*
 * Builds the supplier list and selection adapters. The main list and the object picker are both
 * tree adapters. Each pairs a group tree, loaded through the supplier-group edit and list services
 * and filtered with type 2, with a customer list filtered with customerType "2". When a new
 * supplier is created from either adapter, the adapter's current groupId is passed to
 * SupplierEditService as the customerGroup default, which createRow then applies to the new
 * Customer.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.service.supplierGroup;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace CytaNex.service.supplier
{
    public class SupplierListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Supplier;
        }

        public override IListAdpter getListAdpter()
        {
            // The tree reads group ids and names from customerGroupId and customerGroupName. The
            // same 2 appears in the group services' constructors, in the tree's type filter and in
            // the list's customerType filter. These values must stay consistent for the tree and
            // the list to show the same kind of record.
            SupplierListAdpterService listAdpter = new SupplierListAdpterService(
                new SupplierGroupEditService("2"),
                new SupplierGroupListService(2),
                PageComponentEnum.SupplierGroup)
            {
                treeUtils =
                {
                    groupTitle = "组别",
                    parentIdKey = "",
                    groupIdKey = "customerGroupId",
                    groupNameKey = "customerGroupName",
                    DefaultWhere =
                    {
                        { "type", 2 }, //供应商组
                    },
                },
            };

            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
            // This filter uses the string "2", while the tree filter uses the integer 2.
            listAdpter.DefaultWhere.Add("customerType", "2");
            listAdpter.editService = new SupplierEditService();
            return listAdpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(this.getPageComponentEnum(), "customerName", "customerId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            // Unlike the other two adapters, the plain select list has no group tree and no
            // customerType filter.
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new SupplierEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            SupplierListSelectObjectAdpterService listAdpter = new SupplierListSelectObjectAdpterService(
                new SupplierGroupEditService("2"),
                new SupplierGroupListService(2),
                PageComponentEnum.SupplierGroup)
            {
                treeUtils =
                {
                    groupTitle = "组别",
                    parentIdKey = "",
                    groupIdKey = "customerGroupId",
                    groupNameKey = "customerGroupName",
                    DefaultWhere =
                    {
                        { "type", 2 }, //供应商组
                    }
                },
            };

            listAdpter.DefaultWhere.Add("customerType", "2");
            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
            listAdpter.editService = new SupplierEditService();
            return listAdpter;
        }
    }

    public class SupplierListSelectObjectAdpterService : CommonTreeSelectObjectAdpter
    {
        public SupplierListSelectObjectAdpterService(EditServiceBase edit, ListServiceBase list, PageComponentEnum page) : base(edit, list, page)
        {
            this.allowImport = true;
        }

        protected override void createForm()
        {
            Dictionary<string, object> defaultValues = new Dictionary<string, object>();
            // groupId is the adapter's current group, and it is set as a default before
            // base.createForm runs. SupplierEditService.createRow copies it into customerGroup
            // only when it is non-null.
            defaultValues["customerGroup"] = groupId; //默认客商分组
            editServiceBase.setDefaultValues(defaultValues);
            base.createForm();
        }
    }

    public class SupplierListAdpterService : CommonTreeListAdpter
    {
        public SupplierListAdpterService(EditServiceBase edit, ListServiceBase list, PageComponentEnum page) : base(edit, list, page)
        {
            this.allowImport = true;
        }

        protected override void createForm()
        {
            Dictionary<string, object> defaultValues = new Dictionary<string, object>();
            // These are the same defaults as in the picker's createForm, so suppliers created from
            // the main list also land in the selected group.
            defaultValues["customerGroup"] = groupId; //默认客商分组
            editServiceBase.setDefaultValues(defaultValues);
            base.createForm();
        }
    }
}
