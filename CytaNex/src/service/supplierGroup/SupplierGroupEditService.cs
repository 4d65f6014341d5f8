/*
 * Edits supplier groups, which are loaded and created as CustomerGroup rows and told apart by the
 * type string given to the constructor. getForm caches the form and getCreateForm replaces it, so
 * later getForm calls return the most recently created form.
 */
using ValteZo;
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using CytaNex.entity;
using System;

namespace CytaNex.service.supplierGroup
{
    public class SupplierGroupEditService :  EditServiceBase
    {
        private frmSupplierGroupEdit form;
        private string type;

        public SupplierGroupEditService(string type)
        {
            this.type = type;
        }
        protected override frmEditBase getForm()
        {
            if (this.form == null)
            {
                form = new frmSupplierGroupEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {    
            form = new frmSupplierGroupEdit();
            return form;
        }

        protected override object getRow(string primaryKey)
        {
            return this.getRowByDB<CustomerGroup>(primaryKey);
        }

        public override PageComponentEnum getComponent()
        {           
            return PageComponentEnum.SUPPLIERGROP;
        }

        protected override object createRow()
        {
            // Creation works like CustomerGroupEditService: the row gets a new GUID key and the
            // stored type.
            CustomerGroup row = createRowByDB<CustomerGroup>();
            row.customerGroupId = Guid.NewGuid().ToString();
            row.type = this.type;
            return row;
        }
    }
}
