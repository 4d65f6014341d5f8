/*
 * Diagnostic dialog that shows the server address and the current user. It times a GetSystemInfo
 * post and appends the outcome to the log box as a timestamped line.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;

namespace CytaNex.system
{
    /// <summary>
    /// 测试工具：测试与服务器的连接
    /// </summary>
    public partial class frmTools : Form
    {
        public frmTools()
        {
            InitializeComponent();
            txtServer.Text = Api.BaseUrl;
            // When there is no user, the box stays empty instead of throwing.
            txtUser.Text = SysGlobal.User == null ? "" : SysGlobal.User.name;
        }

        private void btTest_Click(object sender, EventArgs e)
        {
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ResponseVO<object> vo = HttpUtils.Url(Api.GetSystemInfo).post<object>();
                // The timed span covers only the request; when an exception is thrown, no time is
                // logged.
                sw.Stop();
                writeLog(vo.isSuccess() ? "连接正常，用时" + sw.ElapsedMilliseconds + "毫秒。" : "连接失败：" + vo.message);
            }
            catch (Exception ex)
            {
                // The inner exception's message is shown when there is one, otherwise the outer
                // message.
                writeLog("连接失败：" + (ex.InnerException != null ? ex.InnerException.Message : ex.Message));
            }
            this.Cursor = Cursors.Default;
        }

        private void writeLog(string text)
        {
            // Each entry is written as HH:mm:ss, a space, the text and a line break, so the log
            // grows one line per test.
            txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + " " + text + Environment.NewLine);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
