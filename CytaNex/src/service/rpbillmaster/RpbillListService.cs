/*
 * Builds the selection adapters for list pages, leaving the page component and the edit service to
 * subclasses. Each call tags a new adapter with getPageComponentEnum and attaches whatever
 * getEditService returns; getSelectDataList queries by the billNum and rpbillId fields.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.rpbillmaster
{
    // 参考采购单、销售单、批号
    // 付款/收款证明单列表基类--应该两个都继承它
    public abstract class RpbillListService : ListServiceBase
    {
        /// <summary>
        /// Called once for each adapter built, so the subclass decides whether adapters share an
        /// edit service instance.
        /// </summary>
        protected abstract RpbillEditService getEditService();
        public override ISelectDataList getSelectDataList()
        {
            // ∮ 重新定义查询字段，用于弹出窗口时，修改语句。
            return new CommonSelectDataList(getPageComponentEnum(), "billNum", "rpbillId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());

            // ∮ 默认的修改服务类需要修改。
            adpter.editService = getEditService();

            return adpter;
        }

        // 返回选择单行数据的适配器, 提供子类继承
        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());

            // ∮ 默认的修改服务类需要修改。
            adpter.editService = getEditService();

            return adpter;
        }

    }
}
