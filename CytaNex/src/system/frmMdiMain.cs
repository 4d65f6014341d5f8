/*
 * Builds the main window from the current login's system info: the title bar, the status labels, a
 * menu strip of nested modules and menus, and one docked navigation page per nav module. Load
 * restores the saved window profile and then calls loadSystem, and FormClosed saves the profile
 * back. ReLogin reruns loadSystem after a login dialog that returns OK, so menus and nav pages are
 * rebuilt rather than appended. navPages carries the old pages between runs so they can be closed
 * first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalteZa.RuntimeCore.Docking;
using CytaNex.entity.System;
using CytaNex.service;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Print.Common;
using Menu = CytaNex.entity.System.Menu;

namespace CytaNex.system
{
    /// <summary>
    /// 主窗口：按系统信息生成菜单和导航页，打开的页面作为 MDI 子窗口停靠在文档区
    /// </summary>
    public partial class frmMdiMain : Form
    {
        /// <summary>
        /// 导航页，重新登录时随菜单一起重建
        /// </summary>
        private List<Form> navPages = new List<Form>();

        public frmMdiMain()
        {
            InitializeComponent();
            // Set after InitializeComponent so dockPanel1 already exists when it is published
            // through CommonUtils.
            CommonUtils.MdiForm = this;
            CommonUtils.MdiDockPane = dockPanel1;
        }

        private void frmMdiMain_Load(object sender, EventArgs e)
        {
            // The saved profile is applied before any menus or pages are built.
            LocalProfileData.own().loadWindowProfile(this);
            loadSystem();
        }

        private void frmMdiMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            LocalProfileData.own().updateWindowProfile(this);
        }

        /// <summary>
        /// 标题、状态栏、菜单和导航页，取自当前登录的系统信息
        /// </summary>
        private void loadSystem()
        {
            SystemInfo info = MainService.systemGlobal.systemInfo;
            // The title joins the system title, the company name and the bracketed user name with
            // " - ", then adds the login date as yyyy-MM-dd.
            Text = MainService.systemGlobal.title + " - " + info.companyName + " - [" + SysGlobal.User.name + "] " + SysGlobal.loginTime.ToString("yyyy-MM-dd");
            lblCompany.Text = info.companyName;
            lblUser.Text = "操作员：" + SysGlobal.User.name;
            lblDate.Text = "登录日期：" + SysGlobal.loginTime.ToString("yyyy-MM-dd");
            loadMenus(info.menus);
            loadNavPages();
        }

        private void loadMenus(List<Module> modules)
        {
            // Clearing first makes a repeat call replace the menus instead of adding to them; the
            // window menu is removed here too and added back at the end so it always sits last.
            menuStrip1.Items.Clear();
            if (modules != null)
            {
                foreach (Module module in modules)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(module.title);
                    addMenus(item, module.items);
                    menuStrip1.Items.Add(item);
                }
            }
            menuStrip1.Items.Add(mnuWindow);
        }

        private void addMenus(ToolStripMenuItem parent, List<Menu> menus)
        {
            if (menus == null) return;
            foreach (Menu menu in menus)
            {
                ToolStripMenuItem item;
                if (menu.items != null && menu.items.Count > 0)
                {
                    item = new ToolStripMenuItem(menu.title);
                    addMenus(item, menu.items);
                }
                else
                {
                    // Enum.Parse throws if the component string is null or names no
                    // PageComponentEnum member, and the exception leaves the menu build
                    // unfinished.
                    item = ComponentMenuItem.Menu(menu.title, (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), menu.component));
                }
                // Only an explicit false disables the item; any other value leaves it enabled.
                item.Enabled = menu.enabled != false;
                parent.DropDownItems.Add(item);
            }
        }

        private void loadNavPages()
        {
            // Pages from an earlier run are closed first, unless already disposed, so a relogin
            // does not stack duplicate tabs.
            foreach (Form page in navPages)
            {
                if (!page.IsDisposed) page.Close();
            }
            navPages.Clear();
            if (SysGlobal.navModules == null) return;
            Form defaultPage = null;
            foreach (NavModule module in SysGlobal.navModules)
            {
                // Each module's layout is loaded from the app resources before its container is
                // placed into a new page.
                module.LoadLayout(CytaNex.Properties.Resources.ResourceManager);
                DockContent page = new DockContent();
                page.Text = module.title;
                page.ControlBox = false;
                Control container = (Control)module.container;
                container.Dock = DockStyle.Fill;
                page.Controls.Add(container);
                page.Show(dockPanel1);
                navPages.Add(page);
                // If several modules are marked default, the last one wins.
                if (module.isDefault) defaultPage = page;
            }
            // Activated after every page is shown, so the default page ends up in front even when
            // other pages were shown after it.
            if (defaultPage != null) defaultPage.Activate();
        }

        /// <summary>
        /// 重新登录（可换用户或账套），成功后关闭已打开的页面，重新加载系统信息和菜单
        /// </summary>
        public void ReLogin()
        {
            // Any result other than OK returns here and keeps the current session as it is; the
            // dialog is disposed either way.
            using (frmLogin login = new frmLogin())
            {
                if (login.ShowDialog(this) != DialogResult.OK) return;
            }
            foreach (Form child in MdiChildren)
            {
                // Nav pages are skipped here because loadSystem calls loadNavPages, which closes
                // and rebuilds them.
                if (!navPages.Contains(child)) child.Close();
            }
            loadSystem();
        }

        /// <summary>
        /// 修改当前用户的密码
        /// </summary>
        public void ModifyPwd()
        {
            using (frmModifyPwd frm = new frmModifyPwd())
            {
                frm.ShowDialog(this);
            }
        }
    }
}
