/*
 * Builds the adapters that show employees. The main list and the object picker group employees
 * under a department tree driven by the department services, while the drop-down picker shows
 * employeeName and stores employeeId. Every call creates new adapter and EmployeeEditService
 * instances, so nothing is shared between the returned adapters.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.service.dept;

namespace CytaNex.service.employee
{
    public class EmployeeListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.SORT_EMPLOYEE;
        }

        public override IListAdpter getListAdpter()
        {
            CommonTreeListAdpter adpter = new CommonTreeListAdpter(new DeptEditService(), new DeptListService(), PageComponentEnum.SORT_DEPARTMENT, "deptId");
            // Uses the same tree settings as getSelectObjectAdpter below; changing one without the
            // other makes the list and the picker group employees differently.
            adpter.treeUtils.groupTitle = "部门";
            adpter.treeUtils.parentIdKey = "";
            adpter.treeUtils.groupIdKey = "deptId";
            adpter.treeUtils.groupNameKey = "deptName";
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new EmployeeEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(getPageComponentEnum(), "employeeName", "employeeId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // Uses a flat list, unlike the two tree adapters, but gets the same kind of edit
            // service.
            adpter.editService = new EmployeeEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonTreeSelectObjectAdpter adpter = new CommonTreeSelectObjectAdpter(new DeptEditService(), new DeptListService(), PageComponentEnum.SORT_DEPARTMENT);
            adpter.treeUtils.groupTitle = "部门";
            adpter.treeUtils.parentIdKey = "";
            adpter.treeUtils.groupIdKey = "deptId";
            adpter.treeUtils.groupNameKey = "deptName";
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new EmployeeEditService();
            return adpter;
        }
    }
}
