/*
 * Edit dialog that moves a Brand record between the entity and four text controls. setRow fills
 * the controls and enables OK only with save permission, getRow writes the control text back, and
 * OK saves through the inherited service.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.form.master.brand
{
    public partial class frmBrandEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmBrandEdit()
        {
            InitializeComponent();

        }

        private Brand row;

        public override object getRow()
        {
            // With no row set, a new Brand with a fresh GUID id is created, so calling getRow
            // without a prior setRow builds a new record.
            if (row == null)
            {
                row = new Brand();
                row.brandId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.brandName = this.txtName.Text;
            row.likeCode = this.txtLikeCode.Text;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            this.row = row as Brand;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.brandName;
            this.txtLikeCode.Text = this.row.likeCode;
            this.txtDesc.Text = this.row.description;

            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
