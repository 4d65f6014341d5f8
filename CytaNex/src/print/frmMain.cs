/*
 * On load the form lists the installed printers and the catalogs. Login stores one user per
 * catalog in SysGlobal.PrintUsers, and start saves the server record and registers it under every
 * stored user. The timer then polls for tasks until stop unregisters the record. Calls made as a
 * print user first set the shared SysGlobal.User, so whichever user was set last remains in place.
 * The running flag gates the timer restart and stop, and stop also runs when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Http;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity.System;

namespace CytaNex.print
{
    /// <summary>
    /// 云打印服务：登记本机及其打印机（pntSvr.cfg，Print/regPrintService），各账套的打印用户登录后
    /// 定时取本机的打印任务（Print/getPrintTask），逐个交给 CloudPrint 打印
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Set at load from PrintServer.own(), or created at start when none exists; it is always
        /// set before running becomes true, so stop and timer_Tick can use it.
        /// </summary>
        private PrintServer server;
        /// <summary>
        /// True from a fully successful start until stop; it drives the button states, whether a
        /// new login registers at once, and whether the timer restarts.
        /// </summary>
        private bool running;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 写运行日志
        /// </summary>
        public void writeLog(string text)
        {
            // A call from another thread is re-posted to the UI thread with BeginInvoke, which
            // returns at once, so the line appears later.
            if (txtLog.InvokeRequired)
            {
                txtLog.BeginInvoke(new Action<string>(writeLog), text);
                return;
            }
            txtLog.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            server = PrintServer.own();
            lblMachine.Text = "本机：" + Environment.MachineName + (server == null ? "" : "（" + server.id + "）");
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                // A printer starts checked when there is no saved server, when the saved list is
                // null, or when the saved list names it; on a first run every installed printer is
                // checked.
                clbPrinters.Items.Add(printer, server == null || server.printers == null || server.printers.Contains(printer));
            }
            try
            {
                // Waiting on Result blocks the UI thread, and a faulted task throws
                // AggregateException, which is why the catch logs GetBaseException().
                ResponseVO<List<Catalog>> vo = HttpUtils.Url(Api.GetCatalogs).getFreeResp<List<Catalog>>().Result;
                if (vo.isSuccess())
                {
                    cmbCatalog.DisplayMember = "catalogName";
                    cmbCatalog.ValueMember = "catalogId";
                    cmbCatalog.DataSource = vo.data;
                }
                else
                {
                    writeLog(vo.message);
                }
            }
            catch (Exception ex)
            {
                writeLog("连接服务器失败！" + ex.GetBaseException().Message);
            }
            updateStatus();
        }

        /// <summary>
        /// 账套的打印用户登录
        /// </summary>
        private void btLogin_Click(object sender, EventArgs e)
        {
            Catalog catalog = cmbCatalog.SelectedItem as Catalog;
            if (catalog == null)
            {
                return;
            }
            try
            {
                ResponseVO<UserInfo> vo = HttpUtils.Url(Api.loginByCloudPrint)
                    .postFree<UserInfo>(new { userName = txtUserName.Text.Trim(), password = txtPassword.Text, catalogId = catalog.catalogId }).Result;
                if (!vo.isSuccess())
                {
                    writeLog("账套[" + catalog.catalogName + "]登录失败：" + vo.message);
                    return;
                }
                // The indexer adds or replaces, so logging in again for the same catalog swaps
                // that catalog's user instead of adding a second entry.
                SysGlobal.PrintUsers[catalog.catalogId] = vo.data;
                writeLog("账套[" + catalog.catalogName + "]打印用户[" + vo.data.name + "]已登录");
                txtPassword.Text = "";
                // While running, the new user registers this machine at once, because start
                // registered only the users present at that time.
                if (running)
                {
                    register(catalog.catalogId, vo.data);
                }
            }
            catch (Exception ex)
            {
                writeLog("登录失败，系统异常！" + ex.GetBaseException().Message);
            }
            updateStatus();
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            // Start needs at least one print user, since registration and polling both act as a
            // stored user.
            if (SysGlobal.PrintUsers.Count == 0)
            {
                CommonUtils.alertMessage("请先登录打印用户！");
                return;
            }
            if (server == null)
            {
                server = new PrintServer() { id = Guid.NewGuid().ToString() };
            }
            server.machine = Environment.MachineName;
            // The checked printers are saved before registering, so the server record sent for
            // each catalog carries the same printer list.
            server.printers = clbPrinters.CheckedItems.Cast<string>().ToList();
            server.save();
            lblMachine.Text = "本机：" + server.machine + "（" + server.id + "）";
            foreach (var kv in SysGlobal.PrintUsers)
            {
                // Registration stops at the first failure and running stays false; catalogs
                // registered before the failure are not unregistered here, and the saved record
                // keeps the new printer list.
                if (!register(kv.Key, kv.Value))
                {
                    return;
                }
            }
            running = true;
            timer.Start();
            writeLog("打印服务已启动");
            updateStatus();
        }

        /// <summary>
        /// 以账套的打印用户登记本机
        /// </summary>
        private bool register(string catalogId, UserInfo user)
        {
            try
            {
                // The shared SysGlobal.User is set to this user before the post and is left
                // pointing at it afterwards.
                SysGlobal.User = user;
                ResponseVO<object> vo = HttpUtils.Url(Api.regPrintService).post<object>(server);
                if (!vo.isSuccess())
                {
                    writeLog("账套[" + catalogId + "]登记打印服务失败：" + vo.message);
                    return false;
                }
                writeLog("账套[" + catalogId + "]已登记打印服务，打印机：" + string.Join("、", server.printers));
                return true;
            }
            catch (Exception ex)
            {
                writeLog("登记打印服务失败，系统异常！" + ex.GetBaseException().Message);
                return false;
            }
        }

        private void btStop_Click(object sender, EventArgs e)
        {
            stop();
        }

        private void stop()
        {
            if (!running)
            {
                return;
            }
            running = false;
            timer.Stop();
            foreach (var kv in SysGlobal.PrintUsers)
            {
                try
                {
                    SysGlobal.User = kv.Value;
                    // Each stored user unregisters the same server id; a failure for one user is
                    // logged and the loop goes on.
                    HttpUtils.Url(Api.unRegPrintService).SetQueryParam("serverId", server.id).post<object>();
                }
                catch (Exception ex)
                {
                    writeLog("注销打印服务失败：" + ex.GetBaseException().Message);
                }
            }
            writeLog("打印服务已停止");
            updateStatus();
        }

        /// <summary>
        /// 取本机的打印任务并逐个打印；任务带有账套，CloudPrint 切换到该账套的打印用户
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // The timer stops for the whole tick so a slow fetch or print cannot overlap the next
            // tick; it restarts only if still running, making the 3000 ms interval a gap after
            // each round rather than a fixed rate.
            timer.Stop();
            try
            {
                // Tasks are fetched as the first stored user; start refuses to run with no users,
                // so the dictionary is not empty on a first tick.
                SysGlobal.User = SysGlobal.PrintUsers.Values.First();
                ResponseVO<List<PrintTask>> vo = HttpUtils.Url(Api.getPrintTask).SetQueryParam("serverId", server.id).post<List<PrintTask>>();
                if (!vo.isSuccess())
                {
                    writeLog("获取打印任务失败：" + vo.message);
                }
                else
                {
                    foreach (PrintTask task in vo.data)
                    {
                        // A task whose catalog has no logged-in user is logged and skipped, and
                        // the rest of the batch still prints.
                        if (!SysGlobal.PrintUsers.ContainsKey(task.catalogId))
                        {
                            writeLog("账套[" + task.catalogId + "]的打印用户未登录，任务：" + task);
                            continue;
                        }
                        writeLog("打印：" + (task.pageTypeName ?? task.pageType) + " " + task.description + " → " + task.printerName);
                        // Tasks print one at a time inside the tick on the UI thread, so the
                        // window stays busy until the batch ends.
                        new CloudPrint(task, this).print();
                    }
                }
            }
            catch (Exception ex)
            {
                writeLog("获取打印任务失败，系统异常！" + ex.GetBaseException().Message);
            }
            if (running)
            {
                timer.Start();
            }
        }

        private void updateStatus()
        {
            lstUsers.Items.Clear();
            foreach (var kv in SysGlobal.PrintUsers)
            {
                lstUsers.Items.Add(kv.Key + " - " + kv.Value.name);
            }
            btStart.Enabled = !running;
            btStop.Enabled = running;
            // Printer choices are locked while running, since the registered list was taken at
            // start.
            clbPrinters.Enabled = !running;
            lblStatus.Text = running ? "运行中" : "已停止";
        }

        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the window runs stop, which unregisters the server under every stored user
            // if the service is running.
            stop();
        }
    }
}
