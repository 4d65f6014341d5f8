/*
 * Supplies the customer-specific parts of a generic edit service: the form to show, the save
 * endpoint for the current edit mode, and how new and existing customer rows are built. getForm
 * keeps reusing one cached form, while getCreateForm always replaces it, so getForm calls after it
 * return the newly created form.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using CytaNex.entity;

namespace CytaNex.service.customer
{
    /// <summary>
    /// 客户编辑Service
    /// </summary>
    public class CustomerEditService : ValteZo.Service.Base.EditServiceBase
    {
        private frmCustomerEdit form;

        protected override frmEditBase getForm()
        {
            // Creates the form only on first use; later calls return the same instance.
            if (form == null)
            {
                form = new frmCustomerEdit();
            }
            return form;
        }

        protected override frmEditBase getCreateForm()
        {
            form = new frmCustomerEdit();
            return form;
        }

        protected override string getSaveApi()
        {
            // Stays empty when editMode is neither Insert nor Update.
            string api = "";
            if (editMode == ValteZo.Enums.EditMode.Insert)
            {
                api = ValteZo.Http.Api.FormInsert;
            }
            else if (editMode == ValteZo.Enums.EditMode.Update)
            {
                api = ValteZo.Http.Api.FormUpdate;
            }

            return api;

        }

        public override PageComponentEnum getComponent()
        {
            return PageComponentEnum.Customer;
        }

       

        protected override object createRow()
        {
            Customer customer = createRowByDB<Customer>();
            // A null dictionary, a missing key or a null value leaves customerGroup as
            // createRowByDB set it; a value of 5 becomes "5".
            if (defaultValues != null && defaultValues.ContainsKey("customerGroup") && defaultValues["customerGroup"] != null)
            {
                customer.customerGroup = defaultValues["customerGroup"].ToString();
            }
            return customer;
        }

        protected override bool validData(object data)
        {
            // Accepts every row, so no field checks run before saving.
            return true;
        }

        protected override object getRow(string primaryKey)
        {
            return getRowByDB<Customer>(primaryKey);
        }
    }
}
