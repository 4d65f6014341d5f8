/*
 * Edits a report's name and description through the public txtName and txtDesc boxes. OK or Enter
 * closes with DialogResult.OK only when the trimmed name is non-blank, and Cancel or Esc closes
 * with Cancel.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;

namespace ValteZo.Print.BillPrint
{
    /// <summary>
    /// 修改报表名称和说明
    /// </summary>
    public partial class frmReportNameEdit : Form
    {
        public frmReportNameEdit()
        {
            InitializeComponent();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtName.Text.Trim()))
            {
                CommonUtils.alertMessage("请输入报表名称！");
                txtName.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
