/*
 * Edit dialog for a Warehouse record. setRow copies a record into the controls and sets whether OK
 * is enabled. getRow copies the controls back into that same record, or into a new one. OK asks
 * the form's service to save and sets DialogResult.OK only when the save succeeds.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity;
using CytaNex.service.dept;
using CytaNex.service.employee;

namespace CytaNex.service.warehouse
{
    public partial class frmWarehouseEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmWarehouseEdit()
        {
            InitializeComponent();
            // The selectors can only be given their list services after InitializeComponent has
            // created them.
            this.selDept.setSelectDataList(new DeptListService(), false);
            this.selEmployee.setSelectDataList(new EmployeeListService(), false);
        }

        private Warehouse row;

        public override object getRow()
        {
            // With no row set by setRow this is a new record, so it gets a GUID id once. Later
            // calls reuse and overwrite that same instance, keeping fields no control edits.
            if (row == null)
            {
                row = new Warehouse();
                row.warehouseId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.warehouseName = this.txtName.Text;
            row.likeCode = this.txtLikeCode.Text;
            row.deptId = this.selDept.getValueString();
            row.employeeId = this.selEmployee.getValueString();
            row.description = this.txtDesc.Text;
            row.disabled = this.chkDisable.Checked;
            return row;
        }

        public override void setRow(object row)
        {
            this.row = row as Warehouse;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.warehouseName;
            this.txtLikeCode.Text = this.row.likeCode;
            this.selDept.setValue(this.row.deptId);
            this.selEmployee.setValue(this.row.employeeId);
            this.txtDesc.Text = this.row.description;
            // A null disabled flag shows as unchecked.
            this.chkDisable.Checked = this.row.disabled.GetValueOrDefault();

            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // On a failed save the dialog stays open with the user's input.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
