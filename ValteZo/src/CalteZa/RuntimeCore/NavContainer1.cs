/*
 * Navigation page variant that docks the group panel on the right and keeps the nav panel centred.
 */
using System.Windows.Forms;

namespace CalteZa.RuntimeCore
{
    /// <summary>
    /// 导航页（NavType.CenterRight）：导航按钮居中，功能分类在右侧。
    /// </summary>
    public class NavContainer1 : NavContainer
    {
        public NavContainer1()
        {
            pnlGroups.Dock = DockStyle.Right;
            CenterNav = true;
        }
    }
}
