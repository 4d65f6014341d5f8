/*
 * Creates the list, select-list and select-object adapters and the select data list for clearing
 * types, each bound to the page component from getPageComponentEnum.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.master.clearingType
{
    public class ClearingTypeListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.清算类型;
        }
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // A separate ClearingTypeEditService per adapter keeps each adapter's cached form
            // independent.
            adpter.editService = new ClearingTypeEditService();
            return adpter;
        }
        public override ISelectDataList getSelectDataList()
        {
            // The second string names the same property that ClearingTypeEditService.createRow
            // sets, and clearingTypeName is passed before it.
            return new CommonSelectDataList(getPageComponentEnum(), "clearingTypeName", "clearingTypeId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new ClearingTypeEditService();
            return adpter;
        }
        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // The setup matches getListAdpter, except for the adapter class.
            adpter.editService = new ClearingTypeEditService();
            return adpter;
        }
    }
}
