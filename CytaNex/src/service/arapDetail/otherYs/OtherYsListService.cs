/*
 * Binds the shared ArapDetail list service to the 其他应收单详情 page and to OtherYsEditService, and
 * supplies an OtherYsListAdpter as the main list.
 */
using ValteZo.Enums;
using CytaNex.service.arapDetail;

namespace CytaNex.service.arapDetail.otherYs
{
    public class OtherYsListService : ArapDetailIncexpListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.其他应收单详情;
        }

        protected override ArapDetailIncexpServiceBase getEditService()
        {
            // Returns a new instance on each call, so every adapter holds its own edit service.
            return new OtherYsEditService();
        }

        public override ValteZo.Service.Base.IListAdpter getListAdpter()
        {
            OtherYsListAdpter otherYsListAdpter = new OtherYsListAdpter();
            otherYsListAdpter.setPageComponentEnum(this.getPageComponentEnum());
            otherYsListAdpter.editService = this.getEditService();
            return otherYsListAdpter;
        }
    }
}
