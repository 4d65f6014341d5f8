/*
 * Signs a user in against the server and loads the shared state that the rest of the client reads.
 * On load, the form fetches the catalogs, binds them to the combo box and preselects the default
 * one. Clicking login sends the user, the password and the chosen catalog to the static login
 * method. A null result from that method closes the form with OK, and any other result is shown as
 * a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CytaNex.entity.System;
using CytaNex.service;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using ValteZo.Vo;

namespace CytaNex.system
{
    /// <summary>
    /// 登录：用户、密码和账套，登录成功后加载系统信息
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
            lblVer.Text = "版本 " + SysVar.Ver;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            try
            {
                // Waiting on .Result blocks until the reply arrives, and a failure can arrive
                // wrapped, which is why the catch reports GetBaseException.
                ResponseVO<List<Catalog>> vo = HttpUtils.Url(Api.GetCatalogs).getFreeResp<List<Catalog>>().Result;
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                MainService.catalogs = vo.data;
                // Display and value members are set before DataSource, so the binding uses
                // catalogName and catalogId from the start.
                cmbCatalog.DisplayMember = "catalogName";
                cmbCatalog.ValueMember = "catalogId";
                cmbCatalog.DataSource = MainService.catalogs;
                // If no catalog is flagged as default, the combo keeps the item that binding
                // selected.
                Catalog def = MainService.catalogs.Find(c => c.isDefault == true);
                if (def != null) cmbCatalog.SelectedItem = def;
                // 只有一个账套时不用选择
                lblCatalog.Visible = cmbCatalog.Visible = MainService.catalogs.Count > 1;
            }
            catch (Exception ex)
            {
                CommonUtils.errorMessage("连接服务器失败！" + ex.GetBaseException().Message);
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // The user name is trimmed before the check and before sending, while the password is
            // sent as typed, so its spaces count.
            if (String.IsNullOrEmpty(txtUserName.Text.Trim()))
            {
                CommonUtils.alertMessage("请输入用户名！");
                txtUserName.Focus();
                return;
            }
            // This is null when the catalog list failed to load, and the login then goes out with
            // a null catalogId.
            Catalog catalog = cmbCatalog.SelectedItem as Catalog;
            string message;
            try
            {
                message = login(txtUserName.Text.Trim(), txtPassword.Text, catalog == null ? null : catalog.catalogId);
            }
            catch (Exception ex)
            {
                message = "登录失败，系统异常！" + ex.GetBaseException().Message;
            }
            // Server refusals and exceptions both end here: the form stays open and the password
            // is selected for retyping.
            if (message != null)
            {
                CommonUtils.alertMessage(message);
                txtPassword.Focus();
                txtPassword.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 登录并加载系统信息，成功返回 null，否则返回服务器的提示；登录被拒绝时保持原来的登录用户
        /// </summary>
        public static string login(string userName, string password, string catalogId)
        {
            ResponseVO<UserInfo> vo = HttpUtils.Url(Api.Login).postFree<UserInfo>(new { userName, password, catalogId }).Result;
            if (!vo.isSuccess())
            {
                return vo.message;
            }
            // The user is stored before the system-info request, which uses post rather than
            // postFree. If that second call fails, the new user stays set while the globals below
            // keep their old values.
            SysGlobal.User = vo.data;
            ResponseVO<SystemGlobal> sys = HttpUtils.Url(Api.GetSystemInfo).post<SystemGlobal>();
            if (!sys.isSuccess())
            {
                return sys.message;
            }
            SystemGlobal global = sys.data;
            // These assignments run only after both calls succeed, and updateSystemVariable runs
            // after every field is set.
            MainService.permission = global.systemInfo.permission;
            MainService.systemGlobal = global;
            SysGlobal.loginTime = global.date;
            SysGlobal.variables = global.variables;
            SysGlobal.navModules = global.systemInfo.navModules;
            SysGlobal.ImageUrl = global.systemInfo.imageUrl;
            SysGlobal.expirtAlert = global.systemInfo.expirtAlert;
            SysGlobal.status = global.systemInfo.status;
            SysGlobal.updateSystemVariable();
            return null;
        }
    }
}
