/*
 * Builds the department list and its select adapters, all under SYSTEM_DEPT_LIST. Unlike the group
 * lists it takes no type and adds nothing to DefaultWhere, so every adapter is set up the same
 * way. The adapters that can open records each get a new DeptEditService instance on every call.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.dept
{
    public class DeptListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.SYSTEM_DEPT_LIST;
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new DeptEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // The popup is keyed on deptName and deptId and gets no edit service and no
            // applyFields setting.
            CommonSelectDataList renderPopup = new CommonSelectDataList(this.getPageComponentEnum(), "deptName", "deptId");
            return renderPopup;
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter selectAdpter = new CommonSelectListAdpter();
            selectAdpter.setPageComponentEnum(this.getPageComponentEnum());
            selectAdpter.editService = new DeptEditService();
            return selectAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter selectAdpter = new CommonSelectObjectAdpter();
            selectAdpter.setPageComponentEnum(this.getPageComponentEnum());
            selectAdpter.editService = new DeptEditService();
            return selectAdpter;
        }
    }
}
