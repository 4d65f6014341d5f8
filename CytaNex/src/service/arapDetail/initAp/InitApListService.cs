/*
 * List service for the supplierPrePayEdit page. The main list is a department tree adapter
 * retargeted to ArapDetail editing, while the select and select-object adapters are common
 * adapters. Each adapter gets its own new InitApEditService, so no edit service is shared between
 * them.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.service.dept;

namespace CytaNex.service.arapDetail.initAp
{
    public class InitApListService : ListServiceBase
    {

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.supplierPrePayEdit;
        }
        public override IListAdpter getListAdpter()
        {
            // The tree adapter is built with the department services and the deptEdit component.
            // The treeUtils settings below group rows by deptId, label groups with deptName and
            // leave parentIdKey empty.
            CommonListAdpter adpter = new CommonTreeListAdpter(new DeptEditService(), new DeptListService(), PageComponentEnum.deptEdit);
            ((CommonTreeListAdpter)adpter).treeUtils.groupTitle = "部门";
            ((CommonTreeListAdpter)adpter).treeUtils.parentIdKey = "";
            ((CommonTreeListAdpter)adpter).treeUtils.groupIdKey = "deptId";
            ((CommonTreeListAdpter)adpter).treeUtils.groupNameKey = "deptName";

            // These assignments run after construction. They replace the deptEdit component and
            // the DeptEditService that were passed to the constructor.
            adpter.setPageComponentEnum(PageComponentEnum.supplierPrePayEdit);
            adpter.editService = new InitApEditService();

            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(getPageComponentEnum(), "arapDetailNum", "arapDetailId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new InitApEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new InitApEditService();
            return adpter;
        }
    }

}
