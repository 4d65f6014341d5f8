/*
 * List service for cost adjustment bills. Its list adapter is a TransCostAdjustListAdpter bound to
 * COST_ADJUST_LIST and gets a new TransCostAdjustEditService, so edits started from the list go
 * through that service. TransCostAdjustListAdpter adds nothing to the shared transaction list
 * adapter.
 */
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;

namespace CytaNex.service.trans.costadjust
{
    public class TransCostAdjustListService : TransListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.COST_ADJUST_LIST;
        }

        protected override TransEditService getEditService()
        {
            return new TransCostAdjustEditService();
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new TransCostAdjustListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }
    }

    public class TransCostAdjustListAdpter : TransListAdpter
    {
        
    }
}
