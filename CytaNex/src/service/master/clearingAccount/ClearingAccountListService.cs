/*
 * Builds the adapters and the select data list for clearing accounts, all bound to the one
 * component from getPageComponentEnum, and links each adapter to edit handling.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.master.clearingAccount
{
    //清算账户列表
    public class ClearingAccountListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.清算账户;
        }
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // Each adapter gets its own new ClearingAccountEditService, so adapters never share a
            // cached form.
            adpter.editService = new ClearingAccountEditService();
            return adpter;
        }
        public override ISelectDataList getSelectDataList()
        {
            // The field names are passed as strings, and the second matches the key property that
            // ClearingAccountEditService.createRow fills with a GUID.
            return new CommonSelectDataList(getPageComponentEnum(), "accountName", "clearingAccountId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new ClearingAccountEditService();
            return adpter;
        }
        public override IListAdpter getSelectObjectAdpter()
        {
            // This uses the same wiring as the other two adapters, and only the adapter class
            // differs.
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new ClearingAccountEditService();
            return adpter;
        }
    }
}
