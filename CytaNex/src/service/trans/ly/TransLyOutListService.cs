/*
 * List service for ly out bills, bound to TRANSOUT_LIST. The plain list uses TransLyOutListAdpter,
 * and selection uses the common bill-selection adapter. Each adapter gets its own new
 * TransLyOutEditService.
 */
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;

namespace CytaNex.service.trans.ly
{
    public class TransLyOutListService : TransListService
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.TRANSOUT_LIST;
        }

        protected override TransEditService getEditService()
        {
            return new TransLyOutEditService();
        }


        public override IListAdpter getListAdpter()
        {
            CommonListAdpter listAdpter = new TransLyOutListAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            return listAdpter;
        }


        public override IListAdpter getSelectListAdpter()
        {
            CommonListAdpter listAdpter =new CommonSelectListByBillAdpter();
            listAdpter.setPageComponentEnum(getPageComponentEnum());
            listAdpter.editService = getEditService();
            // Dialog mode is set only on the selection adapter's own edit service instance. The
            // plain list adapter's instance is not affected.
            listAdpter.editService.IsDialog = true;

            return listAdpter;
        }
    }

    public class TransLyOutListAdpter : TransListAdpter
    {

        
    }
}
