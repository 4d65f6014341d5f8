/*
 * Configures the goods-unit list and pickers as flat lists with no edit service attached.
 * Drop-down selection goes through GoodsUnitSelectDataList, so the calling row becomes the default
 * query condition.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.service.goodsUnit;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.goodsUnit
{
    public class GoodsUnitListService : ListServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.SORT_GOODS_UNIT;
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter adpter = new CommonListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            // editService is left null here and in both select adapters, so none of the three
            // adapters is given an edit form.
            adpter.editService = null;
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Displays unit and stores goodsUnitId; applyFields also names packNum along with
            // those two fields.
            return new GoodsUnitSelectDataList(getPageComponentEnum(), "unit", "goodsUnitId")
            {
                applyFields = "goodsUnitId,unit,packNum",
            };
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter adpter = new CommonSelectListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = null;
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = null;
            return adpter;
        }
    }


}
