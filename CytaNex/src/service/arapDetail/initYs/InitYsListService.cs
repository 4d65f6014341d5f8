/*
 * List service for the 期初应收单详情 page that shows its rows beside a department tree and supplies
 * selection lists keyed like the other ArapDetail lists. Unlike the ArapDetailIncexpListService
 * subclasses, it builds each adapter with a new InitYsEditService written inline.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.service.dept;

namespace CytaNex.service.arapDetail.initYs
{
    public class InitYsListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.期初应收单详情;
        }

        public override IListAdpter getListAdpter()
        {
            // The tree side is built from the department edit and list services under the 部门
            // component, while the adapter's own component is set to this page's component a few
            // lines below.
            CommonTreeListAdpter commonTreeListAdpter = new CommonTreeListAdpter(new DeptEditService(), new DeptListService(), PageComponentEnum.部门);
            commonTreeListAdpter.treeUtils.groupTitle = "部门";
            // An empty string is passed, so no parent field is named for the groups.
            commonTreeListAdpter.treeUtils.parentIdKey = "";
            // Tree groups take their id from deptId and their label from deptName.
            commonTreeListAdpter.treeUtils.groupIdKey = "deptId";
            commonTreeListAdpter.treeUtils.groupNameKey = "deptName";
            commonTreeListAdpter.setPageComponentEnum(this.getPageComponentEnum());
            commonTreeListAdpter.editService = new InitYsEditService();
            return commonTreeListAdpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Uses the same number and key columns as ArapDetailIncexpListService.
            return new CommonSelectDataList(getPageComponentEnum(), "arapDetailNum", "arapDetailId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter commonSelectListAdpter = new CommonSelectListAdpter();
            commonSelectListAdpter.setPageComponentEnum(getPageComponentEnum());
            commonSelectListAdpter.editService = new InitYsEditService();
            return commonSelectListAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter commonSelectObjectAdpter = new CommonSelectObjectAdpter();
            commonSelectObjectAdpter.setPageComponentEnum(getPageComponentEnum());
            commonSelectObjectAdpter.editService = new InitYsEditService();
            return commonSelectObjectAdpter;
        }
    }
}
