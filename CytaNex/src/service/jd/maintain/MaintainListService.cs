/*
 * List service for maintenance orders. Each factory method tags its adapter with the MaintainMain
 * component and attaches a new MaintainEditService, so opening or picking an entry goes through
 * that edit service. The main list uses MaintainListAdpter, which keeps the common grid setup but
 * removes alternating row colouring.
 */
using ValteZo.Service.Base;
using CytaNex.entity.jd;
using ValteZo.Enums;
using ValteZo.Controls;
using System.Windows.Forms;
using ValteZo.Service.Common;

namespace CytaNex.service.jd.maintain
{
    public class MaintainListService : ListServiceBase
    {
        public override ISelectDataList getSelectDataList()
        {
            // The picker shows the order number and returns maintainMainId as the selected key.
            return new CommonSelectDataList(getPageComponentEnum(), "transNum", "maintainMainId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            // This adapter lists orders for selection from a bill; unlike the service-item picker,
            // it does not set allowAdd.
            var adpter = new CommonSelectListByBillAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.MaintainMain;
        }

        /// <summary>
        /// A new instance on each call gives every adapter its own edit service and its own cached
        /// form.
        /// </summary>
        protected MaintainEditService getEditService()
        {
            return new MaintainEditService();
        }

        public override IListAdpter getListAdpter()
        {
            var adpter = new MaintainListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
    }

    public class MaintainListAdpter : CommonListAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            // The base setup must run first; otherwise the null assignment below would be replaced
            // by the base's style.
            base.InitialDataGridView(dgv);
            dgv.AlternatingRowsDefaultCellStyle = null;
        }
    }
}
