/*
 * Base list service for the other bill pages. Each subclass supplies its page component and edit
 * service, and this class builds the selection list and both selection adapters from them.
 * getEditService is called once per adapter, so with the shown subclasses each adapter holds its
 * own edit service instance.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.rpbillother
{
    public abstract class RpbillOtherListService : ListServiceBase
    {
        protected abstract RpbillOtherEditService getEditService();

        public override ISelectDataList getSelectDataList()
        {
            // Passes the bill's billNum and rpbillId field names to the selection list.
            return new CommonSelectDataList(getPageComponentEnum(), "billNum", "rpbillId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
    }
}
