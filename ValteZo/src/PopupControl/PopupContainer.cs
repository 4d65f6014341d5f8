/*
 * A plain user control, 200 by 160 pixels, with a window-colored background and a single-line
 * border.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PopupControl
{
    /// <summary>
    /// 弹出框中承载树的容器
    /// </summary>
    public class PopupContainer : UserControl
    {
        public PopupContainer()
        {
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Size = new Size(200, 160);
        }
    }
}
