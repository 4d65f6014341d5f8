/*
 * Draws a straight line between two points, with optional arrow heads, and lets the designer drag
 * either end or the whole line. SetStartPoint puts both ends at one point and hands the drag to
 * the Right handle, so the first drag pulls out the end point. Later, MoveTo picks Left, Right or
 * All by hit testing. The drag handler keeps _x no greater than _x2 by swapping the ends, which
 * AllFocus relies on for a non-negative width.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace ValteZo.Print.TempletePrint
{
    public class line : ShapeBase
    {
        private int _x2;
        private int _y2;
        private bool _StartCap = false;
        public System.Drawing.Color _Color = SystemColors.ControlDark;
        private bool _EndCap = true;
        private int _LineWidth = 0;


        #region 属性
        [Category("位置")]
        public int X2
        {
            get { return _x2; }
            set { _x2 = value; }
        }
        [Category("位置")]
        public int Y2
        {
            get { return _y2; }
            set { _y2 = value; }
        }
        #endregion

        public override void SetStartPoint(int x, int y)
        {
            _x = x;
            _y = y;
            _x2 = x;
            _y2 = y;
            resizeFocus = new ResizeFocus(focusType.Right, Cursors.SizeNWSE);
            resizeFocus.FocusResize += new FocusResizeHandler(resizeFocus_FocusResize);
        }
        /// <summary>
        /// The rectangle spans the two y values whichever end is higher; the endpoints stay as
        /// they are.
        /// </summary>
        public override Rectangle AllFocus()
        {
            // The width _x2 - _x stays non-negative only while the swap keeps _x <= _x2. Inflating
            // by 3 gives a horizontal line a grab area 6 pixels tall: a line at y 40 covers 37 to
            // 43.
            Rectangle rc = new Rectangle(_x, Math.Min(_y, _y2), _x2 - _x, Math.Abs(_y2 - _y));
            rc.Inflate(3, 3);
            return rc;
        }


        [Category("填充")]
        public bool StartCap
        {
            get { return _StartCap; }
            set { _StartCap = value; }
        }

        [Category("填充")]
        public bool EndCap
        {
            get { return _EndCap; }
            set { _EndCap = value; }
        }
        [Category("填充")]
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; }
        }
        public int LineWidth
        {
            get { return _LineWidth; }
            set { _LineWidth = value; }
        }


        #region 绘制
        public override void Draw(Graphics g)
        {
            // One 2 by 2 arrow cap object serves both ends and is disposed after the pen's block.
            AdjustableArrowCap lineCap = new AdjustableArrowCap(2, 2);


            using (Pen p = new Pen(_Color))
            {
                p.DashStyle = DashStyle.Solid;
                p.LineJoin = LineJoin.Bevel;
                p.Width = _LineWidth;

                if (_StartCap)
                    p.CustomStartCap = lineCap;

                if (_EndCap)
                    p.CustomEndCap = lineCap;

                p.DashCap = DashCap.Flat;
                int x = 0, y = 0;
                // Only the drawing is shifted by the print margin; AllFocus and the handle boxes
                // use the unshifted points.
                if (pntSeting != null)
                {
                    x = pntSeting.printMargin.X;
                    y = pntSeting.printMargin.Y;
                }
                g.DrawLine(p, _x - x, _y - y, _x2-x, _y2-y);
            }
            lineCap.Dispose();

            if (_Selected)
            {
                Rectangle rcFocus;

                // The handle boxes sit on the two endpoints, matching the hit tests in MoveTo.
                rcFocus = getFocusRect(FocusLeft);
                g.DrawRectangle(System.Drawing.Pens.Black, rcFocus);

                
                rcFocus = getFocusRect(FocusRight);
                g.DrawRectangle(System.Drawing.Pens.Black, rcFocus);
            }
        }
        /// <summary>
        /// <remarks>起点</remarks>
        /// </summary>
        private Point FocusLeft
        {
            get
            {
                return new Point(_x, _y);
            }
        }

        /// <summary>
        /// <remarks>终点</remarks>
        /// </summary>
        private Point FocusRight
        {
            get
            {
                return new Point(_x2, _y2);
            }
        }
        #endregion

        #region 事件
        public override void MoveTo(int x, int y)
        {
            base.MoveTo(x, y);
            // Endpoints are tested before the whole line because AllFocus contains them. When the
            // ends coincide, as right after SetStartPoint, the Left handle wins.
            if (getFocusRect(FocusLeft).Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.Left, Cursors.SizeNWSE);
            }
            else if (getFocusRect(FocusRight).Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.Right, Cursors.SizeNWSE);
            }
            else if (AllFocus().Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.All, Cursors.SizeAll);
            }
            else
            {
                resizeFocus = new ResizeFocus(focusType.None, Cursors.Default);
            }
            resizeFocus.FocusResize += new FocusResizeHandler(resizeFocus_FocusResize);
        }

        public override void resizeFocus_FocusResize(ResizeFocus sender, int x, int y)
        {
            base.resizeFocus_FocusResize(sender, x, y);
            // After moving an end, the endpoints are swapped if they cross, so _x <= _x2 holds,
            // and the drag mode switches to the other handle so the same point keeps following the
            // mouse. Only x is compared; the y values are swapped with the x values.
            if (sender.FocusType.Equals(focusType.Right))
            {
                // Example: with _x 10 and _x2 50, a drag of -50 on Right gives _x2 0. Since 10 >
                // 0, the ends swap to _x 0 and _x2 10, and the focus becomes Left, so the point
                // under the mouse is still the one that moves.
                _x2 = _x2 + x;
                _y2 = _y2 + y;
                if (_x > _x2)
                {
                    int x1 = _x2;
                    _x2 = _x;
                    _x = x1;
                    int y1 = _y2;
                    _y2 = _y;
                    _y = y1;
                    resizeFocus.FocusType = focusType.Left;
                }
            }
            else if (sender.FocusType.Equals(focusType.Left))
            {
                _x = _x + x;
                _y = _y + y;
                if (_x > _x2)
                {
                    int x1 = _x2;
                    _x2 = _x;
                    _x = x1;
                    int y1 = _y2;
                    _y2 = _y;
                    _y = y1;
                    resizeFocus.FocusType = focusType.Right;
                }
            }
            else if (sender.FocusType.Equals(focusType.All))
            {
                // Moving the whole line shifts both ends by the same delta, so their order never
                // changes and no swap is needed.
                _x = _x + x;
                _x2 = _x2 + x;
                _y = _y + y;
                _y2 = _y2 + y;
            }
        }
        #endregion
    }
}
