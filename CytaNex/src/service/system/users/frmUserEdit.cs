/*
 * Dialog that creates or edits a user. The constructor picks the mode and gives the department and
 * employee pickers their list services. Load fetches the role list and all catalogs from the
 * server and then copies row into the controls. btOK_Click copies the controls back into row and
 * posts it to the insert or update endpoint. The catalog list is enabled only while the
 * restriction box is ticked, and only its ticked items are sent; DialogResult OK closes the modal
 * dialog and tells the caller to reload.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity.System;
using CytaNex.service.dept;
using CytaNex.service.employee;

namespace CytaNex.service.system.users
{
    /// <summary>
    /// 新增或修改用户：登录名、姓名、密码、部门、职员、角色和可登录的账套
    /// </summary>
    public partial class frmUserEdit : Form
    {
        private User row;
        private bool isNew;

        /// <param name="user">修改的用户，新增时为null</param>
        public frmUserEdit(User user)
        {
            InitializeComponent();
            isNew = user == null;
            row = user ?? new User();
            selDept.setSelectDataList(new DeptListService(), false);
            selEmployee.setSelectDataList(new EmployeeListService(), false);
            this.Text = isNew ? "新增用户" : "修改用户";
            // The leave-blank hint only applies when editing, since an empty password box is sent
            // as null.
            lblPwdTip.Visible = !isNew;
        }

        private void frmUserEdit_Load(object sender, EventArgs e)
        {
            try
            {
                ResponseVO<List<Role>> roles = HttpUtils.Url(Api.RoleList).post<List<Role>>();
                if (roles.isSuccess())
                {
                    cmbRole.DisplayMember = "roleName";
                    cmbRole.ValueMember = "roleId";
                    cmbRole.DataSource = roles.data;
                }
                ResponseVO<List<Catalog>> catalogs = HttpUtils.Url(Api.GetAllCatalogs).post<List<Catalog>>();
                if (catalogs.isSuccess())
                {
                    clbCatalog.DisplayMember = "catalogName";
                    foreach (Catalog c in catalogs.data)
                    {
                        // A catalog starts ticked when the user's catalogList has an entry with
                        // the same catalogId; a null list leaves every item unticked.
                        bool check = row.catalogList != null && row.catalogList.Exists(v => c.catalogId.Equals(v.catalogId));
                        clbCatalog.Items.Add(c, check);
                    }
                }
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage(ex.Message);
            }
            // These assignments sit outside the try, so the fields are filled even when a fetch
            // failed.
            txtUserName.Text = row.userName;
            txtName.Text = row.name;
            selDept.setValue(row.deptId);
            selEmployee.setValue(row.employeeId);
            if (row.roleId != null)
            {
                cmbRole.SelectedValue = row.roleId;
            }
            chkCatalogAcl.Checked = row.catalogAcl == true;
            // Needed besides the CheckedChanged handler: when catalogAcl is not true, Checked
            // stays false, no event fires, and the list would otherwise stay enabled.
            clbCatalog.Enabled = chkCatalogAcl.Checked;
        }

        private void chkCatalogAcl_CheckedChanged(object sender, EventArgs e)
        {
            clbCatalog.Enabled = chkCatalogAcl.Checked;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            this.Validate();
            row.userName = txtUserName.Text.Trim();
            row.name = txtName.Text.Trim();
            row.password = txtPassword.Text.Length > 0 ? txtPassword.Text : null;
            row.deptId = selDept.getValueString();
            row.employeeId = selEmployee.getValueString();
            row.roleId = cmbRole.SelectedValue as string;
            row.catalogAcl = chkCatalogAcl.Checked;
            // Rebuilt on each save: with the box unticked an empty list is sent; with two catalogs
            // ticked two entries are sent, each carrying the chosen roleId and employeeId.
            row.catalogList = new List<UserCatalog>();
            if (chkCatalogAcl.Checked)
            {
                foreach (Catalog c in clbCatalog.CheckedItems)
                {
                    row.catalogList.Add(new UserCatalog { catalogId = c.catalogId, roleId = row.roleId, employeeId = row.employeeId });
                }
            }
            try
            {
                ResponseVO<User> vo = HttpUtils.Url(isNew ? Api.UserInsert : Api.UserUpdate).post<User>(row);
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
