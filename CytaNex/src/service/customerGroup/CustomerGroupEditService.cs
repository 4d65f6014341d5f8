/*
 * Supplies the edit form and the row handling for customer groups of one type, which the
 * constructor stores as a string. getForm makes one form and reuses it. getCreateForm always
 * builds a new form and stores it, so a later getForm call returns that create form.
 */
using ValteZo;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using System;

namespace CytaNex.service.customerGroup
{
    public class CustomerGroupEditService :  EditServiceBase
    {
        private frmCustomerGroupEdit form;
        private string type;

        public CustomerGroupEditService(string type)
        { 
            this.type = type;
        }
        protected override frmEditBase getForm()
        {
            if (this.form == null)
            {
                form = new frmCustomerGroupEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {    
            form = new frmCustomerGroupEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<CustomerGroup>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {           
            return PageComponentEnum.CUSTOMERGROP;
        }

        protected override object createRow()
        {
            // A new row gets a new GUID string as its key and the constructor's type, for example
            // "1" when CustomerGroupListService is built with its default.
            CustomerGroup row = createRowByDB<CustomerGroup>();
            row.customerGroupId = Guid.NewGuid().ToString();
            row.type = type;
            return row;
        }



    }
}
