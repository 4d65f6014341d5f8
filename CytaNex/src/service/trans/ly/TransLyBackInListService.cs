/*
 * List service for ly back-in bills, bound to TRANSBACKIN_LIST. The plain list uses
 * TransLyBackInListAdpter. Selection uses the common bill-selection adapter. Each adapter gets its
 * own new TransLyBackInEditService instance.
 */
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;

namespace CytaNex.service.trans.ly
{
    public class TransLyBackInListService : TransListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.TRANSBACKIN_LIST;
        }

        protected override TransEditService getEditService()
        {
            return new TransLyBackInEditService();
        }


        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new TransLyBackInListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }

        public override IListAdpter getSelectListAdpter()
        {

            CommonListAdpter listAdpter = new CommonSelectListByBillAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            // Only the selection adapter's edit service is switched to dialog mode. The plain
            // list's separate instance keeps whatever IsDialog it was built with.
            listAdpter.editService.IsDialog = true;
            return listAdpter;
        }
    }

    public class TransLyBackInListAdpter : TransListAdpter
    {
        
    }
}
