/*
 * Builds the adapters for goods lists: the main list, the select-list dialog and the select-object
 * list. Each adapter is bound to the Goods page component and given its own new GoodsEditService.
 * A filter stored with setSelectListFilter goes into every select-list adapter created afterwards.
 * selectGoodsListDialog builds such an adapter, shows its dialog modally and returns the chosen
 * rows.
 */
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.goods
{
    public class GoodsListService:ListServiceBase
    {
        /// <summary>
        /// Copied onto the dialog's warehouse combo box each time selectGoodsListDialog runs, so
        /// callers set it beforehand to allow or block a warehouse choice.
        /// </summary>
        public bool warehouseEnabled = true;
        private Dictionary<string, object> _filter;
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.Goods;
        }

        public override IListAdpter getListAdpter()
        {
            var adpter = new GoodsListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new GoodsEditService();
            return adpter;
        }

        public override ISelectDataList getSelectDataList()
        {
            // Passes nameSpec and goodsId as the two field names for the Goods select list.
            return new CommonSelectDataList(getPageComponentEnum(), "nameSpec", "goodsId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            // Uses whatever filter was last stored, or null if setSelectListFilter was never
            // called.
            var adpter= new GoodsSelectListAdpter(_filter);
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService= new GoodsEditService();
            return adpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            var adpter = new GoodsSelectObjectAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = new GoodsEditService();
            return adpter;
        }

        public void setSelectListFilter(Dictionary<string, object> filter)
        {
            this._filter = filter;
        }

        /// <summary>
        /// Returns the adapter's selected rows when the dialog closes with OK, and null for any
        /// other result, such as cancel.
        /// </summary>
        public List<dynamic> selectGoodsListDialog()
        {
            GoodsSelectListAdpter goodsSelectListAdpter=(GoodsSelectListAdpter)this.getSelectListAdpter();
            var frm = goodsSelectListAdpter.getView().getForm() as frmGoodsSelectListDialog;
            frm.cmbWarehouse.Enabled = warehouseEnabled;
            // Columns, tree and first page, as selectListDialog loads them before showing.
            goodsSelectListAdpter.loadConfig();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                return goodsSelectListAdpter.getSelectList();
            }
            return null;
        }
    }
}
