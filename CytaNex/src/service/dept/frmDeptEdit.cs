/*
 * Edit form for a department. setRow fills the name, code, phone, address and disabled controls
 * from a Dept and enables OK according to the record's save permission. getRow copies the controls
 * back into that Dept, or into a new one with a GUID id. OK sets DialogResult only when the
 * inherited service's save returns true.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.System;

namespace CytaNex.service.dept
{
    public partial class frmDeptEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmDeptEdit()
        {
            InitializeComponent();
        }
        private Dept dept;

        public override object getRow()
        {
            if (dept == null)
            {
                dept = new Dept();
                dept.deptId = Guid.NewGuid().ToString();
            }
            dept.deptName = this.txtDept.Text;
            dept.deptCode = this.txtCode.Text;
            dept.tel = this.txtTel.Text;
            dept.address = this.txtAddress.Text;
            dept.disabled = this.chkDisable.Checked;

            return dept;
        }
        public override void setRow(object row)
        {
            // The caller must pass a Dept, because its fields are read right after this cast.
            dept = row as Dept;
            this.txtDept.Text = dept.deptName;
            this.txtCode.Text = dept.deptCode;
            this.txtTel.Text = dept.tel;
            this.txtAddress.Text = dept.address;
            this.chkDisable.Checked = dept.disabled;

            btOK.Enabled = this.getSavePermission(dept.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // On a failed save the dialog stays open, so the user can correct the input.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
