/*
 * List service for other-out stock bills. Its list adapter is an OtherOutSockListAdpter bound to
 * OTHER_OUT_STOCK_LIST. The adapter gets a new OtherOutStockEditService, declared alongside the
 * other-in services, for edits. OtherOutSockListAdpter adds nothing to the shared transaction list
 * adapter.
 */
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;

namespace CytaNex.service.trans.other
{
    public class OtherOutStockListService : TransListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.OTHER_OUT_STOCK_LIST;
        }

        protected override TransEditService getEditService()
        {
            return new OtherOutStockEditService();
        }


        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new OtherOutSockListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }
    }

    public class OtherOutSockListAdpter : TransListAdpter
    {



    }
}
