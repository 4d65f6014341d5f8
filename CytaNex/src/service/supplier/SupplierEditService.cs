/*
 * Edit service for suppliers, which are stored as Customer entities. It caches or recreates a
 * frmSupplierEdit form and picks the insert or update API from the current edit mode. A new
 * record's customerGroup is prefilled from default values set by the list adapters.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using CytaNex.entity;

namespace CytaNex.service.supplier
{
    public class SupplierEditService : EditServiceBase
    {

        private frmSupplierEdit form;

        protected override frmEditBase getForm()
        {
            if (form == null)
            {
                form = new frmSupplierEdit();
            }

            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            // Unlike getForm, this always builds a fresh form and replaces the cached one.
            form = new frmSupplierEdit();
            return form;
        }

        protected override string getSaveApi()
        {
            // Edit modes other than Insert and Update leave the API as an empty string.
            string api = "";
            if (this.editMode == EditMode.Insert)
            {
                api = Api.FormInsert;
            }
            else if (this.editMode == EditMode.Update)
            {
                api = Api.FormUpdate;
            }

            return api;
        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.Supplier;
        }

        protected override object createRow()
        {
            Customer customer = createRowByDB<Customer>();
            // The group is copied only when the key exists and its value is non-null. Otherwise a
            // new supplier keeps whatever customerGroup createRowByDB gave it.
            if (defaultValues != null && defaultValues.ContainsKey("customerGroup")
                && defaultValues["customerGroup"] != null)
            {
                //客商组
                customer.customerGroup = defaultValues["customerGroup"].ToString();
            }

            return customer;
        }

        protected override bool validData(object data)
        {
            // No checks are made here, so every row passes.
            return true;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<Customer>(primaryKey);
        }
    }
}
