/*
 * Internal list service for follow-up types that hands out plain list, select-list and
 * select-object adapters. Each is set to FOLLOW_TYPE_EDIT, the same component
 * FollowUpTypeEditEditService reports, and each gets its own new edit service instance. The select
 * data list reads rows through that same component.
 */
namespace CytaNex.service.master.deliveryType
{
    class FollowUpTypeEditListService : ValteZo.Service.Base.ListServiceBase
    {
        protected override ValteZo.Enums.PageComponentEnum getPageComponentEnum()
        {
            return ValteZo.Enums.PageComponentEnum.FOLLOW_TYPE_EDIT;
        }

        public override ValteZo.Service.Base.IListAdpter getListAdpter()
        {
            ValteZo.Service.Common.CommonListAdpter listAdpter = new ValteZo.Service.Common.CommonListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            // A new edit service per adapter means each adapter caches its own form rather than
            // sharing one.
            listAdpter.editService = new FollowUpTypeEditEditService();
            return listAdpter;
        }
        public override ValteZo.Service.Base.ISelectDataList getSelectDataList()
        {
            // followUpTypeId is the GUID key set by FollowUpTypeEditEditService.createRow, and
            // followUpTypeName is passed alongside it as the other field key.
            return new ValteZo.Service.Common.CommonSelectDataList(getPageComponentEnum(), "followUpTypeName", "followUpTypeId");
        }

        public override ValteZo.Service.Base.IListAdpter getSelectListAdpter()
        {
            ValteZo.Service.Common.CommonSelectListAdpter listAdpter = new ValteZo.Service.Common.CommonSelectListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = new FollowUpTypeEditEditService();
            return listAdpter;
        }
        public override ValteZo.Service.Base.IListAdpter getSelectObjectAdpter()
        {
            ValteZo.Service.Common.CommonSelectObjectAdpter listAdpter = new ValteZo.Service.Common.CommonSelectObjectAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = new FollowUpTypeEditEditService();
            return listAdpter;
        }
    }
}
