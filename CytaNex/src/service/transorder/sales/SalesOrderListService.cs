/*
 * Ties the sales order list together. getListAdpter builds a SalesOrderListAdpter, tags it with
 * SALES_ORDER and attaches a new SalesOrderEditService, so edits from the list use the sales bill
 * type.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System.Windows.Forms;


namespace CytaNex.service.transorder.sales
{

    public class SalesOrderListService : OrderListService

    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.SALES_ORDER;
        }



        protected override OrderEditService getEditService()
        {
            return new SalesOrderEditService();
        }



        public override IListAdpter getListAdpter()
        {
            SalesOrderListAdpter listAdpter = new SalesOrderListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }
    }
}
