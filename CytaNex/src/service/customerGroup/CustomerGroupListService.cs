/*
 * Builds the list, popup-select and object-select adapters for customer groups of one integer
 * type, which is fixed when the service is constructed. Each adapter gets the same page component
 * and a "type" entry in its DefaultWhere. The adapters that open records also get a
 * CustomerGroupEditService built with the type as a string, so rows created from a list carry that
 * list's type.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.customerGroup
{
    public class CustomerGroupListService : ListServiceBase
    {
        private int type;
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.CUSTOMERGROP;
        }

        public CustomerGroupListService(int type)
        {
            this.type = type;
        }

        // The menu (CUSTOMERGROUP) creates it without arguments: customer groups.
        public CustomerGroupListService() : this(1)
        {
        }
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            // The int type goes into DefaultWhere as it is, while the edit service below gets it
            // through ToString, so 2 becomes "2".
            adpter.DefaultWhere.Add("type", type);
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new CustomerGroupEditService(this.type.ToString());
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // The popup is built on customerGroupName and customerGroupId, and unlike the adapters
            // it is given no edit service.
            CommonSelectDataList renderPopup = new CommonSelectDataList(this.getPageComponentEnum(), "customerGroupName", "customerGroupId");
            renderPopup.applyFields = "autoNum";
            renderPopup.DefaultWhere.Add("type", type);
            return renderPopup;
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter selectAdpter = new CommonSelectListAdpter();
            selectAdpter.DefaultWhere.Add("type", type);
            selectAdpter.setPageComponentEnum(this.getPageComponentEnum());
            selectAdpter.editService = new CustomerGroupEditService(this.type.ToString());
            return selectAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter selectAdpter = new CommonSelectObjectAdpter();
            selectAdpter.DefaultWhere.Add("type", type);
            selectAdpter.setPageComponentEnum(this.getPageComponentEnum());
            selectAdpter.editService = new CustomerGroupEditService(this.type.ToString());
            return selectAdpter;
        }
    }
}
