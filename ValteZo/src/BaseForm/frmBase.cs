using System.Windows.Forms;
using CalteZa.RuntimeCore.Docking;
using ValteZo.Common;

namespace ValteZo.BaseForm
{
    /// <summary>
    /// Base of every dockable window: a busy indicator for server calls and the message-box
    /// helpers. hideLoading may be called more than once for one showLoading.
    /// </summary>
    public partial class frmBase : DockContent
    {
        public frmBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示加载中提示
        /// </summary>
        public virtual void showLoading()
        {
            lblLoading.Left = (ClientSize.Width - lblLoading.Width) / 2;
            lblLoading.Top = (ClientSize.Height - lblLoading.Height) / 2;
            lblLoading.Visible = true;
            lblLoading.BringToFront();
            lblLoading.Update();
            UseWaitCursor = true;
        }

        /// <summary>
        /// 隐藏加载中提示
        /// </summary>
        public virtual void hideLoading()
        {
            lblLoading.Visible = false;
            UseWaitCursor = false;
        }

        public void alertMessage(string message)
        {
            CommonUtils.alertMessage(message);
        }

        public void errorMessage(string message)
        {
            CommonUtils.errorMessage(message);
        }

        public bool confirmMessage(string message)
        {
            return CommonUtils.confirmMessage(message);
        }
    }
}
