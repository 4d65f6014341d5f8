/*
 * Edits a FollowUpType record in a dialog. setRow fills the code, name and description boxes from
 * the record. getRow copies them back onto that object, or onto a new one with a GUID id. OK saves
 * through the base service and sets DialogResult.OK only when save returns true.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.service.master.deliveryType
{
    public partial class frmFollowUpTypeEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmFollowUpTypeEdit()
        {
            InitializeComponent();

        }

        private FollowUpType row;

        public override object getRow()
        {
            // The first call without a loaded record creates the record, and later calls reuse it
            // with the same id.
            if (row == null)
            {
                row = new FollowUpType();
                row.followUpTypeId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.followUpTypeName = this.txtName.Text;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Any object other than a FollowUpType becomes null and throws on the next line.
            this.row = row as FollowUpType;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.followUpTypeName;
            this.txtDesc.Text = this.row.description;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // The dialog stays open if save returns false.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
