/*
 * Edit service for AccountTrans rows. It gives the base class a cached frmAccountTransEdit form,
 * creates and loads rows through the generic createRowByDB and getRowByDB helpers, and reports
 * accountTransEdit as its page component.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.accountrans
{
    public class AccountTransEditService : EditServiceBase
    {
        private frmAccountTransEdit form;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmAccountTransEdit();
            }
            return form;
        }

        /// <summary>
        /// Unlike getForm, this always replaces the cached form with a new one, so later getForm
        /// calls return this instance.
        /// </summary>
        protected override frmEditBase getCreateForm()
        {
            form = new frmAccountTransEdit();
            return form;
        }

        protected override object createRow()
        {
            return createRowByDB<AccountTrans>();
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<AccountTrans>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.accountTransEdit;
        }
    }
}
