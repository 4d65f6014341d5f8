/*
 * Edits an IncexpType record in a dialog. setRow shows the number, name, mnemonic code,
 * description and three flags, and enables OK only with save permission. getRow writes the text
 * fields and two of the flags back onto the loaded object, or onto a new one with a GUID id. OK
 * saves through the base service and closes with DialogResult.OK only on success.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.service.master.incexpType
{
    public partial class frmIncexpTypeEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmIncexpTypeEdit()
        {
            InitializeComponent();
        }

        private IncexpType row;

        public override object getRow()
        {
            // The new record and its id are created once; repeated calls keep the same object.
            if (row == null)
            {
                row = new IncexpType();
                row.incexpTypeId = Guid.NewGuid().ToString();
            }
            row.incexpTypeNum = this.txtCode.Text;
            row.incexpTypeName = this.txtName.Text;
            row.likeCode = this.txtLikeCode.Text;
            // The property name desciption is used as it stands, matching the designer's
            // FieldName.
            row.desciption = this.txtDesc.Text;
            row.disabled = this.chkDisable.Checked;
            row.unoperating = this.chkUnoperating.Checked;
            return row;
        }

        public override void setRow(object row)
        {
            // Callers must pass an IncexpType; any other object casts to null and throws below.
            this.row = row as IncexpType;
            this.txtCode.Text = this.row.incexpTypeNum;
            this.txtName.Text = this.row.incexpTypeName;
            this.txtLikeCode.Text = this.row.likeCode;
            this.txtDesc.Text = this.row.desciption;
            // Null flags show as unchecked. The sys flag is displayed only: getRow never writes
            // it.
            this.chkDisable.Checked = this.row.disabled.GetValueOrDefault();
            this.chkUnoperating.Checked = this.row.unoperating.GetValueOrDefault();
            this.chkSys.Checked = this.row.sys.GetValueOrDefault();

            // OK is disabled when the record's actionList lacks save permission.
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
