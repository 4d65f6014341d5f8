/*
 * List service for sales out-of-stock bills. Its list adapter is a SalesOutListAdpter bound to
 * AR_SALES_OUT_STOCK_EDIT and gets a new SalesOutEditService for edits. The adapter overrides only
 * the list title, with a fixed text.
 */
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.trans.sales
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly, unlike the public list
    /// services beside it.
    /// </summary>
    class SalesOutListService : TransListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.AR_SALES_OUT_STOCK_EDIT;
        }

        protected override TransEditService getEditService()
        {
            return new SalesOutEditService();
        }


        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new SalesOutListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }

    }

    public class SalesOutListAdpter : TransListAdpter
    {
     
        protected override string getTitle()
        {
            return "销售出库列表";
        }


    }
}
