/*
 * Plugs goods-group records into EditServiceBase: getForm reuses one frmGoodsGroupEdit,
 * getCreateForm swaps in a fresh one, and createRow copies parentId onto the new GoodsGroup.
 */
using System;
using ValteZo.Service.Base;
using CytaNex.entity;
using ValteZo.BaseForm;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using ValteZo.Enums;

namespace CytaNex.service.goodsGroup
{
    public class GoodsGroupEditService : EditServiceBase
    {
        frmGoodsGroupEdit form;
        /// <summary>
        /// Set before createForm; left null, the new row has no parent and GoodsGroupTreeUtils
        /// lists it at the first level.
        /// </summary>
        public String parentId ;

        protected override ValteZo.BaseForm.frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmGoodsGroupEdit();
            }
            return form;
        }

        protected override ValteZo.BaseForm.frmEditBase getCreateForm()
        {
            // Replaces the cached form, so a later getForm returns this create form.
            this.form = new frmGoodsGroupEdit();
            return form;
        }

        protected override object createRow()
        {
            GoodsGroup row = createRowByDB<GoodsGroup>();
            row.parentId = parentId;
            return row;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.GOODS_GROUP;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<GoodsGroup>(primaryKey);
        }
    }
}
