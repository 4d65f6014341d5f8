/*
 * Window for managing users and roles. The user tab lists users and opens frmUserEdit for create
 * and edit; the role tab lists roles and opens frmRoleEdit, and a panel beside the role grid holds
 * one permission row per system function. loadModules builds those rows and keeps their
 * controllers in functionControls, which loadRolePermission fills for the current role and
 * btSavePermission_Click reads back, matching functions by fun.code. Each list is reloaded from
 * the server after a successful change, and toolbar buttons follow MainService.canAccess.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity.System;
using CytaNex.enums;

namespace CytaNex.service.system.users
{
    /// <summary>
    /// 用户管理：用户的新增、修改、删除（user/*），角色的新增、修改、删除和按功能设置权限（role/*）
    /// </summary>
    public partial class frmUserManage : Form
    {
        /// <summary>
        /// 权限面板上每个功能的操作多选行
        /// </summary>
        private List<RoleModule.FunctionControl> functionControls = new List<RoleModule.FunctionControl>();

        public frmUserManage()
        {
            InitializeComponent();
            CommonUtils.InitialDataGridView(dgvUser);
            dgvUser.Columns.Add(CommonUtils.mappingTextColumn("用户名", "userName", 100));
            dgvUser.Columns.Add(CommonUtils.mappingTextColumn("姓名", "name", 100));
            dgvUser.Columns.Add(CommonUtils.mappingTextColumn("角色", "roleName", 100));
            dgvUser.Columns.Add(CommonUtils.mappingTextColumn("部门", "deptName", 100));
            dgvUser.Columns.Add(CommonUtils.mappingTextColumn("最后登录时间", "lastLoginTime", 140));
            CommonUtils.InitialDataGridView(dgvRole);
            dgvRole.Columns.Add(CommonUtils.mappingTextColumn("角色名称", "roleName", 110));
            dgvRole.Columns.Add(CommonUtils.mappingTextColumn("说明", "description", 150));

            // Each button is enabled only if MainService.canAccess grants the matching New, Modify
            // or Delete right on the User or Role function.
            tsbUserAdd.Enabled = MainService.canAccess(FunctionEnum.User, FunctionPermission.acl.New);
            tsbUserEdit.Enabled = MainService.canAccess(FunctionEnum.User, FunctionPermission.acl.Modify);
            tsbUserDelete.Enabled = MainService.canAccess(FunctionEnum.User, FunctionPermission.acl.Delete);
            tsbRoleAdd.Enabled = MainService.canAccess(FunctionEnum.Role, FunctionPermission.acl.New);
            tsbRoleEdit.Enabled = MainService.canAccess(FunctionEnum.Role, FunctionPermission.acl.Modify);
            tsbRoleDelete.Enabled = MainService.canAccess(FunctionEnum.Role, FunctionPermission.acl.Delete);
            // Saving permissions counts as modifying a role, so it shares the edit button's right.
            btSavePermission.Enabled = tsbRoleEdit.Enabled;
        }

        private void frmUserManage_Load(object sender, EventArgs e)
        {
            // loadModules must run before loadRoles: loadRoles ends by filling functionControls
            // for the current role, and rows built afterwards would show no permissions until the
            // selection changed.
            loadUsers();
            loadModules();
            loadRoles();
        }

        #region 用户

        private void loadUsers()
        {
            try
            {
                ResponseVO<List<User>> vo = HttpUtils.Url(Api.UserManageList).post<List<User>>();
                if (vo.isSuccess())
                {
                    // The grid is rebound to a fresh list; on failure it keeps the previous rows.
                    dgvUser.DataSource = vo.data;
                }
                else
                {
                    CommonUtils.alertMessage(vo.message);
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private User currentUser()
        {
            // Returns null when no row is current or the bound item is not a User, so callers only
            // test for null.
            return dgvUser.CurrentRow == null ? null : dgvUser.CurrentRow.DataBoundItem as User;
        }

        private void tsbUserAdd_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog; the list is reloaded only when it closed with
            // OK, so cancelling costs no request.
            using (frmUserEdit frm = new frmUserEdit(null))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    loadUsers();
                }
            }
        }

        private void tsbUserEdit_Click(object sender, EventArgs e)
        {
            User user = currentUser();
            if (user == null)
            {
                return;
            }
            using (frmUserEdit frm = new frmUserEdit(user))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    loadUsers();
                }
            }
        }

        private void dgvUser_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, and the edit button's Enabled state carries the
            // Modify right, so double-click obeys the same rule.
            if (e.RowIndex >= 0 && tsbUserEdit.Enabled)
            {
                tsbUserEdit_Click(sender, e);
            }
        }

        private void tsbUserDelete_Click(object sender, EventArgs e)
        {
            User user = currentUser();
            // Stops when no user is selected or the confirmation is declined.
            if (user == null || !CommonUtils.confirmMessage("您确认要删除用户[" + user.userName + "]吗？"))
            {
                return;
            }
            try
            {
                // The user is identified by userId as a query parameter; the grid reloads only
                // after the server reports success.
                ResponseVO<object> vo = HttpUtils.Url(Api.UserDelete).SetQueryParam("userId", user.userId).post<object>();
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                loadUsers();
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void tsbUserRefresh_Click(object sender, EventArgs e)
        {
            loadUsers();
        }

        #endregion

        #region 角色

        private void loadRoles()
        {
            try
            {
                ResponseVO<List<Role>> vo = HttpUtils.Url(Api.RoleList).post<List<Role>>();
                if (vo.isSuccess())
                {
                    dgvRole.DataSource = vo.data;
                    // Refreshes the label and permission rows for the role that is current after
                    // rebinding.
                    loadRolePermission();
                }
                else
                {
                    CommonUtils.alertMessage(vo.message);
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private Role currentRole()
        {
            return dgvRole.CurrentRow == null ? null : dgvRole.CurrentRow.DataBoundItem as Role;
        }

        private void tsbRoleAdd_Click(object sender, EventArgs e)
        {
            using (frmRoleEdit frm = new frmRoleEdit(null))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // loadRoles also refreshes the permission rows, since it ends with
                    // loadRolePermission.
                    loadRoles();
                }
            }
        }

        private void tsbRoleEdit_Click(object sender, EventArgs e)
        {
            Role role = currentRole();
            if (role == null)
            {
                return;
            }
            using (frmRoleEdit frm = new frmRoleEdit(role))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    loadRoles();
                }
            }
        }

        private void tsbRoleDelete_Click(object sender, EventArgs e)
        {
            Role role = currentRole();
            if (role == null || !CommonUtils.confirmMessage("您确认要删除角色[" + role.roleName + "]吗？"))
            {
                return;
            }
            try
            {
                // Deletes by roleId as a query parameter after confirmation; on success loadRoles
                // refreshes both the grid and the permission panel.
                ResponseVO<object> vo = HttpUtils.Url(Api.RoleDelete).SetQueryParam("roleId", role.roleId).post<object>();
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                loadRoles();
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        /// <summary>
        /// 按系统模块、分组生成每个功能的操作多选行
        /// </summary>
        private void loadModules()
        {
            // Both are cleared first so a second call does not stack duplicate rows or keep stale
            // controllers; if the request fails, the panel and list stay empty.
            pelPermission.Controls.Clear();
            functionControls.Clear();
            try
            {
                // The response carries the module tree and operateItems, the operation list each
                // row is built from; each row also gets the form's toolTip.
                ResponseVO<RolePermission> vo = HttpUtils.Url(Api.GetSystemModule).post<RolePermission>();
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                // top is the running y position: +22 after a module title, +20 after a group title
                // and row height +4 after each function. Example: one module, one group and two
                // rows 20 high put the titles at 5 and 27, the rows at 47 and 71, and leave top at
                // 95.
                int top = 5;
                foreach (RoleModule module in vo.data.modules)
                {
                    Label lblModule = new Label { Text = module.title, AutoSize = true, Left = 5, Top = top, Font = new Font(Font, FontStyle.Bold) };
                    pelPermission.Controls.Add(lblModule);
                    top += 22;
                    foreach (RoleModule.ModuleGroup group in module.groups)
                    {
                        Label lblGroup = new Label { Text = group.title, AutoSize = true, Left = 15, Top = top, ForeColor = Color.Blue };
                        pelPermission.Controls.Add(lblGroup);
                        top += 20;
                        foreach (RoleModule.Function fun in group.items)
                        {
                            // fc is kept in functionControls in panel order so the load and save
                            // steps can reach every row.
                            RoleModule.FunctionControl fc = fun.GetFunctionControl();
                            Control row = fc.GetControl(vo.data.operateItems, toolTip);
                            row.Left = 25;
                            row.Top = top;
                            pelPermission.Controls.Add(row);
                            functionControls.Add(fc);
                            top += row.Height + 4;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        /// <summary>
        /// 显示当前角色的权限
        /// </summary>
        private void loadRolePermission()
        {
            Role role = currentRole();
            lblRole.Text = role == null ? "" : "角色[" + role.roleName + "]的权限：";
            // With no current role the list stays empty, so Find returns null for every function
            // and each row is set from null.
            List<FunctionPermission> list = new List<FunctionPermission>();
            if (role != null)
            {
                try
                {
                    ResponseVO<List<FunctionPermission>> vo = HttpUtils.Url(Api.RoleGetPermission).SetQueryParam("roleId", role.roleId).post<List<FunctionPermission>>();
                    // On a failed or thrown request the method returns before the loop, so the
                    // rows are not touched.
                    if (!vo.isSuccess())
                    {
                        CommonUtils.alertMessage(vo.message);
                        return;
                    }
                    list = vo.data;
                }
                catch (Exception ex)
                {
                    CommonUtils.errorMessage(ex.Message);
                    return;
                }
            }
            foreach (RoleModule.FunctionControl fc in functionControls)
            {
                // Matching is by fun.code against functionId; a function with no entry in the list
                // gets null.
                fc.setPermission(list.Find(p => fc.fun.code.Equals(p.functionId)));
            }
        }

        private void dgvRole_SelectionChanged(object sender, EventArgs e)
        {
            // Every selection change fetches the selected role's permissions from the server
            // again.
            loadRolePermission();
        }

        private void btSavePermission_Click(object sender, EventArgs e)
        {
            Role role = currentRole();
            if (role == null)
            {
                return;
            }
            List<FunctionPermission> list = new List<FunctionPermission>();
            foreach (RoleModule.FunctionControl fc in functionControls)
            {
                string permissions = fc.getPermissions();
                // Functions with nothing chosen are left out: of three rows where one returns an
                // empty string, two entries are posted.
                if (permissions.Length > 0)
                {
                    list.Add(new FunctionPermission { functionId = fc.fun.code, permissions = permissions });
                }
            }
            try
            {
                // The whole list goes in the body with the role id as a query parameter.
                ResponseVO<object> vo = HttpUtils.Url(Api.RoleUpdatePermission).SetQueryParam("roleId", role.roleId).post<object>(list);
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                // The confirmation is shown only after the server reports success.
                CommonUtils.alertMessage("角色[" + role.roleName + "]的权限已保存！");
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
        }

        #endregion

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
