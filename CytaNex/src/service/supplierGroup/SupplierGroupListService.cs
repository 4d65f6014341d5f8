/*
 * Builds the list and select adapters for supplier groups of one integer type. The type must be
 * passed in because there is no parameterless constructor. Every adapter carries the type in
 * DefaultWhere. The adapters that open records get a SupplierGroupEditService with the type as a
 * string, so supplier groups created from these lists carry the same type.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.supplierGroup
{
    public class SupplierGroupListService : ListServiceBase
    {
        private int type;
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.SUPPLIERGROP;
        }

        public SupplierGroupListService(int type)
        {
            this.type = type;
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.DefaultWhere.Add("type", type);
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new SupplierGroupEditService(this.type.ToString());
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // The popup reads customerGroupName and customerGroupId because supplier groups are
            // stored as CustomerGroup rows. Like the adapters, it gets the "type" entry in
            // DefaultWhere.
            CommonSelectDataList renderPopup = new CommonSelectDataList(this.getPageComponentEnum(), "customerGroupName", "customerGroupId");
            renderPopup.DefaultWhere.Add("type", type);
            renderPopup.applyFields = "autoNum";
            return renderPopup;
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter selectAdpter = new CommonSelectListAdpter();
            selectAdpter.DefaultWhere.Add("type", type);
            selectAdpter.setPageComponentEnum(this.getPageComponentEnum());
            selectAdpter.editService = new SupplierGroupEditService(this.type.ToString());
            return selectAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter selectAdpter = new CommonSelectObjectAdpter();
            selectAdpter.DefaultWhere.Add("type", type);
            selectAdpter.setPageComponentEnum(this.getPageComponentEnum());
            selectAdpter.editService = new SupplierGroupEditService(this.type.ToString());
            return selectAdpter;
        }
    }
}
