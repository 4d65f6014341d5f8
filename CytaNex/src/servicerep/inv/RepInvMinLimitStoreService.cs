/*
 * Report service that only names its page as RepInvMinLimit and keeps every other base behavior.
 */
using ValteZo.Enums;
using CytaNex.servicerep.common;
namespace CytaNex.servicerep.inv
{
    public class RepInvMinLimitStoreService : RepServiceBase
    {       
        protected override PageComponentEnum getPageComponentEnum() {
            return PageComponentEnum.RepInvMinLimit;
        }
    }
}
