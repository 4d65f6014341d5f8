/*
 * Report service that only names its page as RepInvMaxLimit and keeps every other base behavior.
 */
using ValteZo.Enums;
using CytaNex.servicerep.common;
namespace CytaNex.servicerep.inv
{
    public class RepInvMaxLimitStoreService : RepServiceBase
    {        
        protected override PageComponentEnum getPageComponentEnum() {
            return PageComponentEnum.RepInvMaxLimit;
        }
    }
}
