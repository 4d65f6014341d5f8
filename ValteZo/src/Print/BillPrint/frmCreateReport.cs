/*
 * Checks the new-report dialog before it closes. The OK handler accepts only a name that is still
 * non-blank after trimming.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;

namespace ValteZo.Print.BillPrint
{
    /// <summary>
    /// 创建报表：the new template's name and type (报表 or 套打).
    /// </summary>
    public partial class frmCreateReport : Form
    {
        public frmCreateReport()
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
            // Setting DialogResult closes a modal form, so this runs only after the name check has
            // passed.
            this.DialogResult = DialogResult.OK;
        }
    }
}
