/*
 * Forms the abstract base for invoice lists. It builds the selection data list for the subclass's
 * page component and two adapters, each given that component and an edit service from
 * getEditService.
 */
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.transinvoice
{
    /// <summary>
    /// 发票列表服务基类，子类提供列表适配器和编辑服务
    /// </summary>
    public abstract class InvoiceListService : ListServiceBase
    {
        protected abstract InvoiceEditService getEditService();

        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(getPageComponentEnum(), "transNum", "invoiceId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonListAdpter adpter = new InvoiceSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            // Only the list adapter's edit service is switched to dialog mode; the object adapter
            // below leaves IsDialog as the service has it.
            adpter.editService.IsDialog = true;
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
    }
}
