/*
 * Builds the adapters and the select data source for clearing account init records under the
 * CLEARING_ACCOUNT_INIT component, and pairs each adapter with its own
 * ClearingAccountInitEditService.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.master.clearingAccountInit
{
    public class ClearingAccountInitListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.CLEARING_ACCOUNT_INIT;
        }

        /// <summary>
        /// Because each adapter gets a new edit service, each adapter keeps a separate cached form.
        /// </summary>
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdapter = new CommonListAdpter();
            listAdapter.setPageComponentEnum(this.getPageComponentEnum());
            listAdapter.editService = new ClearingAccountInitEditService();
            return listAdapter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Selection uses the clearingAccountId and caInitId fields, where caInitId is the GUID
            // key that ClearingAccountInitEditService.createRow generates.
            return new CommonSelectDataList(this.getPageComponentEnum(),"clearingAccountId","caInitId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter listAdapter = new CommonSelectListAdpter();
            listAdapter.setPageComponentEnum(this.getPageComponentEnum());
            listAdapter.editService = new ClearingAccountInitEditService();
            return listAdapter;
        }

        /// <summary>
        /// Differs from getSelectListAdpter only in adapter type, and both get the same component
        /// and a fresh edit service.
        /// </summary>
        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter listAdapter = new CommonSelectObjectAdpter();
            listAdapter.setPageComponentEnum(this.getPageComponentEnum());
            listAdapter.editService = new ClearingAccountInitEditService();
            return listAdapter;
        }
    }
}
