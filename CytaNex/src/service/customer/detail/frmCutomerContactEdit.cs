/*
 * Dialog for editing one contact of a customer. The constructor copies the contact's fields into
 * the controls, and OK copies them back and posts the contact to the server. The server call
 * inserts or updates depending on whether a contact was passed in. On success the dialog returns
 * OK; on failure it shows the server's message or the exception's message and stays open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.entity;
using Http = ValteZo.Http;

namespace CytaNex.service.customer.detail
{
    /// <summary>
    /// 客户联系人编辑，contact 为 null 时新增
    /// </summary>
    public partial class frmCutomerContactEdit : ValteZo.BaseForm.frmBase
    {
        private Customer customer;
        private CustomerContact contact;
        private bool isCreate;

        public frmCutomerContactEdit(Customer customer, CustomerContact contact)
        {
            InitializeComponent();
            this.cmbSex.setSelectDataList(new ComboxList(new List<string>() { "男", "女" }), false);
            this.customer = customer;
            // Fixed at construction, so later edits to the contact cannot switch between insert
            // and update.
            this.isCreate = contact == null;
            // A new contact starts with the customer's id, so its blank fields fill the controls
            // as empty text.
            this.contact = contact ?? new CustomerContact() { customerId = customer.customerId };
            this.txtName.Text = this.contact.name;
            this.cmbSex.setValue(this.contact.sex);
            this.txtTitle.Text = this.contact.title;
            this.txtMobile.Text = this.contact.mobile;
            this.txtTel.Text = this.contact.tel;
            this.txtEmail.Text = this.contact.email;
            this.txtAddress.Text = this.contact.address;
            this.txtDesc.Text = this.contact.description;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Reassigned on every save, so an existing contact is always posted under the customer
            // given to this dialog.
            contact.customerId = customer.customerId;
            contact.name = this.txtName.Text;
            contact.sex = this.cmbSex.getValueString();
            contact.title = this.txtTitle.Text;
            contact.mobile = this.txtMobile.Text;
            contact.tel = this.txtTel.Text;
            contact.email = this.txtEmail.Text;
            contact.address = this.txtAddress.Text;
            contact.description = this.txtDesc.Text;
            try
            {
                // The query parameter names the entity type for the generic form endpoints.
                ResponseVO<object> resp = HttpUtils.Url(isCreate ? Http.Api.FormInsert : Http.Api.FormUpdate)
                    .SetQueryParam("type", PageComponentEnum.MasterCustomerContact)
                    .post<object>(contact);
                if (resp.isSuccess())
                {
                    // On a modal form this closes the dialog and returns OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    alertMessage(resp.message);
                }
            }
            catch (Exception ex)
            {
                // Shows the inner exception's message when there is one, otherwise the exception's
                // own message.
                errorMessage((ex.InnerException ?? ex).Message);
            }
        }
    }
}
