/*
 * Supplies the goods-group list, selection-list and select-object adapters, each tagged with
 * PageComponentEnum.GOODS_GROUP and given its own new GoodsGroupEditService for editing rows.
 * getSelectDataList builds a non-filtering picker over goodsGroupName and goodsGroupId, the same
 * fields the tree view reads from these records.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.entity;

namespace CytaNex.service.goodsGroup
{
    /// <summary>
    /// 商品分类
    /// </summary>
    public class GoodsGroupListService : ListServiceBase
    {

        /// <summary>
        /// Single source of the component type; every adapter and the select list below take it
        /// from here, so they all address the same component.
        /// </summary>
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.GOODS_GROUP;
        }

        public override IListAdpter getListAdpter()
        {
            CommonListAdpter list = new CommonListAdpter();
            list.setPageComponentEnum(getPageComponentEnum());
            // Each call builds a new adapter and edit service, so nothing is shared between
            // callers; GoodsGroupTreeUtils uses this adapter only for deleteByKey.
            list.editService = new GoodsGroupEditService();
            return list;
        }

        public override ISelectDataList getSelectDataList()
        {
            CommonSelectDataList selectDataList = new CommonSelectDataList(getPageComponentEnum(), "goodsGroupName", "goodsGroupId");
            selectDataList.applyFields = "autoNum";
            selectDataList.isFilter = false;
            return selectDataList;
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter selectListAdpter = new CommonSelectListAdpter();
            selectListAdpter.setPageComponentEnum(getPageComponentEnum());
            selectListAdpter.editService = new GoodsGroupEditService();
            return selectListAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter SelectObjectAdpter = new CommonSelectObjectAdpter();
            SelectObjectAdpter.setPageComponentEnum(getPageComponentEnum());
            SelectObjectAdpter.editService = new GoodsGroupEditService();
            return SelectObjectAdpter;
        }
    }
}
