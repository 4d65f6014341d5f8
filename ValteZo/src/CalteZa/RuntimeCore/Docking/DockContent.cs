/*
 * Opens the form maximized as an MDI child of the form holding the given panel; with a null panel
 * it opens as a plain form.
 */
using System.Windows.Forms;

namespace CalteZa.RuntimeCore.Docking
{
    /// <summary>
    /// 可停靠窗口：Show(DockPanel) 把窗口作为文档区所在主窗体的 MDI 子窗口最大化打开。
    /// </summary>
    public class DockContent : Form
    {
        public void Show(DockPanel dockPanel)
        {
            if (dockPanel != null)
            {
                MdiParent = dockPanel.FindForm();
                WindowState = FormWindowState.Maximized;
            }
            Show();
        }
    }
}
