/*
 * Edits one maintenance service item. setRow loads a MaintainServiceItem into the code, name,
 * amount, commission and remark boxes. getRow turns the boxes back into that object, converting
 * amount and commission from text to decimal. OK then delegates persistence to the inherited
 * service.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using CytaNex.entity.jd;

namespace CytaNex.service.master.maintainItem
{
    public partial class frmMaintainServiceItemEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmMaintainServiceItemEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The item being edited. If setRow was never called, getRow creates it.
        /// </summary>
        private MaintainServiceItem row;

        public override object getRow()
        {
            // Only a brand-new item gets a GUID itemId, and that id is assigned once, so later
            // calls keep it.
            if (row == null)
            {
                row = new MaintainServiceItem();
                row.itemId = Guid.NewGuid().ToString();
            }
            row.code = this.txtCode.Text;
            row.itemName = this.txtName.Text;
            // Both money fields go through CommonUtils.cDecimal, because the boxes hold text.
            row.amount = CommonUtils.cDecimal(this.txtAmount.Text);
            row.commission = CommonUtils.cDecimal(this.txtCommission.Text);
            row.description = this.txtDesc.Text;
            return row;
        }

        public override void setRow(object row)
        {
            // Callers must pass a MaintainServiceItem, because any other type becomes null and the
            // next line throws.
            this.row = row as MaintainServiceItem;
            this.txtCode.Text = this.row.code;
            this.txtName.Text = this.row.itemName;
            // The numbers are shown with ToString, so what is displayed follows the current
            // culture's number format.
            this.txtAmount.Text = this.row.amount.ToString();
            this.txtCommission.Text = this.row.commission.ToString();
            this.txtDesc.Text = this.row.description;

            // OK is enabled only if the inherited permission check allows saving for this row's
            // action list.
            btOK.Enabled = this.getSavePermission(this.row.actionList);
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // DialogResult becomes OK only when save reports success; otherwise the form stays
            // open.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
