using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;

namespace CytaNex.service.arapDetail
{
    /// <summary>
    /// Base for the miscellaneous receivable and payable lists; subclasses supply the page
    /// component and the edit service.
    /// </summary>
    public abstract class ArapDetailIncexpListService : ListServiceBase
    {
        protected abstract ArapDetailIncexpServiceBase getEditService();

        public override ISelectDataList getSelectDataList()
        {
            // Lookups here use the transNum and transId fields.
            return new CommonSelectDataList(this.getPageComponentEnum(), "transNum", "transId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter commonSelectListAdpter = new CommonSelectListAdpter();
            commonSelectListAdpter.setPageComponentEnum(this.getPageComponentEnum());
            // getEditService is called once per adapter, so each adapter holds its own editor.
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
