/*
 * Dialog for one opening-balance ArapDetail record holding department, customer, amount and
 * remark. setRow fills the controls and enables OK only when the row's actionList grants save
 * permission. getRow copies the controls back. OK saves through the service and closes only on
 * success.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity;
using ValteZo.BaseForm;
using ValteZo.Common;
namespace CytaNex.service.arapDetail.initYs
{
    public partial class frmInitYsEdit : frmEditBase
    {
        ArapDetail data;
        public frmInitYsEdit()
        {
            InitializeComponent();
            this.cmbDept.setSelectDataList(new CytaNex.service.dept.DeptListService(), false);
            this.cmbCustomer.setSelectDataList(new CytaNex.service.customer.CustomerListService(), false);
            this.Text = "初始预收款";
             
        }

        public override object getRow()
        {
            if (data == null)
            {
                // With no row loaded, a new record is made once with a fresh GUID id, so later
                // getRow calls keep the same id.
                data = new ArapDetail();
                data.arapDetailId = Guid.NewGuid().ToString();
            }

            // An empty selector yields an empty string.
            data.deptId = Convert.ToString(this.cmbDept.getValue());
            data.customerId = Convert.ToString(this.cmbCustomer.getValue());
            data.amount = CommonUtils.cDecimal(txtAmount.Text);
            data.description = this.txtDesc.Text ;
            
            return data;
        }
        public override void setRow(object row)
        {
            data = row as ArapDetail;

            this.txtAmount.Text = data.amount.ToString();
            this.txtDesc.Text = data.description ;
            this.cmbDept.setValue(data.deptId);
            this.cmbCustomer.setValue(data.customerId);

            this.btOK.Enabled = this.getSavePermission(data.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (this.service.save())
            {
                // When shown with ShowDialog, setting DialogResult closes the form; when save
                // fails it stays open for correction.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
