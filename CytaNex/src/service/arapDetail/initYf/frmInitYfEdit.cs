/*
 * Edits one ArapDetail with a department, a supplier picked from the supplier list, an opening
 * amount and a note. setRow fills the controls and enables OK only with save permission. getRow
 * copies the controls back into the loaded record. OK asks the inherited service to save and
 * returns OK only on success.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity;
using ValteZo.BaseForm;
using ValteZo.Common;
namespace CytaNex.service.arapDetail.initYf
{
    public partial class frmInitYfEdit : frmEditBase
    {
        ArapDetail data;
        public frmInitYfEdit()
        {
            InitializeComponent();
            this.cmbDept.setSelectDataList(new CytaNex.service.dept.DeptListService(), false);
            this.cmbCustomer.setSelectDataList(new CytaNex.service.supplier.SupplierListService(), false);
            this.Text = "初始预付款";
        }

        public override object getRow()
        {
            // Without a prior setRow, a new record with a fresh GUID id is made; later calls reuse
            // it, so the id stays fixed.
            if (data == null)
            {
                data = new ArapDetail();
                data.arapDetailId = Guid.NewGuid().ToString();
            }

            data.deptId = this.cmbDept.getValueString();
            data.customerId = this.cmbCustomer.getValueString();
            data.amount = CommonUtils.cDecimal(txtAmount.Text);
            data.description = this.txtDesc.Text;

            return data;
        }
        public override void setRow(object row)
        {
            data = row as ArapDetail;

            this.txtAmount.Text = data.amount.ToString();
            this.txtDesc.Text = data.description;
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
            // If saving fails, the result stays unset and the dialog remains open.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
