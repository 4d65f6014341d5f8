/*
 * Builds the list, select-list and select-object adapters and the select data source for brands,
 * all tied to the BRAND page component.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.master.brand
{
    public class BrandListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.BRAND;
        }

        /// <summary>
        /// Each call builds a new adapter with its own new BrandEditService, so a form cached by
        /// one adapter's service is not shared with other adapters.
        /// </summary>
        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdapter = new CommonListAdpter();
            listAdapter.setPageComponentEnum(getPageComponentEnum());
            listAdapter.editService = new BrandEditService();
            return listAdapter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Selection works over the brandName and brandId fields, where brandId is the GUID key
            // that BrandEditService.createRow assigns.
            return new CommonSelectDataList(getPageComponentEnum(), "brandName", "brandId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter listAdapter = new CommonSelectListAdpter();
            listAdapter.setPageComponentEnum(getPageComponentEnum());
            listAdapter.editService = new BrandEditService();
            return listAdapter;
        }

        /// <summary>
        /// This is wired the same way as the other adapters, and only the adapter type differs.
        /// </summary>
        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter listAdapter = new CommonSelectObjectAdpter();
            listAdapter.setPageComponentEnum(getPageComponentEnum());
            listAdapter.editService = new BrandEditService();
            return listAdapter;
        }
    }
}
