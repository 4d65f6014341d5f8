/*
 * Binds the shared ArapDetail list service to the 其他应付单详情 page and to OtherYfEditService, and
 * supplies an OtherYfListAdpter as the main list.
 */
using ValteZo.Enums;
using CytaNex.service.arapDetail;

namespace CytaNex.service.arapDetail.otherYf
{
    public class OtherYfListService : ArapDetailIncexpListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.其他应付单详情;
        }

        protected override ArapDetailIncexpServiceBase getEditService()
        {
            // Returns a new instance on each call, so every adapter holds its own edit service.
            return new OtherYfEditService();
        }

        public override ValteZo.Service.Base.IListAdpter getListAdpter()
        {
            OtherYfListAdpter otherYfListAdpter = new OtherYfListAdpter();
            otherYfListAdpter.setPageComponentEnum(this.getPageComponentEnum());
            otherYfListAdpter.editService = this.getEditService();
            return otherYfListAdpter;
        }
    }
}
