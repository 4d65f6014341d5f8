/*
 * Builds the list, lookup and selection adapters for InvoiceType records, all tagged with the
 * invoiceType component from getPageComponentEnum. Each getter returns a fresh adapter holding its
 * own new InvoiceTypeEditService, so each view opens or creates rows through a separate edit
 * service and cached form. The lookup panel is built from the same enum with the invoiceTypeName
 * and invoiceTypeId columns.
 */
using System.Windows.Forms;
using CytaNex.entity.Master;
using ValteZo.Service.Base;
using CytaNex.service.master.invoiceType;
using ValteZo.Service.Common;
using ValteZo.Enums;

namespace CytaNex.service.master.invoiceType
{
    class InvoiceTypeListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.invoiceType;
        }

        /// <summary>
        /// 获取业务流程列表的处理适配器
        /// </summary>
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new InvoiceTypeEditService();
            return adpter;
        }

        /// <summary>
        /// 获取 检索列的Panel
        /// </summary>
        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(this.getPageComponentEnum(),
                "invoiceTypeName",
                "invoiceTypeId");
        }
        public override IListAdpter getSelectListAdpter()
        {
            // This is the plain select-list adapter; allowAdd and allowDel are left at their
            // defaults, unlike the bill-body picker used for incexp types.
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new InvoiceTypeEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new InvoiceTypeEditService();
            return adpter;
        }
    }
}
