/*
 * Builds the adapters and the select data list for customer sources, and each adapter uses the
 * page component from getPageComponentEnum together with its own edit service.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.master.customerSource
{
    /// <summary>
    /// The class has no access modifier, so it is internal and visible only within its assembly.
    /// </summary>
    class CustomerSourceListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.客户来源;
        }
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // A new CustomerSourceEditService is made per adapter, so their cached forms stay
            // apart.
            adpter.editService = new CustomerSourceEditService();
            return adpter;
        }
        public override ISelectDataList getSelectDataList()
        {
            // sourceId here is the key property that CustomerSourceEditService.createRow fills,
            // and sourceName is passed first.
            return new CommonSelectDataList(getPageComponentEnum(), "sourceName","sourceId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new CustomerSourceEditService();
            return adpter;
        }
        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // The wiring is the same as in the two adapter methods above.
            adpter.editService = new CustomerSourceEditService();
            return adpter;
        }
    }
}
