/*
 * Draws a dashed rubber-band rectangle for group selection and carries the shapes listed in
 * SelectedShapes along with it. When the whole rectangle is dragged, the base cell moves itself
 * first. Each listed shape then receives the same delta through its own resize handler.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ValteZo.Print.TempletePrint
{
    /// <summary>
    /// 选择状态对象
    /// </summary>
    public class SelShape : cell
    {
        public SelShape():base()
        {
        }

        public SelShape(int x, int y)
            : base(x,y)
        {
        }
        public override void SetStartPoint(int x, int y)
        {
            _x = x;
            _y = y;
            // Unlike cell, this uses the default cursor, so starting a selection does not show a
            // resize cursor.
            resizeFocus = new ResizeFocus(focusType.BottomRight, Cursors.Default);
            resizeFocus.FocusResize += new FocusResizeHandler(resizeFocus_FocusResize);

        }
        public override void Draw(Graphics g)
        {
            Rectangle rect = getRect();
            using (Pen p = new Pen(Color.Black))
            {
                p.DashStyle = DashStyle.Dash;
                g.DrawRectangle(p, rect);
            }
        }

        public override void resizeFocus_FocusResize(ResizeFocus sender, int x, int y)
        {
            base.resizeFocus_FocusResize(sender, x, y);
            // Only a whole-rectangle drag is forwarded; a handle drag resizes the selection
            // rectangle alone and leaves the listed shapes where they are.
            if (sender.FocusType == focusType.All)
            {
                foreach (ShapeBase sb in SelectedShapes)
                {
                    sb.resizeFocus_FocusResize(sender, x, y);
                }
            }
        }

        public override bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                _Selected = value;
            }

        }

        public List<ShapeBase> SelectedShapes = new List<ShapeBase>();
    }
}
