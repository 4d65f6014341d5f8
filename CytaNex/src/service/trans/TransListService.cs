/*
 * Subclasses supply the page component and the edit service, and this base builds the selection
 * data list and adapters from them. getSelectDataList identifies picked rows by the transNum and
 * transId fields.
 */
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.trans
{
    /// <summary>
    /// 出入库单据列表服务基类，子类提供列表适配器和编辑服务
    /// </summary>
    public abstract class TransListService : ListServiceBase
    {
        protected abstract TransEditService getEditService();

        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(getPageComponentEnum(), "transNum", "transId");
        }

        /// <summary>
        /// 选择单据时要求往来单位相同（TransSelectListAdpter），编辑窗口以对话框打开
        /// </summary>
        public override IListAdpter getSelectListAdpter()
        {
            CommonListAdpter adpter = new TransSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            // IsDialog is set only on the service given to the select list adapter;
            // getSelectObjectAdpter sets no such flag.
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
