/*
 * Report service for the Acc_Rep_RECSettledByBill page. Instead of RepServiceBase's plain adapter,
 * getListAdpter returns a RepSalesSettledListAdpter tagged with that page component, which can
 * open each row's bill.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw
{
    public class RepSalesSettledService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_RECSettledByBill;

        }

        public override IListAdpter getListAdpter()
        {

            RepSalesSettledListAdpter listAdpter = new RepSalesSettledListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
