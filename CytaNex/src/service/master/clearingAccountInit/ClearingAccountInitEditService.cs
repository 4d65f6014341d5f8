/*
 * Supplies the clearing-account-init parts of an EditServiceBase edit workflow: its form, a
 * ClearingAccountInit row that is either loaded by key or newly built, and the
 * CLEARING_ACCOUNT_INIT component.
 */
using System;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.Master;
using CytaNex.form.master.clearingAccountInit;

namespace CytaNex.service.master.clearingAccountInit
{
    public class ClearingAccountInitEditService : EditServiceBase
    {
        private frmClearingAccountInitEdit form;

        protected override frmEditBase getForm()
        {
            if (null == form)
            {
                this.form = new frmClearingAccountInitEdit();
            }
            return this.form;
        }

        /// <summary>
        /// Always replaces the cached form, so a later getForm call returns this fresh instance
        /// instead of an earlier one.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            this.form = new frmClearingAccountInitEdit();
            return this.form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<ClearingAccountInit>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.CLEARING_ACCOUNT_INIT;
        }

        /// <summary>
        /// Only caInitId is set, to a new GUID string.
        /// </summary>
        protected override object createRow()
        {
            return new ClearingAccountInit()
            {
                caInitId = Guid.NewGuid().ToString(),
            };
        }
    }
}
