/*
 * Report service for the Acc_Rep_TransDetailBala page. Its getListAdpter returns a
 * RepTransactionDetailBalaListAdpter tagged with that page component, which styles the balance and
 * total rows.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw
{
    public class RepTransactionDetailBalaService : RepServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Acc_Rep_TransDetailBala;

        }

        public override IListAdpter getListAdpter()
        {

            RepTransactionDetailBalaListAdpter listAdpter = new RepTransactionDetailBalaListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            return listAdpter;
        }
    }
}
