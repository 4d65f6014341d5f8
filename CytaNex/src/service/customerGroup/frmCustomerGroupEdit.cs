/*
 * Edit form for a customer group. setRow loads a CustomerGroup into the code, name, auto-number,
 * prefix and serial-length controls, and enables OK according to the record's save permission.
 * getRow writes those controls back into the same object, first creating one with a new GUID id if
 * none was loaded. OK checks the serial length, then calls the inherited service's save.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using CytaNex.entity;

namespace CytaNex.service.customerGroup
{
    public partial class frmCustomerGroupEdit : ValteZo.BaseForm.frmEditBase
    {
        public frmCustomerGroupEdit()
        {
            InitializeComponent();
            this.Text = "类别";
        }

        /// <summary>
        /// The record kept between setRow and getRow, so that edits go back into the loaded object.
        /// </summary>
        CustomerGroup Row;
        public override object getRow()
        {
            if (Row == null)
            {
                Row = new CustomerGroup();
                Row.customerGroupId = Guid.NewGuid().ToString();
            }

            Row.code = this.txtCode.Text;
            Row.customerGroupName = this.txtName.Text;

            Row.autoNum = chkAutoNum.Checked;
            Row.prefix = txtFixCode.Text;
            Row.numLen = CommonUtils.cInt(txtNumLen.Text);
            return Row;
        }

        public override void setRow(object row)
        {
            Row = row as CustomerGroup;
            this.txtCode.Text = Row.code;
            this.txtName.Text = Row.customerGroupName;

            // Any autoNum value other than true leaves the box unchecked.
            if (Row.autoNum == true)
                chkAutoNum.Checked = true;
            else
                chkAutoNum.Checked = false;
            txtFixCode.Text = Row.prefix;
            // A null numLen shows as an empty box instead of text.
            txtNumLen.Text = Row.numLen == null ? "" : Row.numLen.ToString();
            btOK.Enabled = this.getSavePermission(Row.actionList);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // A serial length is needed only when auto-numbering is checked. If it is empty, an
            // error is shown on that box and nothing is saved.
            if (chkAutoNum.Checked == true && txtNumLen.Text.Length == 0)
            {
                CommonUtils.SetErrorMsg(this.txtNumLen, "请输入流水号长度");
                return;
            }
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
