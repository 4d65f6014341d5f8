/*
 * Edit service for ArapDetail rows under PageComponentEnum.期初应付管理, matching the receivable edit
 * service in entity, row loading and GUID id scheme, and differing in form type and component
 * value.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using System;

namespace CytaNex.service.arapDetail.initYf
{
    public class InitYfEditService : ValteZo.Service.Base.EditServiceBase
    {
        private frmInitYfEdit form;

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmInitYfEdit();
            }
            return form;
        }

        /// <summary>
        /// Always replaces the cached form, so getForm afterwards returns this new instance rather
        /// than an older one.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            form = new frmInitYfEdit();
            return form;
        }

        protected override dynamic getRow(string primaryKey)
        {
            return getRowByDB<entity.ArapDetail>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.期初应付管理;
        }

        protected override dynamic createRow()
        {
            entity.ArapDetail arapDetail = new entity.ArapDetail();
            arapDetail.arapDetailId = System.Guid.NewGuid().ToString();
            return arapDetail;
        }
    }
}
