/*
 * Edits one clearing account in a fixed dialog. setRow copies the entity into the controls and
 * enables OK according to the row's save permission. getRow copies the controls back, creating a
 * new entity with a fresh GUID id when no row was set. OK calls the service's save and sets
 * DialogResult.OK only when the save succeeds; Cancel just closes.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using CytaNex.entity.Master;

namespace CytaNex.service.master.clearingAccount
{
    public partial class frmClearingAccountEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmClearingAccountEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entity being edited. It is null until setRow or the first getRow.
        /// </summary>
        private ClearingAccount row;

        public override object getRow()
        {
            // The id is created once. Later getRow calls reuse the same entity, so repeated saves
            // keep one id.
            if (row == null)
            {
                row = new ClearingAccount();
                row.clearingAccountId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.accountName = this.txtName.Text;
            row.bankName = this.txtBank.Text;
            row.accountNum = this.txtAccountNum.Text;
            row.account = this.txtAccount.Text;
            // Amount text is converted with CommonUtils.cDecimal before being stored.
            row.initAmount = CommonUtils.cDecimal(this.txtInitAmount.Text);
            row.likeCode = this.txtLikeCode.Text;
            row.disabled = this.chkDisable.Checked;
            // The system flag is display-only: chkSys is disabled and getRow never writes it back.
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            this.row = row as ClearingAccount;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.accountName;
            this.txtBank.Text = this.row.bankName;
            this.txtAccountNum.Text = this.row.accountNum;
            this.txtAccount.Text = this.row.account;
            this.txtInitAmount.Text = this.row.initAmount.ToString();
            this.txtLikeCode.Text = this.row.likeCode;
            // Null flags are shown unchecked.
            this.chkDisable.Checked = this.row.disabled.GetValueOrDefault();
            this.txtDesc.Text = this.row.description;
            this.chkSys.Checked = this.row.sys.GetValueOrDefault();

            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // When save returns false the dialog stays open with the user's input intact.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
