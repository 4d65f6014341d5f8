/*
 * Edit dialog for a ClearingAccountInit record that links a clearing account and a department to
 * an initial amount. The constructor binds both select boxes to their list services, setRow loads
 * the record into the controls and enables OK only with save permission, and getRow copies the
 * controls back.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using CytaNex.entity.Master;

namespace CytaNex.form.master.clearingAccountInit
{
    public partial class frmClearingAccountInitEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmClearingAccountInitEdit()
        {
            InitializeComponent();
            this.selAccount.setSelectDataList(new CytaNex.service.master.clearingAccount.ClearingAccountListService(), false);
            this.selDept.setSelectDataList(new CytaNex.service.dept.DeptListService(), false);
        }

        private ClearingAccountInit row;

        public override object getRow()
        {
            // A missing row gets a new ClearingAccountInit with a fresh GUID id, so calling getRow
            // without a prior setRow creates a new record.
            if (row == null)
            {
                row = new ClearingAccountInit();
                row.caInitId = Guid.NewGuid().ToString();
            }
            row.clearingAccountId = this.selAccount.getValueString();
            row.deptId = this.selDept.getValueString();
            row.initAmount = CommonUtils.cDecimal(this.txtAmount.Text);
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            this.row = row as ClearingAccountInit;
            this.selAccount.setValue(this.row.clearingAccountId);
            this.selDept.setValue(this.row.deptId);
            this.txtAmount.Text = this.row.initAmount.ToString();
            this.txtDesc.Text = this.row.description;

            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // DialogResult is set only after a successful save, so a failed save leaves the modal
            // dialog open for correction.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
