/*
 * Edits a DeliveryType record in a dialog. setRow copies the code, name, mnemonic code and
 * description into the controls and enables OK only with save permission. getRow copies the
 * controls back onto the loaded object, or onto a new one with a GUID id. OK saves through the
 * base service and returns DialogResult.OK only when save succeeds.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.service.master.deliveryType
{
    public partial class frmDeliveryTypeEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmDeliveryTypeEdit()
        {
            InitializeComponent();

        }

        private DeliveryType row;

        public override object getRow()
        {
            // The id is generated only for a record that was not loaded, and it stays the same
            // across repeated calls.
            if (row == null)
            {
                row = new DeliveryType();
                row.deliveryTypeId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.deliveryTypeName = this.txtName.Text;
            row.likeCode = this.txtLikeCode.Text;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Expects a DeliveryType; any other type casts to null and throws on the next line.
            this.row = row as DeliveryType;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.deliveryTypeName;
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
            // A failed save leaves the dialog open so the user can correct the input.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
