/*
 * Builds the list, selection-list and select-object adapters and a select data list. All of them
 * use the page component returned by getPageComponentEnum, and each adapter gets its own new
 * AccountTransEditService for editing.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.accountrans
{
    public class AccountTransListService : ListServiceBase
    {
        /// <summary>
        /// Every adapter and the select data list take their page component from this one override,
        /// so changing it moves all of them together.
        /// </summary>
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.accountTransEdit;
        }
        /// <summary>
        /// This is a plain list adapter. Editing from it opens AccountTransEditService under
        /// accountTransEdit.
        /// </summary>
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new AccountTransEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Passes the field names billNum and accountTransId, in that order, beside the shared
            // page component.
            return new CommonSelectDataList(getPageComponentEnum(), "billNum", "accountTransId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // Each call creates a fresh edit service, so no two adapters share one instance.
            adpter.editService = new AccountTransEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new AccountTransEditService();
            return adpter;
        }
    }
}
