/*
 * Starts the system as of a chosen date. After the user confirms, it posts the date to startSystem
 * and reloads the shared SysOption instance, so its SYS_START flag reflects the new state.
 * showStatus reads that flag on load and after a successful start, and disables the date picker
 * and start button once the system is started.
 */
using System;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.service.system.option;

namespace CytaNex.service.system.costing
{
    /// <summary>
    /// 启用系统：启用后期初数据（期初库存等）不能再修改
    /// </summary>
    public partial class frmStartBusiness : Form
    {
        public frmStartBusiness()
        {
            InitializeComponent();
        }

        private void frmStartBusiness_Load(object sender, EventArgs e)
        {
            showStatus();
        }

        private void showStatus()
        {
            bool started = SysOption.GetInstance().SYS_START;
            lblStatus.Text = started ? "系统已启用，期初数据不能再修改。" : "系统尚未启用。";
            dtpStartDate.Enabled = !started;
            btStart.Enabled = !started;
        }

        private void btStart_Click(object sender, EventArgs e)
        {
            if (!CommonUtils.confirmMessage("启用后期初数据将不能再修改，确定要启用系统吗？"))
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Sends only the date part of the picker value, with the time set to midnight. The
                // call blocks the UI thread until it returns.
                ResponseVO<object> vo = HttpUtils.Url(Api.startSystem).post<object>(new { startDate = dtpStartDate.Value.Date });
                this.Cursor = Cursors.Default;
                if (!vo.isSuccess())
                {
                    CommonUtils.alertMessage(vo.message);
                    return;
                }
                // 重新读取系统选项，期初数据随之锁定
                SysOption.GetInstance().load();
                showStatus();
                CommonUtils.alertMessage("系统启用成功！");
                // For a modal dialog, setting DialogResult closes it and tells the caller the
                // start succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                CommonUtils.errorMessage(ex.Message);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
