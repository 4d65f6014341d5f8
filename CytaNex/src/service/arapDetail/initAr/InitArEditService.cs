/*
 * Edit service for ArapDetail rows under PageComponentEnum.期初应收管理: it hands the base class a form,
 * loads stored rows by primary key through getRowByDB, and builds new rows whose arapDetailId is a
 * fresh GUID string.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using System;

namespace CytaNex.service.arapDetail.initAr
{
    public class InitArEditService : ValteZo.Service.Base.EditServiceBase
    {
        private frmInitArEdit form;

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmInitArEdit();
            }
            return form;
        }

        /// <summary>
        /// Unlike getForm, this always replaces the cached form, so a later getForm call returns
        /// this newest instance.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            form = new frmInitArEdit();
            return form;
        }

        protected override dynamic getRow(string primaryKey)
        {
            return getRowByDB<entity.ArapDetail>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.期初应收管理;
        }

        protected override dynamic createRow()
        {
            entity.ArapDetail detail = new entity.ArapDetail();
            detail.arapDetailId = Guid.NewGuid().ToString();
            return detail;
        }
    }
}
