using System.Windows.Forms;

namespace CalteZa.RuntimeCore.Docking
{
    /// <summary>
    /// 主窗口的文档区：放在 MDI 主窗体上，以 Show(DockPanel) 打开的窗口都成为该主窗体的 MDI 子窗口。
    /// </summary>
    public class DockPanel : Panel
    {
    }
}
