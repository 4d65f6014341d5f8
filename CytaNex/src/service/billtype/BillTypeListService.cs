/*
 * Connects the bill-type page to the list, selection and object-selection views. Each adapter
 * getter builds a new common adapter tagged with the bill-type page component. It attaches a new
 * BillTypeEditService for that same component, so editing from any view goes through the same edit
 * logic.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.billtype
{
    public class BillTypeListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.MENU_CODE_BILLTYPE_PAGE;
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new CommonListAdpter();
            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
            // A new edit service per call means each adapter holds its own cached form.
            listAdpter.editService = new BillTypeEditService(getPageComponentEnum());
            return listAdpter;
         }

        public override ISelectDataList getSelectDataList()
        {
            // Built for the bill-type component with the billTypeName and billTypeId fields, and
            // applyFields lists both.
            return new CommonSelectDataList(getPageComponentEnum(), "billTypeName", "billTypeId")
            {
                applyFields ="billTypeId,billTypeName"
            };
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter listAdpter = new CommonSelectListAdpter();
            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
           
            listAdpter.editService = new BillTypeEditService(getPageComponentEnum());
            return listAdpter;
        }


        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter listAdpter = new CommonSelectObjectAdpter();
            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
            listAdpter.editService = new BillTypeEditService(getPageComponentEnum());
            return listAdpter;
        }
    }
}
