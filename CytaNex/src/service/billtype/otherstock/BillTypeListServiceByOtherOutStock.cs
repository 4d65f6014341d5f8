/*
 * Reuses BillTypeListService, overriding only getPageComponentEnum so the inherited list code is
 * bound to PCE_BILL_ID_INIT_OTHEROUT.
 */
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Enums;
using ValteZo.BaseForm;

namespace CytaNex.service.billtype.otherstock
{
    public class BillTypeListServiceByOtherOutStock : BillTypeListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PCE_BILL_ID_INIT_OTHEROUT;
        }
    }
}
