/*
 * Builds a navigation page from two inputs: LoadButtons adds one label per button to the nav
 * panel, and LoadGroups fills the group panel with bold headings and clickable links. Each added
 * label, and each new background image on the nav panel, can only grow the nav panel through
 * fitNav, so the panel covers the farthest label edge and the whole image. When CenterNav is set,
 * placeNav re-centres the nav panel in the body after every growth and on each body resize.
 * Subclasses set CenterNav and rearrange the group panel in their constructors.
 */
using ValteZo.Common;
using ValteZo.Entity;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace CalteZa.RuntimeCore
{
    /// <summary>
    /// 导航页（默认布局）：左侧为功能分类，右侧为按坐标放置的导航按钮。
    /// </summary>
    public partial class NavContainer : UserControl, INavContainer
    {
        public NavContainer()
        {
            InitializeComponent();
            // Hooked here so that an image set later, including through Designer, enlarges the nav
            // panel to the image size.
            pnlNav.BackgroundImageChanged += pnlNav_BackgroundImageChanged;
            pnlBody.Resize += pnlBody_Resize;
        }

        public Control Designer
        {
            // Hands out the nav panel itself, the surface that holds the button labels and the
            // background image.
            get { return pnlNav; }
        }

        /// <summary>
        /// 导航按钮是否在区域中居中
        /// </summary>
        protected bool CenterNav { get; set; }

        public void LoadButtons(List<NavButton> buttons, ResourceManager rm)
        {
            // A null list adds nothing and leaves the panel size unchanged.
            if (buttons == null) return;
            foreach (NavButton button in buttons)
            {
                DesignLabel label = button.generalControl(rm);
                // The access flag is set before UpdateStatus so the refresh sees it.
                label.canAccess = button.enabled;
                label.UpdateStatus();
                pnlNav.Controls.Add(label);
                // Worked example: a 400x300 panel and a label ending at (520, 180) become a
                // 520x300 panel.
                fitNav(label.Right, label.Bottom);
            }
        }

        public void LoadGroups(List<NavGroup> groups)
        {
            // A null list is ignored. A group with an empty title gets no heading, but its items
            // are still added. A group with null items contributes only its heading.
            if (groups == null) return;
            foreach (NavGroup group in groups)
            {
                if (!String.IsNullOrEmpty(group.title))
                {
                    Label title = new Label();
                    title.AutoSize = true;
                    title.Font = new Font(Font, FontStyle.Bold);
                    title.Margin = new Padding(6, 12, 6, 4);
                    title.Text = group.title;
                    pnlGroups.Controls.Add(title);
                }
                if (group.items == null) continue;
                foreach (NavGroupItem item in group.items)
                {
                    LinkLabel link = new LinkLabel();
                    link.AutoSize = true;
                    link.Margin = new Padding(18, 3, 6, 3);
                    link.Text = item.title;
                    // The item rides in Tag so the shared click handler can find it.
                    link.Tag = item;
                    // Disabled items stay visible and clickable, only greyed. The click handler
                    // refuses them.
                    if (!item.enabled)
                    {
                        link.LinkColor = SystemColors.ControlDark;
                    }
                    link.LinkClicked += link_LinkClicked;
                    pnlGroups.Controls.Add(link);
                }
            }
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            NavGroupItem item = (NavGroupItem)((LinkLabel)sender).Tag;
            if (!item.enabled)
            {
                // Execution stops here for disabled items, so Execute never runs for them.
                CommonUtils.alertMessage("很抱歉，你无权限访问此功能！");
                return;
            }
            try
            {
                item.Execute();
            }
            catch (Exception ex)
            {
                // Failures are shown as an error box instead of escaping the click event.
                CommonUtils.errorMessage(ex.Message);
            }
        }

        /// <summary>
        /// 导航区至少容纳全部按钮和背景图
        /// </summary>
        private void fitNav(int width, int height)
        {
            // Each side keeps the larger of its current and requested size, so this never shrinks
            // the panel.
            pnlNav.Size = new Size(Math.Max(pnlNav.Width, width), Math.Max(pnlNav.Height, height));
            placeNav();
        }

        private void pnlNav_BackgroundImageChanged(object sender, EventArgs e)
        {
            if (pnlNav.BackgroundImage != null)
            {
                fitNav(pnlNav.BackgroundImage.Width, pnlNav.BackgroundImage.Height);
            }
        }

        private void pnlBody_Resize(object sender, EventArgs e)
        {
            placeNav();
        }

        private void placeNav()
        {
            if (!CenterNav) return;
            // Clamped at 0 so a panel larger than the body stays at the top-left. For a body 800
            // wide and a panel 520 wide, x = 140. For a body 400 wide, x = 0.
            pnlNav.Location = new Point(Math.Max(0, (pnlBody.ClientSize.Width - pnlNav.Width) / 2),
                Math.Max(0, (pnlBody.ClientSize.Height - pnlNav.Height) / 2));
        }
    }
}
