/*
 * Shared list service for ArapDetail pages. Each subclass supplies the page component and an edit
 * service, and this base builds the select data list and both selection adapters from them.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.arapDetail
{
    public abstract class ArapDetailIncexpListService : ListServiceBase
    {
        /// <summary>
        /// Called once for every adapter built below; the shown subclasses return a new instance on
        /// each call.
        /// </summary>
        protected abstract ArapDetailIncexpServiceBase getEditService();

        public override ISelectDataList getSelectDataList()
        {
            // The rows are ArapDetail records, numbered by arapDetailNum and keyed by arapDetailId.
            return new CommonSelectDataList(this.getPageComponentEnum(), "arapDetailNum", "arapDetailId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            // The selection list and selection object adapters are set up the same way and differ
            // only in adapter type.
            CommonSelectListAdpter commonSelectListAdpter = new CommonSelectListAdpter();
            commonSelectListAdpter.setPageComponentEnum(this.getPageComponentEnum());
            commonSelectListAdpter.editService = this.getEditService();
            return commonSelectListAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter commonSelectObjectAdpter = new CommonSelectObjectAdpter();
            commonSelectObjectAdpter.setPageComponentEnum(this.getPageComponentEnum());
            commonSelectObjectAdpter.editService = this.getEditService();
            return commonSelectObjectAdpter;
        }
    }
}
