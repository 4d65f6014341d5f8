/*
 * Dialog that first checks locally that the two new-password entries match, then posts the old and
 * new passwords to the ModifyPassword API, and closes with OK only when the server reports
 * success.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;

namespace CytaNex.system
{
    /// <summary>
    /// 修改当前用户的密码
    /// </summary>
    public partial class frmModifyPwd : Form
    {
        public frmModifyPwd()
        {
            InitializeComponent();
            lblUser.Text = SysGlobal.User.name;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An ordinal, case-sensitive comparison; two empty boxes pass and are left for the
            // server to judge.
            if (!txtNewPassword.Text.Equals(txtConfirm.Text))
            {
                CommonUtils.alertMessage("两次输入的新密码不一致！");
                txtConfirm.Focus();
                return;
            }
            ResponseVO<object> vo = HttpUtils.Url(Api.ModifyPassword).post<object>(new { oldPassword = txtOldPassword.Text, newPassword = txtNewPassword.Text });
            if (!vo.isSuccess())
            {
                // On failure the dialog stays open and shows the server's message.
                CommonUtils.alertMessage(vo.message);
                return;
            }
            CommonUtils.alertMessage("密码修改成功，下次登录请使用新密码！");
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
