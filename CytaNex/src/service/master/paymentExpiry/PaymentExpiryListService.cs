/*
 * Builds the list, select-list and select-object adapters for the PaymentExpiry page component,
 * plus a select data list over the paymentExpiryName and paymentExpiryId fields. Each adapter is
 * set up the same way: it gets the page component from getPageComponentEnum and then its own new
 * PaymentExpiryEditService.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;

namespace CytaNex.service.master.paymentExpiry
{
    public class PaymentExpiryListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.PaymentExpiry;
        }

        public override IListAdpter getListAdpter()
        {
            var adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // Each adapter gets a separate edit service, so each keeps its own cached form and no
            // form instance is shared between adapters.
            adpter.editService = new PaymentExpiryEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // The name field is passed before the id field.
            return new CommonSelectDataList(getPageComponentEnum(), "paymentExpiryName", "paymentExpiryId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            var adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new PaymentExpiryEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new PaymentExpiryEditService();
            return adpter;
        }
    }
}
