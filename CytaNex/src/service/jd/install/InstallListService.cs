/*
 * Supplies the install list pages with their data source and adapters. Every adapter is set to the
 * InstallEdit page component and gets a fresh InstallEditService, so rows opened from a list are
 * edited through that service. The main list uses InstallListAdpter, while the two select variants
 * use the common select adapters.
 */
using ValteZo.Controls;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity.jd;

namespace CytaNex.service.jd.install
{
    public class InstallListService : ListServiceBase
    {
        public override ISelectDataList getSelectDataList()
        {
            // Selection data is built for the InstallEdit component with the names transNum and
            // transId.
            return new CommonSelectDataList(getPageComponentEnum(), "transNum", "transId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListByBillAdpter commonListAdpter = new CommonSelectListByBillAdpter();
            commonListAdpter.setPageComponentEnum(getPageComponentEnum());
            commonListAdpter.editService = getEditService();
            return commonListAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter commonListAdpter = new CommonSelectObjectAdpter();
            commonListAdpter.setPageComponentEnum(getPageComponentEnum());
            commonListAdpter.editService = getEditService();
            return commonListAdpter;
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.InstallEdit;
        }

        protected InstallEditService getEditService()
        {
            // A new edit service per call, so no adapter shares the form cached by another.
            return new InstallEditService();
        }

        public override IListAdpter getListAdpter()
        {
            InstallListAdpter commonListAdpter = new InstallListAdpter();
            commonListAdpter.setPageComponentEnum(getPageComponentEnum());
            commonListAdpter.editService = getEditService();
            return commonListAdpter;
        }
    }
}
