/*
 * A panel that paints itself with double buffering, then draws a 3D border of the chosen style
 * around its client area. Changing the style repaints the panel.
 */
using System.Windows.Forms;
using System.Drawing;
using ValteZo.Layout;

namespace ValteZo.Controls
{
    public class BorderPanel : System.Windows.Forms.Panel
    {
        private System.Windows.Forms.Border3DStyle _BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
        public BorderPanel() : base()
        {
            // UserPaint together with AllPaintingInWmPaint skips the separate background-erase
            // step, and with double buffering this cuts flicker during repaints.
            this.SetStyle((System.Windows.Forms.ControlStyles.UserPaint | (System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | (System.Windows.Forms.ControlStyles.DoubleBuffer | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer))), true);
            this.UpdateStyles();
        }
        public System.Windows.Forms.Border3DStyle Border3DStyle
        {
            get
            {
                return _BorderStyle;
            }
            set
            {
                _BorderStyle = value;
                // Invalidate makes the new border style appear at once.
                this.Invalidate();
            }
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn after base painting, so it sits on top of the background.
            System.Windows.Forms.ControlPaint.DrawBorder3D(e.Graphics, this.ClientRectangle, _BorderStyle);
        }
    }
}
