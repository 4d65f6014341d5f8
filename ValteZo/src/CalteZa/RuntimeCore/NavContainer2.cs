/*
 * Navigation page variant with a bordered, centred nav panel and its groups flowing left to right,
 * wrapping, in a 160-pixel strip docked at the bottom.
 */
using System.Windows.Forms;

namespace CalteZa.RuntimeCore
{
    /// <summary>
    /// 导航页（NavType.CenterBorder）：导航按钮居中并加边框，功能分类横排在下方。
    /// </summary>
    public class NavContainer2 : NavContainer
    {
        public NavContainer2()
        {
            pnlGroups.Dock = DockStyle.Bottom;
            pnlGroups.Height = 160;
            pnlGroups.FlowDirection = FlowDirection.LeftToRight;
            pnlGroups.WrapContents = true;
            pnlNav.BorderStyle = BorderStyle.FixedSingle;
            CenterNav = true;
        }
    }
}
