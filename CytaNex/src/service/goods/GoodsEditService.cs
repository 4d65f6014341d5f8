/*
 * Supplies the goods edit dialog and its rows to the shared edit base. It caches one frmGoodsEdit,
 * builds new rows from the database with an optional preset goods group, and loads existing rows
 * by primary key.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using CytaNex.entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CytaNex.service.goods
{
    public class GoodsEditService:EditServiceBase
    {
        private frmGoodsEdit form;
        /// <summary>
        /// Creates the form on the first request and returns that same instance on later calls, so
        /// repeated edits reuse one window.
        /// </summary>
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmGoodsEdit();
            }
            return form;
        }

        /// <summary>
        /// Always builds a fresh form and stores it in the cached field, so a later getForm call
        /// returns this create form.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            form=new frmGoodsEdit();
            return form;
        }

        protected override object createRow()
        {
            var entity = createRowByDB<Goods>();
            // The group is preset only when the caller passed a non-null goodsGroupId, as
            // GoodsListAdpter.createForm does with the selected tree group. Otherwise the row
            // keeps what createRowByDB gave it.
            if (defaultValues != null && defaultValues.ContainsKey("goodsGroupId") && defaultValues["goodsGroupId"] != null)
            {
                entity.goodsGroupId = defaultValues["goodsGroupId"].ToString();
            }
            return entity;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.Goods;
        }


        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<Goods>(primaryKey);
        }
    }
}
