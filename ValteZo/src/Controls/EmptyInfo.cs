/*
 * A fixed 200x40 transparent control filled by a single centred label in grey text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls
{
    /// <summary>
    /// 表格无数据时的提示
    /// </summary>
    public class EmptyInfo : UserControl
    {
        private Label lblInfo;

        public EmptyInfo()
        {
            lblInfo = new Label();
            lblInfo.Dock = DockStyle.Fill;
            lblInfo.TextAlign = ContentAlignment.MiddleCenter;
            lblInfo.ForeColor = SystemColors.GrayText;
            lblInfo.Text = "暂无数据";
            this.Controls.Add(lblInfo);
            this.BackColor = Color.Transparent;
            this.Size = new Size(200, 40);
        }
    }
}
