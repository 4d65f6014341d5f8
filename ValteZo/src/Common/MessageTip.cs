/*
 * Shows a borderless grey popup with white bold text, centred over the owner's client area, and
 * closes it after 1.5 seconds. ShowTip is the only way to create one. It shows the form without
 * blocking, starts the timer, and disposes both timer and form when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Common
{
    /// <summary>
    /// 在窗口中央短暂显示一条提示，约1.5秒后自动关闭，不需要用户确认。
    /// </summary>
    public class MessageTip : Form
    {
        private Label lblMessage;
        private Timer timer;

        private MessageTip(string message)
        {
            lblMessage = new Label();
            lblMessage.AutoSize = true;
            lblMessage.Font = new Font("宋体", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            lblMessage.ForeColor = Color.White;
            lblMessage.Location = new Point(20, 14);
            lblMessage.Text = message;
            Controls.Add(lblMessage);

            FormBorderStyle = FormBorderStyle.None;
            BackColor = Color.DimGray;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            // The label sits at (20, 14), so this leaves 20 pixels on each side and 14 above and
            // below. Text measuring 200x16 gives a 240x44 client area.
            ClientSize = new Size(lblMessage.PreferredWidth + 40, lblMessage.PreferredHeight + 28);

            timer = new Timer();
            timer.Interval = 1500;
            timer.Tick += (s, e) => Close();
        }

        public static void ShowTip(string message, Form owner)
        {
            MessageTip tip = new MessageTip(message);
            if (owner != null)
            {
                tip.Owner = owner;
                Rectangle r = owner.RectangleToScreen(owner.ClientRectangle);
                // Uses screen coordinates of the owner's client area, so the tip centres on the
                // owner wherever it is. Without an owner the location stays at its default.
                tip.Location = new Point(r.Left + (r.Width - tip.Width) / 2, r.Top + (r.Height - tip.Height) / 2);
            }
            tip.FormClosed += (s, e) => { tip.timer.Dispose(); tip.Dispose(); };
            tip.Show();
            // The timer starts after Show, so the 1.5 seconds count from when the tip is visible.
            // Its Tick closes the form, which triggers the disposal above.
            tip.timer.Start();
        }
    }
}
