/*
 * Holds the list service and list adapter for other-in stock bills, together with the edit
 * services for other-in and other-out stock bills. The list adapter is bound to
 * OTHER_IN_STOCK_LIST and gets a new OtherInStockEditService. OtherOutStockEditService is used by
 * OtherOutStockListService. Both edit services return new and loaded bills unchanged.
 */
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.service.trans.inv;
using CytaNex.entity;

namespace CytaNex.service.trans.other
{
    public class OtherInSockListService : TransListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.OTHER_IN_STOCK_LIST;
        }

        protected override TransEditService getEditService()
        {
            return new OtherInStockEditService();
        }


        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new OtherInSockListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }
    }

    public class OtherInSockListAdpter : TransListAdpter
    {

     
    }


    /// <summary>
    /// This edit service is bound to OTHER_IN_STOCK_LIST, the same page component as the list
    /// service above.
    /// </summary>
    public class OtherInStockEditService : TransEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.OTHER_IN_STOCK_LIST;
        }

        public override TransMain getLoadTransMain(TransMain transMain, bool isCreate)
        {

            return transMain;
        }

    }


    /// <summary>
    /// This edit service is bound to OTHER_OUT_STOCK_LIST and is created by
    /// OtherOutStockListService.
    /// </summary>
    public class OtherOutStockEditService : TransEditService
    {

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.OTHER_OUT_STOCK_LIST;
        }

        public override TransMain getLoadTransMain(TransMain transMain, bool isCreate)
        {

            return transMain;
        }

    }
}
