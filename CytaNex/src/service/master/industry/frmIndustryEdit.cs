/*
 * Edits one industry record. setRow loads an Industry into the code, name, likeCode and remark
 * boxes, getRow copies those boxes back onto the same object, and OK hands saving to the inherited
 * service.
 */
using System;
using System.Windows.Forms;
using CytaNex.entity.Master;

namespace CytaNex.service.master.industry
{
    public partial class frmIndustryEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmIndustryEdit()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The record being edited. It stays null until setRow runs; if it is still null, getRow
        /// creates it.
        /// </summary>
        private Industry row;

        public override object getRow()
        {
            // A new record gets a fresh GUID string as industryId only once, so repeated getRow
            // calls reuse the same object and id.
            if (row == null)
            {
                row = new Industry();
                row.industryId = Guid.NewGuid().ToString();
            }
            row.industryCode = this.txtCode.Text;
            row.industryName = this.txtName.Text;
            row.likeCode = this.txtLikeCode.Text;
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Callers must pass an Industry, because any other type becomes null here and the next
            // line throws.
            this.row = row as Industry;
            this.txtCode.Text = this.row.industryCode;
            this.txtName.Text = this.row.industryName;
            this.txtLikeCode.Text = this.row.likeCode;
            this.txtDesc.Text = this.row.description;

            // OK is enabled only when the base form's permission check allows saving for this
            // row's action list.
            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // If save returns false, DialogResult stays unset and the dialog stays open so the
            // user can correct the input.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
