/*
 * Edits one Employee record: setRow copies the record's fields into the controls and sets whether
 * OK is enabled, and getRow writes the controls back into that same object for the base form's
 * save. setRow must run before getRow, because getRow works on the object setRow stored.
 */
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.service.dept;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CytaNex.service.employee
{
    public partial class frmEmployeeEdit : ValteZo.BaseForm.frmEditBase
    {
        Employee employee;
        public frmEmployeeEdit()
        {
            InitializeComponent();
            this.selDept.setSelectDataList(new DeptListService(), false);
            // The sex combo offers a fixed two-item list.
            cmbSex.setSelectDataList(new ComboxList(new List<string>() { "男", "女" }.ToList()), false);
        }

        public override object getRow()
        {
            // A new GUID string is assigned only when the record has no id yet, so an edited
            // record keeps its existing key.
            if (employee.employeeId == null)
            {
                employee.employeeId = Guid.NewGuid().ToString();
            }

            employee.employeeName = txtName.Text;
            employee.employeeNum = txtEmpNum.Text;
            employee.deptId = selDept.value;
            employee.jobDate = Convert.ToDateTime(txtJobDate.Text);
            employee.description = txtDesc.Text;
            // A null combo value is stored as null rather than as an empty string.
            employee.sex = cmbSex.getValue() == null ? null : cmbSex.getValue().ToString();
            employee.mobile = txtMobile.Text;
            employee.isLeave = chkLeave.Checked;
            return employee;
        }

        public override void setRow(object row)
        {
            // row must be an Employee; any other type leaves employee null and the next line
            // throws.
            this.employee = row as Employee;
            txtEmpNum.Text = employee.employeeNum;
            txtName.Text = employee.employeeName;
            selDept.setValue(employee.deptId);
            cmbSex.setValue(employee.sex);
            txtJobDate.setValue(employee.jobDate);
            txtDesc.Text = employee.description;
            txtMobile.Text = employee.mobile;
            // A null isLeave is shown as unchecked.
            chkLeave.Checked = employee.isLeave.GetValueOrDefault() ? true : false;
            // OK is enabled only when the base form's getSavePermission allows saving for this
            // record's action list.
            btOK.Enabled = getSavePermission(employee.actionList);
        }


        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (this.service.save())
            {
                // DialogResult is set only when save succeeds, so a failed save leaves the form
                // open for correction.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
