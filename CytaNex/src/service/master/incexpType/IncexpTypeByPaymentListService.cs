/*
 * Sets up the list-side services for IncexpType records under the incexpType_ByPayment page
 * component. Each adapter getter builds a fresh adapter and tags it with the enum from
 * getPageComponentEnum. It also attaches a new IncexpTypeEditByPaymentService, so rows opened or
 * created from any of these views go through that edit service and its own cached form. The lookup
 * panel is built from the same enum with the incexpTypeName and incexpTypeId columns.
 */
using System.Windows.Forms;
using CytaNex.entity.Master;
using ValteZo.Service.Base;
using ValteZo.Enums;
using ValteZo.Service.Common;

namespace CytaNex.service.master.incexpType
{
    class IncexpTypeByPaymentListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            // Every adapter and the lookup panel below read the component key through this method,
            // so changing it here retargets all of them at once.
            return PageComponentEnum.incexpType_ByPayment;
        }

        /// <summary>
        /// 获取业务流程列表的处理适配器
        /// </summary>
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new IncexpTypeEditByPaymentService();
            return adpter;
        }

        /// <summary>
        /// 获取 检索列的Panel
        /// </summary>
        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(this.getPageComponentEnum(),
                "incexpTypeName",
                "incexpTypeId");
        }

        /// <summary>
        /// 单据表体上选择
        /// </summary>
        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListByBillAdpter adpter = new CommonSelectListByBillAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new IncexpTypeEditByPaymentService();
            // Only this bill-body adapter sets allowAdd and allowDel; the plain list and
            // single-object adapters leave both at their defaults.
            adpter.allowAdd = true;
            adpter.allowDel = true;
            return adpter;
        }
        /// <summary>
        /// 选择一个对象
        /// </summary>
        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new IncexpTypeEditByPaymentService();
            return adpter;
        }
    }
}
