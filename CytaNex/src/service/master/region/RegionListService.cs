/*
 * Builds the list, select-list and select-object adapters for the Region page component, plus a
 * select data list over the regionName and regionId fields. Each adapter gets the page component
 * first and then its own new RegionEditService.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.master.region
{
    public class RegionListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Region;
        }

        public override IListAdpter getListAdpter()
        {
            var adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // Each adapter gets a separate edit service, so each keeps its own cached form and no
            // form instance is shared between adapters.
            adpter.editService = new RegionEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // The name field is passed before the id field.
            return new CommonSelectDataList(getPageComponentEnum(), "regionName", "regionId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            var adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new RegionEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new RegionEditService();
            return adpter;
        }
    }
}
