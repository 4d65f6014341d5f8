/*
 * Starts the main desktop session and runs a self-update when the client is too old. execute
 * compares the running version with the minimum version on the logged-in user's record. If the
 * client is below it, UpdateVersion installs the downloaded files, keeps backups under "temp",
 * restarts the executable and exits. Otherwise it builds the main form, publishes it and the menu
 * helper through SysGlobal, and blocks in ShowDialog. canAccess reads the static permission list,
 * which is shared by every caller.
 */
using ValteZo;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Vo;
using CytaNex;
using ValteZo.Http;
using ValteZo.Service.Base;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using CytaNex.menus;
using CytaNex.system;
using CytaNex.entity.System;
using CytaNex.enums;
using Newtonsoft.Json.Linq;
namespace CytaNex.service
{
    public class MainService : IServiceBase
    {
        private frmMdiMain form;
        /// <summary>
        /// Must be filled before canAccess runs, because canAccess calls Find on it directly.
        /// </summary>
        public static List<FunctionPermission> permission;
        public static SystemGlobal systemGlobal;
        public static List<Catalog> catalogs;
        public bool enabled()
        {
            return true;
        }

        /// <summary>
        /// Finds the first entry whose functionId equals the enum member's name exactly and
        /// case-sensitively, so FunctionEnum.X matches functionId "X". A function with no entry is
        /// denied for every acl.
        /// </summary>
        public static bool canAccess(FunctionEnum fun, FunctionPermission.acl acl)
        {
            var permit = permission.Find((i) => fun.ToString().Equals(i.functionId));
            if (permit != null)
            {
                return permit.CanAccess(acl);
            }
            else
            {
                return false;
            }
        }


        public void execute(bool isDialog)
        {
            execute();
        }
        public async void execute()
        {
            
            #region "取消版本检测提示"
            UserInfo user = SysGlobal.User;
            decimal Ver = CommonUtils.cDecimal(user.ver);
            decimal minVer = CommonUtils.cDecimal(user.minVer);
            // The comparison is strict: with SysVar.Ver 1.2 and minVer 1.3 the update runs and the
            // main form never opens, while equal versions pass.
            if (CommonUtils.cDecimal(SysVar.Ver) < minVer)
            {
                UpdateVersion();
                return ;
            }
            #endregion

            form = new frmMdiMain();
            // Both globals are set before ShowDialog, which blocks until the main window closes;
            // code running inside the form reads them.
            SysGlobal.menuAction = ComponentUtils.getUtils();
            SysGlobal.mainForm = form;
            form.ShowDialog();
        }


        private void UpdateVersion()
        {
            var frm = new frmUpdate();
            // Nothing happens unless the dialog returns OK; the files to install come from its
            // UpdateFiles list.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                //首先把自己进行备份
                var bakFolder = Path.Combine(Application.StartupPath, "temp");
                if (!Directory.Exists(bakFolder)) Directory.CreateDirectory(bakFolder);
                foreach (var fileInfo in frm.UpdateFiles)
                {
                    try
                    {
                        var bakFilePath = Path.Combine(Application.StartupPath, fileInfo.File);
                        // An entry whose target or backup path resolves outside its folder, such
                        // as "..\\x.dll", is skipped silently and does not stop the update.
                        if (!IsInsideFolder(Application.StartupPath, bakFilePath) || !IsInsideFolder(bakFolder, Path.Combine(bakFolder, fileInfo.File))) continue;
                        // The old backup is removed first because File.Move will not overwrite an
                        // existing file.
                        if (File.Exists(Path.Combine(bakFolder, fileInfo.File))) File.Delete(Path.Combine(bakFolder, fileInfo.File));
                        if (File.Exists(bakFilePath))
                        {
                            // File.Move does not create folders, so a nested entry like
                            // "lib\\a.dll" needs its backup subfolder made first.
                            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(bakFolder, fileInfo.File)));
                            File.Move(bakFilePath, Path.Combine(bakFolder, fileInfo.File));
                        }
                        // A failure on one file puts its backup back, reports the error and stops
                        // the update.
                        try
                        {
                            File.Copy(fileInfo.tmpFileName, bakFilePath, true);
                        }
                        catch
                        {
                            // Put the previously installed file back before moving on.
                            if (File.Exists(Path.Combine(bakFolder, fileInfo.File))) File.Copy(Path.Combine(bakFolder, fileInfo.File), bakFilePath, true);
                            throw;
                        }
                        // The downloaded copy is deleted only after it has been installed.
                        File.Delete(fileInfo.tmpFileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("更新文件失败！" + fileInfo.File + "：" + ex.Message);
                        // Files processed before the failing one stay replaced, and the restart
                        // below is skipped.
                        return;
                    }
                }
                // Restarting is what loads the replaced files; the current process exits without
                // closing its forms.
                Process.Start(Application.ExecutablePath);
                Environment.Exit(0);
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // Trimming and then appending one separator turns both "C:\\app" and "C:\\app\\" into
            // "C:\\app\\". A prefix match therefore rejects "C:\\app2\\x". The folder itself does
            // not match either, so an empty File entry is skipped.
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }



        private void Form_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Builds three top-level menus on form.menuStrip1, so form must already exist. Separators
        /// split the master data, opening stock and document lists into groups.
        /// </summary>
        private void initialMenus()
        {
            ToolStripMenuItem menu = new ToolStripMenuItem("文件(&F)");
            menu.DropDownItems.Add(ComponentMenuItem.Menu("测试工具", PageComponentEnum.test));
            menu.DropDownItems.Add(ComponentMenuItem.Menu("退出", PageComponentEnum.Exit));
            form.menuStrip1.Items.Add(menu);
            ToolStripMenuItem basemenu = new ToolStripMenuItem("基础资料");
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("部门", PageComponentEnum.Dept));
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("仓库", PageComponentEnum.Warehouse));
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("职员", PageComponentEnum.职员));
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("客户", PageComponentEnum.客户));
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("商品", PageComponentEnum.存货));
            basemenu.DropDownItems.Add(new ToolStripSeparator());
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("初始库存", PageComponentEnum.初始库存));
            basemenu.DropDownItems.Add(new ToolStripSeparator());
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("采购入库列表", PageComponentEnum.采购入库列表));
            basemenu.DropDownItems.Add(ComponentMenuItem.Menu("销售出库列表", PageComponentEnum.销售出库列表));
            form.menuStrip1.Items.Add(basemenu);
            ToolStripMenuItem report = new ToolStripMenuItem("报表分析");
            report.DropDownItems.Add(ComponentMenuItem.Menu("即时库存查询", PageComponentEnum.报表_即时库存));
            report.DropDownItems.Add(ComponentMenuItem.Menu("库存台帐", PageComponentEnum.报表_库存台帐));
            form.menuStrip1.Items.Add(report);
        }
    }
}
