/*
 * Edits a CustomerSource record in a dialog. setRow loads the record into the code, name and
 * description boxes and gates OK on save permission. getRow writes them back onto the same object,
 * or onto a new one with a GUID id. OK saves through the base service and returns DialogResult.OK
 * only on success.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.service.master.customerSource
{
    public partial class frmCustomerSourceEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmCustomerSourceEdit()
        {
            InitializeComponent();

        }

        private CustomerSource row;

        public override object getRow()
        {
            // The new record and its id are created once and reused on later calls.
            if (row == null)
            {
                row = new CustomerSource();
                row.sourceId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.sourceName = this.txtName.Text;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Any object other than a CustomerSource becomes null here and makes the next line
            // throw.
            this.row = row as CustomerSource;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.sourceName;
            this.txtDesc.Text = this.row.description;

            // OK is enabled only if the record's actionList grants save permission.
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
