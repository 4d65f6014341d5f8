/*
 * Configures ListServiceBase for the PCE_ATTACHMENT page component with a common list adapter and
 * a select list built on the attachmentName and attachmentId columns, while both select adapters
 * come back null.
 */
using ValteZo.Service.Base;
using ValteZo.Enums;
using ValteZo.Service.Common;

namespace CytaNex.service.attachment
{
    public class AttachmentListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PCE_ATTACHMENT;
        }



        public override IListAdpter getListAdpter()
        {
            CommonListAdpter commonListAdpter = new CommonListAdpter();
            commonListAdpter.setPageComponentEnum(this.getPageComponentEnum());
            // The adapter gets no edit service, rather than being linked to AttachmentEditService.
            commonListAdpter.editService = null;
            return commonListAdpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(getPageComponentEnum(), "attachmentName", "attachmentId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            // Callers receive null here.
            return null;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            return null;
        }
    }
}
