/*
 * List service for maintenance service items. Every adapter it returns is tagged with the
 * MaintainServiceItem component and gets its own new MaintainServiceItemEditService. The picker
 * shows the item name and returns the item id as the selected key, and the bill picker allows new
 * items to be added from it.
 */
using ValteZo.Service.Base;
using CytaNex.entity.jd;
using ValteZo.Enums;
using ValteZo.Controls;
using System.Windows.Forms;
using ValteZo.Service.Common;

namespace CytaNex.service.jd.maintainItem
{
    public class MaintainServiceItemListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.MaintainServiceItem;
        }

        public override IListAdpter getListAdpter()
        {
            var adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            // The plain CommonListAdpter is used here because this list needs no grid changes.
            adpter.editService = new MaintainServiceItemEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // itemName is shown and itemId, the GUID set by createRow, is returned as the key.
            return new CommonSelectDataList(getPageComponentEnum(), "itemName", "itemId");
        }

        public override IListAdpter getSelectListAdpter()
        {
           var adpter = new CommonSelectListByBillAdpter();
            // Lets the user add a new item from the picker while filling in a bill, using the edit
            // service attached below.
            adpter.allowAdd = true;
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new MaintainServiceItemEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = new MaintainServiceItemEditService();
            return adpter;
        }
    }
}
