/*
 * Edits one payment-term record. setRow copies a PaymentExpiry into the code, name, days, likeCode
 * and remark boxes and into the chkCashBala check box. getRow writes them back onto the same
 * object. Days are copied as plain text with no numeric conversion. OK asks the inherited service
 * to save and closes with OK only on success.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.service.master.paymentExpiry
{
    public partial class frmPaymentExpiryEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmPaymentExpiryEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The entity being edited. It is null until setRow runs, in which case getRow creates it.
        /// </summary>
        private PaymentExpiry row;

        public override object getRow()
        {
            if (row == null)
            {
                // A new record gets a GUID paymentExpiryId once, and later getRow calls update the
                // same instance.
                row = new PaymentExpiry();
                row.paymentExpiryId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.paymentExpiryName = this.txtName.Text;
            // The days text is stored exactly as typed, so nothing here checks that it is a
            // number.
            row.days = this.txtDays.Text;
            row.isCashBala = this.chkCashBala.Checked;
            row.likeCode = this.txtLikeCode.Text;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Callers must pass a PaymentExpiry, because any other type becomes null and the next
            // dereference throws.
            this.row = row as PaymentExpiry;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.paymentExpiryName;
            this.txtDays.Text = this.row.days;
            // A null isCashBala shows as unchecked, so saving afterwards writes false.
            this.chkCashBala.Checked = this.row.isCashBala.GetValueOrDefault();
            this.txtLikeCode.Text = this.row.likeCode;
            this.txtDesc.Text = this.row.description;

            // OK stays disabled unless the permission check grants saving for the row's action
            // list.
            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // If save fails, DialogResult is not set and the dialog stays open.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
