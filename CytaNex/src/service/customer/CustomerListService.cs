/*
 * Builds the adapters for the customer management page. The main and select-object adapters both
 * pair the customer list with a tree of customer groups of type 1, keyed by customerGroupId and
 * labelled by customerGroupName. Both limit customers to customerType "1". Both attach a
 * CustomerEditService for editing. Select lists show customerName and return customerId.
 */
using ValteZo.Common;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.service.customer;
using CytaNex.service.customerGroup;

namespace CytaNex.service.customer {
  //客户
  public class CustomerListService : ListServiceBase {

    protected override ValteZo.Enums.PageComponentEnum getPageComponentEnum() {
      return ValteZo.Enums.PageComponentEnum.customerManage;
    }

    public override IListAdpter getListAdpter() {
      // The group edit and list services are built for group type 1, matching the tree filter
      // below.
      CustomerListAdpterService adpter = new CustomerListAdpterService(new CustomerGroupEditService("1"), new CustomerGroupListService(1), ValteZo.Enums.PageComponentEnum.customerGroupManage);
      adpter.treeUtils.groupTitle = "组别";
      adpter.treeUtils.parentIdKey = "";
      adpter.treeUtils.groupIdKey = "customerGroupId";
      adpter.treeUtils.groupNameKey = "customerGroupName";
      adpter.treeUtils.DefaultWhere.Add("type", 1);
      adpter.setPageComponentEnum(getPageComponentEnum());
      // Customer type is filtered as the string "1", while the group tree filter uses the integer
      // 1.
      adpter.DefaultWhere.Add("customerType", "1");
      // This replaces the group edit service given to the constructor, so editing a list row works
      // on customers rather than groups.
      adpter.editService = new CustomerEditService();
      return adpter;
    }

    public override ISelectDataList getSelectDataList() {
      // customerName is the displayed text and customerId is the value returned for a selection.
      return new CommonSelectDataList(this.getPageComponentEnum(), "customerName", "customerId");
    }

    public override IListAdpter getSelectListAdpter() {
      // This plain select adapter gets no group tree settings or customer type filter here.
      CommonTreeSelectListAdpter adpter = new CommonTreeSelectListAdpter();
      adpter.setPageComponentEnum(getPageComponentEnum());
      adpter.editService = new CustomerEditService();
      return adpter;
    }

    public override IListAdpter getSelectObjectAdpter() {
      // Same tree and filter setup as the main list, but with the adapter type used for selecting
      // customer objects.
      CustomerListSelectObjectAdpterService adpter = new CustomerListSelectObjectAdpterService(new CustomerGroupEditService("1"), new CustomerGroupListService(1), ValteZo.Enums.PageComponentEnum.customerGroupManage);
      adpter.treeUtils.groupTitle = "组别";
      adpter.treeUtils.parentIdKey = "";
      adpter.treeUtils.groupIdKey = "customerGroupId";
      adpter.treeUtils.groupNameKey = "customerGroupName";
      adpter.treeUtils.DefaultWhere.Add("type", 1);
      adpter.DefaultWhere.Add("customerType", "1");
      adpter.setPageComponentEnum(getPageComponentEnum());
      adpter.editService = new CustomerEditService();
      return adpter;
    }
  }
}
