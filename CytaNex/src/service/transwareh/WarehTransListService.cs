/******************************************************
                  高级仓库调拨单 页面服务类
*******************************************************/

using System.Windows.Forms;
using ValteZo.Entity;

using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Enums;

namespace CytaNex.service.transwareh
{
    public class WarehTransListService : ListServiceBase
    {
        public override ISelectDataList getSelectDataList()
        {
           // Builds the select data list from the same page component the adapters use, plus the
           // two field name strings given here.
           return new CommonSelectDataList(getPageComponentEnum(), "transNum", "transId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            // The select-list and select-object adapters are set up the same way, each with the
            // page component and its own edit service.
            var adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
        protected override PageComponentEnum getPageComponentEnum()
        {
            // Every adapter and the select data list in this class get their page component
            // through this override.
            return PageComponentEnum.TranswarehJLIST;
        }
        protected WarehTransEditService getEditService()
        {
            // Each call returns a new instance, so no two adapters share an edit service.
            return new WarehTransEditService();
        }
        //定义自己的渲染器
        public override IListAdpter getListAdpter()
        {
            // Only the main list uses WarehTransListAdpter; the two select adapters use the common
            // classes.
            var adpter = new WarehTransListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());

            adpter.editService = getEditService();
            return adpter;
        }
    }
}
