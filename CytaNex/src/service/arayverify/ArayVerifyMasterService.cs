/*
 * Builds the list page for ARAY_VERIFY_MASTER_LIST. Each adapter factory creates a fresh adapter,
 * tags it with the same page component value and attaches a newly created
 * ArayVerifyMasterEditService. The main list adapter differs from the common one only in clearing
 * the alternating row style on its grid.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.arayverify
{
    public class ArayVerifyMasterListService : ListServiceBase
    {
        public override ISelectDataList getSelectDataList() {
            // Records are picked by billNum and keyed by arayVerifyMasterId.
            return new CommonSelectDataList(this.getPageComponentEnum(), "billNum", "arayVerifyMasterId");
        }

        public override IListAdpter getSelectListAdpter() {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            // getEditService builds a new instance on each call, so the adapters never share an
            // edit service.
            adpter.editService = (EditServiceBase)this.getEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter() {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = (EditServiceBase)this.getEditService();
            return adpter;
        }

        protected override PageComponentEnum getPageComponentEnum() {
            return PageComponentEnum.ARAY_VERIFY_MASTER_LIST;
        }

        /// <summary>
        /// Declared without override and called on this, so the factories in this class always bind
        /// to this version.
        /// </summary>
        protected ArayVerifyMasterEditService getEditService() {
            return new ArayVerifyMasterEditService();
        }

        public override IListAdpter getListAdpter() {
            ArayVerifyMasterListAdpter adpter = new ArayVerifyMasterListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = (EditServiceBase)this.getEditService();
            return adpter;
        }


    }
    public class ArayVerifyMasterListAdpter : CommonListAdpter
    {
        public override void InitialDataGridView(ValteZo.Controls.DataGridViewEx dgv) {
            base.InitialDataGridView(dgv);
            // Runs after the base setup so that it replaces any alternating style the base may
            // apply.
            dgv.AlternatingRowsDefaultCellStyle = null;
        }
    }
}
