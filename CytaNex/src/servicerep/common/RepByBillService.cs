using ValteZo.Enums;
using ValteZo.Service.Base;

namespace CytaNex.servicerep.common
{
    /// <summary>
    /// By-bill report of any page: the statistics reports drill into their by-bill detail through
    /// it, each row opening its source bill.
    /// </summary>
    public class RepByBillService : RepServiceBase
    {
        private PageComponentEnum pageComponentEnum;

        public RepByBillService(PageComponentEnum pageComponentEnum)
        {
            this.pageComponentEnum = pageComponentEnum;
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            return pageComponentEnum;
        }

        public override IListAdpter getListAdpter()
        {
            RepByBillListAdpter adpter = new RepByBillListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }
    }
}
