/*
 * Reuses BillTypeListService, overriding only getPageComponentEnum so the inherited list code is
 * bound to PCE_BILL_ID_INIT_RP_ARDIRECTVERIFY.
 */
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Enums;
using ValteZo.BaseForm;

namespace CytaNex.service.billtype.rpbill
{
    public class BillTypeListServiceByArayVerify : BillTypeListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PCE_BILL_ID_INIT_RP_ARDIRECTVERIFY;
        }

    }
}
