/*
 * Supplies the edit form, the row lookup by primary key and new-row creation for clearing
 * accounts, all tied to the PageComponentEnum.清算账户 component; ClearingAccountListService gives a
 * new instance of it to each of its adapters.
 */
using System;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity.Master;

namespace CytaNex.service.master.clearingAccount
{
    public class ClearingAccountEditService : EditServiceBase
    {
        /// <summary>
        /// Both getForm and getCreateForm use this field, so after a create, the next getForm call
        /// returns that same create form.
        /// </summary>
        frmClearingAccountEdit form;
        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmClearingAccountEdit();
            }
            return form;
        }
        protected override frmEditBase getCreateForm()
        {
            form = new frmClearingAccountEdit();
            return form;
        }
        protected override object getRow(string primaryKey)
        {
            return getRowByDB<ClearingAccount>(primaryKey);
        }
        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.清算账户;
        }
        protected override object createRow()
        {
            // Each call produces a distinct GUID string as the key.
            return new ClearingAccount()
            {
                clearingAccountId = Guid.NewGuid().ToString()
            };
        }
    }
}
