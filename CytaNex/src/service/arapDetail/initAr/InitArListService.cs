/*
 * Builds the list and selection adapters for PageComponentEnum.期初应收管理. Each adapter is bound to
 * that component through setPageComponentEnum and given its own new InitArEditService, which the
 * adapter holds as its edit service. The main list is a tree whose groups come from the dept
 * services, while the select adapters get no tree settings. Every call builds fresh adapters and
 * edit services, so no state is kept between calls.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.arapDetail.initAr
{
    public class InitArListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.期初应收管理;
        }

        public override IListAdpter getListAdpter()
        {
            // Group nodes come from the dept edit and list services under PageComponentEnum.客户部门
            // and are read by the deptId and deptName keys; parentIdKey is left empty.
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
            ((CommonListAdpter)commonTreeListAdpter).editService = new CytaNex.service.arapDetail.initAr.InitArEditService();
            return commonTreeListAdpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // arapDetailId here is the field that InitArEditService.createRow fills with a GUID.
            return new CommonSelectDataList(getPageComponentEnum(), "arapDetailNum", "arapDetailId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter commonSelectListAdpter = new CommonSelectListAdpter();
            ((CommonListAdpter)commonSelectListAdpter).setPageComponentEnum(getPageComponentEnum());
            ((CommonListAdpter)commonSelectListAdpter).editService = new CytaNex.service.arapDetail.initAr.InitArEditService();
            return commonSelectListAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter commonSelectObjectAdpter = new CommonSelectObjectAdpter();
            ((CommonListAdpter)commonSelectObjectAdpter).setPageComponentEnum(getPageComponentEnum());
            ((CommonListAdpter)commonSelectObjectAdpter).editService = new CytaNex.service.arapDetail.initAr.InitArEditService();
            return commonSelectObjectAdpter;
        }
    }
}
