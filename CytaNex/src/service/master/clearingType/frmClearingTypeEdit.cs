/*
 * Edits a ClearingType record in a dialog. setRow copies a record into the controls and enables OK
 * only with save permission. getRow writes the controls back onto that same object, creating one
 * with a new GUID id if none was loaded. OK calls the base service's save and sets DialogResult.OK
 * only when save returns true.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.service.master.clearingType
{
    public partial class frmClearingTypeEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmClearingTypeEdit()
        {
            InitializeComponent();
            // Must run after InitializeComponent so that the account picker exists; it fills the
            // picker from the clearing-account list.
            this.selAccount.setSelectDataList(new CytaNex.service.master.clearingAccount.ClearingAccountListService(), false);
        }

        private ClearingType row;

        public override object getRow()
        {
            // If no record was loaded, a new one is made with a GUID id. It is kept in the field,
            // so later calls return the same object and id.
            if (row == null)
            {
                row = new ClearingType();
                row.clearingTypeId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.clearingTypeName = this.txtName.Text;
            // The picker's selection is stored as the account id string.
            row.clearingAccountId = this.selAccount.getValueString();
            row.isCashBala = this.chkCashBala.Checked;
            row.disabled = this.chkDisable.Checked;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Callers must pass a ClearingType. Any other object casts to null and the next line
            // throws.
            this.row = row as ClearingType;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.clearingTypeName;
            this.selAccount.setValue(this.row.clearingAccountId);
            // A null flag shows as unchecked. The sys flag is displayed here, but getRow does not
            // write it back.
            this.chkCashBala.Checked = this.row.isCashBala.GetValueOrDefault();
            this.chkDisable.Checked = this.row.disabled.GetValueOrDefault();
            this.txtDesc.Text = this.row.description;
            this.chkSys.Checked = this.row.sys.GetValueOrDefault();

            // OK is disabled when getSavePermission rejects the record's actionList.
            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // If save returns false, the dialog stays open with the user's edits still in place.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
