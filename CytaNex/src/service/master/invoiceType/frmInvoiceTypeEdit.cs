/*
 * Edits one invoice type. setRow fills the text boxes and the two check boxes from an InvoiceType,
 * and getRow writes the editable values back onto that same object. chkSys is display-only: the
 * designer disables it and getRow never reads it, so the sys flag passes through unchanged.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using CytaNex.entity.Master;

namespace CytaNex.service.master.invoiceType
{
    public partial class frmInvoiceTypeEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmInvoiceTypeEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The record being edited. It is null until setRow runs; otherwise getRow creates it with
        /// a new GUID id.
        /// </summary>
        private InvoiceType row;

        public override object getRow()
        {
            if (row == null)
            {
                row = new InvoiceType();
                row.invoiceTypeId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.invoiceTypeName = this.txtName.Text;
            // The tax rate is typed as text and converted to decimal by CommonUtils.cDecimal.
            row.tax = CommonUtils.cDecimal(this.txtTax.Text);
            row.invoiceFlag = this.chkInvoiceFlag.Checked;
            row.likeCode = this.txtLikeCode.Text;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Callers must pass an InvoiceType, because anything else becomes null and the
            // following dereference throws.
            this.row = row as InvoiceType;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.invoiceTypeName;
            this.txtTax.Text = this.row.tax.ToString();
            // A null invoiceFlag or sys shows as unchecked, so saving afterwards stores false for
            // invoiceFlag.
            this.chkInvoiceFlag.Checked = this.row.invoiceFlag.GetValueOrDefault();
            this.txtLikeCode.Text = this.row.likeCode;
            this.txtDesc.Text = this.row.description;
            this.chkSys.Checked = this.row.sys.GetValueOrDefault();

            // Saving is offered only when the row's action list passes the inherited permission
            // check.
            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only if save succeeds; on false it stays open.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
