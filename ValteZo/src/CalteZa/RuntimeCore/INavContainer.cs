/*
 * A navigation page exposes a designer control and takes buttons, along with a ResourceManager,
 * and groups through separate load calls.
 */
using ValteZo.Entity;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

namespace CalteZa.RuntimeCore
{
    /// <summary>
    /// 导航页：Designer 上按坐标放置导航按钮，另列出各分类的功能项。
    /// </summary>
    public interface INavContainer
    {
        Control Designer { get; }

        void LoadButtons(List<NavButton> buttons, ResourceManager rm);

        void LoadGroups(List<NavGroup> groups);
    }
}
