/*
 * Report service for the Acc_Rep_PAYSettledByBill page. Its getListAdpter returns a
 * RepPurchaseSettledListAdpter, which can open each row's bill, tagged with that page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw
{
    public class RepPurchaseSettledService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_PAYSettledByBill;

        }

        public override IListAdpter getListAdpter()
        {

            RepPurchaseSettledListAdpter listAdpter = new RepPurchaseSettledListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
