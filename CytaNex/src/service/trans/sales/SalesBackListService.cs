/*
 * List service for sales return bills. Its list adapter is a SalesBackListAdpter bound to
 * AR_SALES_BACK_EDIT and gets a new SalesBackEditService for edits. SalesBackListAdpter gives the
 * list a fixed title.
 */
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.trans.sales
{
    public class SalesBackListService : TransListService
    {
        protected override ValteZo.Enums.PageComponentEnum getPageComponentEnum()
        {
            return ValteZo.Enums.PageComponentEnum.AR_SALES_BACK_EDIT;
        }

        protected override TransEditService getEditService()
        {
            return new SalesBackEditService();
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new SalesBackListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }


    }

    public  class SalesBackListAdpter : TransListAdpter
    {

        protected override string getTitle()
        {
            return "销售退货列表";
        }
    }
}
