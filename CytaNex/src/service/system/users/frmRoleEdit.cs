/*
 * Dialog that creates or edits a role's name and description: the constructor fills the boxes from
 * the given role or a blank one, and btOK_Click writes them back and posts the object to the
 * insert or update endpoint chosen by isNew. Setting DialogResult to OK closes the modal dialog
 * and signals the caller to reload.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity.System;

namespace CytaNex.service.system.users
{
    /// <summary>
    /// 新增或修改角色（名称、说明），权限在用户管理的角色页设置
    /// </summary>
    public partial class frmRoleEdit : Form
    {
        private Role row;
        private bool isNew;

        /// <param name="role">修改的角色，新增时为null</param>
        public frmRoleEdit(Role role)
        {
            InitializeComponent();
            isNew = role == null;
            row = role ?? new Role();
            this.Text = isNew ? "新增角色" : "修改角色";
            txtRoleName.Text = row.roleName;
            txtDescription.Text = row.description;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (txtRoleName.Text.Trim().Length == 0)
            {
                CommonUtils.alertMessage("角色名称不能为空！");
                return;
            }
            // Values go onto row, which is the caller's own object when editing, before the post,
            // so it keeps them even if the save fails; only the name is trimmed.
            row.roleName = txtRoleName.Text.Trim();
            row.description = txtDescription.Text;
            try
            {
                ResponseVO<Role> vo = HttpUtils.Url(isNew ? Api.RoleInsert : Api.RoleUpdate).post<Role>(row);
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
