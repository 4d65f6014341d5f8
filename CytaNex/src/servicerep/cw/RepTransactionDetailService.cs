/*
 * Report service for the Acc_Rep_TransDetail page. Its getListAdpter returns a
 * RepTransactionDetailListAdpter, which can open each row's bill, tagged with that page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw
{
    public class RepTransactionDetailService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_TransDetail;

        }

        public override IListAdpter getListAdpter()
        {

            RepTransactionDetailListAdpter listAdpter = new RepTransactionDetailListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
