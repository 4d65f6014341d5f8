/*
 * Builds the list and selection adapters for PageComponentEnum.期初应付管理, wired like the receivable
 * list service but with InitYfEditService as each adapter's edit service. The main list groups
 * rows in a tree fed by the dept services; the select-list and select-object adapters share the
 * component and edit service but get no tree settings. Nothing is cached: every call creates new
 * adapters and a new edit service.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.arapDetail.initYf
{
    public class InitYfListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.期初应付管理;
        }

        public override IListAdpter getListAdpter()
        {
            // The tree's groups are read with the deptId and deptName keys from the dept services
            // under PageComponentEnum.客户部门, with parentIdKey left empty.
            CommonTreeListAdpter commonTreeListAdpter = new CommonTreeListAdpter(new CytaNex.service.dept.DeptEditService(), new CytaNex.service.dept.DeptListService(), PageComponentEnum.客户部门)
            {
                treeUtils =
                {
                    groupTitle = "部门",
                    parentIdKey = "",
                    groupIdKey = "deptId",
                    groupNameKey = "deptName"
                }
            };
            ((CommonListAdpter)commonTreeListAdpter).setPageComponentEnum(getPageComponentEnum());
            ((CommonListAdpter)commonTreeListAdpter).editService = new CytaNex.service.arapDetail.initYf.InitYfEditService();
            return commonTreeListAdpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Passes arapDetailNum and arapDetailId, the second being the field that
            // InitYfEditService.createRow fills with a GUID.
            return new CommonSelectDataList(getPageComponentEnum(), "arapDetailNum", "arapDetailId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter commonSelectListAdpter = new CommonSelectListAdpter();
            ((CommonListAdpter)commonSelectListAdpter).setPageComponentEnum(getPageComponentEnum());
            ((CommonListAdpter)commonSelectListAdpter).editService = new CytaNex.service.arapDetail.initYf.InitYfEditService();
            return commonSelectListAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter commonSelectObjectAdpter = new CommonSelectObjectAdpter();
            ((CommonListAdpter)commonSelectObjectAdpter).setPageComponentEnum(getPageComponentEnum());
            ((CommonListAdpter)commonSelectObjectAdpter).editService = new CytaNex.service.arapDetail.initYf.InitYfEditService();
            return commonSelectObjectAdpter;
        }
    }
}
