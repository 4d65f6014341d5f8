/*
 * Base printable box on a template page: it holds position, size, border, fill and text settings,
 * draws itself, and reacts to mouse dragging in the designer. Draw gets the box from getRect,
 * which shifts it by the print margin when print settings are present, then draws the border, the
 * selection handles and the text. Subclasses change what prints by overriding getPrintText. Mouse
 * moves go through MoveTo, which hit-tests the handles and installs a ResizeFocus whose event
 * passes the drag delta to resizeFocus_FocusResize. That handler updates _x, _y, _width or _height
 * and raises MoveChanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.TempletePrint
{
    public class cell : ShapeBase
    {
        protected int _height;
        [Category("位置"), NodeAttrib("Height", 0)]
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }
        protected int _width;
        [Category("位置"), NodeAttrib("Width", 0)]
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        #region 单元格附加属性
        protected bool _ShowBorder;
        protected StringFormat _StringFormat;

        /// <summary>
        /// Colours are kept as packed ARGB ints; the BorderColor and FillColor properties convert
        /// them on every access.
        /// </summary>
        public int _borderColor = Color.Black.ToArgb();
        public int _FillColor = Color.White.ToArgb();
        protected string _Text = "";
        public Color _ForeColor = Color.Red;
        private ContentAlignment _Align = ContentAlignment.MiddleLeft;
        private string _FontName = "宋体";
        private float _FontSize = 9F;
        private FontStyle _FontStyle;
        protected string _Suffix = "";
        /// <summary>
        /// Composite format applied to printed values by subclasses; it must contain {0} for the
        /// value to show.
        /// </summary>
        protected string _TextFormat = "{0}";
        #endregion
        public cell()
        {
            _ItemType = ShapeItemType.Cell;
            _StringFormat = new StringFormat();
            _StringFormat.Alignment = StringAlignment.Near;
            _StringFormat.LineAlignment = StringAlignment.Center;
            // This goes through the Font setter, so FontSize ends up 9.5 rather than the 9 the
            // field starts with.
            Font = new Font("宋体", 9.5F, FontStyle.Regular);
        }

        public cell(int x, int y)
            : this()
        {
            _x = x;
            _y = y;
            // The new focus starts on BottomRight, so a shape created at a point grows by dragging
            // its lower right corner.
            resizeFocus = new ResizeFocus(focusType.BottomRight, Cursors.SizeNWSE);
            resizeFocus.FocusResize += new FocusResizeHandler(resizeFocus_FocusResize);
        }
        public override void SetStartPoint(int x, int y)
        {
            _x = x;
            _y = y;
            resizeFocus = new ResizeFocus(focusType.BottomRight, Cursors.SizeNWSE);
            resizeFocus.FocusResize += new FocusResizeHandler(resizeFocus_FocusResize);

        }

        #region 属性
        /// <summary>
        /// 边框颜色
        /// </summary>
        [DefaultValue(typeof(Color), "Black"), Category("边框样式"), NodeAttrib("BorderColor", "Black")]
        public Color BorderColor
        {
            // FromArgb builds an unnamed colour, so the result does not compare equal to
            // Color.Black even when the ARGB values match.
            get { return Color.FromArgb(_borderColor); }
            set { _borderColor = value.ToArgb(); }
        }

        /// <summary>
        /// 填充颜色
        /// </summary>
        [Category("填充"), NodeAttrib("FillColor", "White")]
        public Color FillColor
        {
            get { return Color.FromArgb(_FillColor); }
            set { _FillColor = value.ToArgb(); }
        }

        /// <summary>
        /// 是否显示边框
        /// </summary>
        [Category("边框样式"), NodeAttrib("ShowBorder", false)]
        public bool ShowBorder
        {
            get { return _ShowBorder; }
            set { _ShowBorder = value; }
        }

        /// <summary>
        /// 文本颜色
        /// </summary>
        [Category("文本"), NodeAttrib("ForeColor", "Black")]
        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        /// <summary>
        /// <remarks>记录基本内容</remarks>
        /// </summary>
        [Category("文本"), NodeAttrib("Text", "")]
        public virtual string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        /// <summary>
        /// <remarks>记录单元格信息的对齐方式</remarks>
        /// </summary>
        [NodeAttrib("Align", ContentAlignment.MiddleLeft)]
        public ContentAlignment Align
        {
            get { return _Align; }
            set { _Align = value; }
        }

        [Category("文本")]
        public Font Font
        {
            // Each read creates a new Font from the three stored parts. The caller owns that Font,
            // and DrawText disposes it with using.
            get { return new Font(FontName, FontSize, FontStyle); }
            set
            {
                // Only name, style and size are kept; other Font settings, such as the unit, are
                // dropped, and the getter rebuilds the font with the default unit.
                FontName = value.Name;
                FontStyle = value.Style;
                FontSize = value.Size;
            }
        }

        [NodeAttrib("FontName", "宋体"), Browsable(false)]
        public string FontName
        {
            get { return _FontName; }
            set { _FontName = value; }
        }

        [NodeAttrib("FontStyle", FontStyle.Regular),Browsable(false)]
        public FontStyle FontStyle
        {
            get { return _FontStyle; }
            set { _FontStyle = value; }
        }

        [NodeAttrib("FontSize", 9F), Browsable(false)]
        public float FontSize
        {
            get { return _FontSize; }
            set { _FontSize = value; }
        }

        [NodeAttrib("Suffix", "")]
        public string Suffix
        {
            get { return _Suffix; }
            set { _Suffix = value; }
        }

        #endregion

        #region 绘制
        public override void Draw(Graphics g)
        {
            Rectangle rcFocus;
            Rectangle rc = getRect();
            // The border is drawn in BorderColor when ShowBorder is set, and again while selected,
            // so a borderless cell still shows its outline when selected.
            if (_ShowBorder)
            {
                using (Pen borderPen = new Pen(BorderColor))
                {
                    g.DrawRectangle(borderPen, rc);
                }
            }

            if (_Selected)
            {

                // Four handle boxes are drawn at the edge midpoints. The BottomRight point has a
                // hit test in MoveTo but no box drawn.
                rcFocus = getFocusRect(FocusTop);
                g.DrawRectangle(System.Drawing.Pens.Black, rcFocus);

                rcFocus = getFocusRect(FocusLeft);
                g.DrawRectangle(System.Drawing.Pens.Black, rcFocus);

                rcFocus = getFocusRect(FocusBottom);
                g.DrawRectangle(System.Drawing.Pens.Black, rcFocus);

                rcFocus = getFocusRect(FocusRight);
                g.DrawRectangle(System.Drawing.Pens.Black, rcFocus);

                //增加边框绘制
                using (Pen borderPen = new Pen(BorderColor))
                {
                    g.DrawRectangle(borderPen, rc);
                }
            }
            //绘制文本
            DrawText(g, rc);
        }

        internal static StringFormat StringFormatForAlignment(ContentAlignment align)
        {
            // Builds a new StringFormat on each call; DrawText disposes it.
            return new StringFormat { Alignment = TranslateAlignment(align), LineAlignment = TranslateLineAlignment(align) };
        }

        internal static StringAlignment TranslateAlignment(ContentAlignment align)
        {
            // Left values map to Near and centre values to Center; every other value, the
            // right-hand ones included, maps to Far.
            if (align == ContentAlignment.BottomLeft || align == ContentAlignment.MiddleLeft || align == ContentAlignment.TopLeft)
            {
                return StringAlignment.Near;
            }
            if (align == ContentAlignment.BottomCenter || align == ContentAlignment.MiddleCenter || align == ContentAlignment.TopCenter)
            {
                return StringAlignment.Center;
            }
            return StringAlignment.Far;
        }

        internal static StringAlignment TranslateLineAlignment(ContentAlignment align)
        {
            // Top values map to Near and middle values to Center; every other value, the bottom
            // ones included, maps to Far.
            if (align == ContentAlignment.TopCenter || align == ContentAlignment.TopLeft || align == ContentAlignment.TopRight)
            {
                return StringAlignment.Near;
            }
            if (align == ContentAlignment.MiddleCenter || align == ContentAlignment.MiddleLeft || align == ContentAlignment.MiddleRight)
            {
                return StringAlignment.Center;
            }
            return StringAlignment.Far;
        }
        protected virtual void DrawText(Graphics g, Rectangle rc)
        {
            // When _Text is empty nothing is drawn at all, even in preview or print where
            // getPrintText would supply the text. Printable subclasses therefore need a non-empty
            // Text.
            if (!String.IsNullOrEmpty(_Text))
            {
                using (StringFormat fmt = StringFormatForAlignment(_Align))
                {
                    using (Brush brush = new SolidBrush(_ForeColor))
                    {
                        using (Font font = this.Font)
                        {
                            Rectangle rectangle = rc;
                            // In the designer, or with no print settings, the suffix is
                            // appended; in preview and print the whole text comes from
                            // getPrintText and the suffix is not added here.
                            string text = Text + _Suffix;
                            if (pntSeting != null && pntSeting.DrawMode != ItemDrawMode.Design)
                            {
                                text = getPrintText();
                            }
                            g.DrawString(text, font, brush, rectangle, fmt);
                        }
                    }
                }
            }
        }

        protected virtual string getPrintText()
        {
            // A plain cell prints its stored text without the suffix; subclasses override this to
            // compute the value.
            return _Text;
        }
        #endregion

        #region 元素范围,位置
        /// <summary>
        /// 元素范围
        /// </summary>
        /// <returns></returns>
        public virtual Rectangle getRect()
        {
            // With print settings, the box is shifted up and left by the print margin, so _x 50
            // with margin X 20 gives Left 30.
            if (pntSeting == null)
            {
                return new Rectangle(_x, _y, _width, _height);
            }
            else
            {
                return new Rectangle(_x - pntSeting.printMargin.X, _y - pntSeting.printMargin.Y, _width, _height);
            }
        }


        /// <summary>
        /// <remarks>上边中点</remarks>
        /// </summary>
        internal Point FocusTop
        {
            get
            {
                // Each focus point calls getRect again, so it follows the margin shift. Integer
                // division places the midpoint of an odd width to the left: Left 10 and Width 25
                // give X 22.
                return new Point(getRect().Left + getRect().Width / 2, getRect().Top);
            }
        }
        /// <summary>
        /// <remarks>左边中点</remarks>
        /// </summary>
        internal Point FocusLeft
        {
            get
            {
                return new Point(getRect().Left, getRect().Top + getRect().Height / 2);
            }
        }
        /// <summary>
        /// <remarks>右边中点</remarks>
        /// </summary>
        internal Point FocusRight
        {
            get
            {
                return new Point(getRect().Left + getRect().Width, getRect().Top + getRect().Height / 2);
            }
        }
        /// <summary>
        /// <remarks>下边中点</remarks>
        /// </summary>
        internal Point FocusBottom
        {
            get
            {
                return new Point(getRect().Left + getRect().Width / 2, getRect().Top + getRect().Height);
            }
        }
        /// <summary>
        /// <remarks>右下角</remarks>
        /// </summary>
        internal Point FocusBottomRight
        {
            get
            {
                return new Point(getRect().Left + getRect().Width, getRect().Top + getRect().Height);
            }
        }
        public Point getFocusPoint(focusType type)
        {
            Point pnt;
            // Each edge point is pushed 2 pixels outward from the box. Any other focusType,
            // BottomRight included, returns Point.Empty.
            switch (type)
            {
                case focusType.Top:
                    pnt = FocusTop;
                    pnt = new Point(pnt.X, pnt.Y - 2);
                    break;
                case focusType.Left:
                    pnt = FocusLeft;
                    pnt = new Point(pnt.X - 2, pnt.Y);
                    break;
                case focusType.Right:
                    pnt = FocusRight;
                    pnt = new Point(pnt.X + 2, pnt.Y);
                    break;
                case focusType.Bottom:
                    pnt = FocusBottom;
                    pnt = new Point(pnt.X, pnt.Y + 2);
                    break;
                default:
                    pnt = Point.Empty;
                    break;
            }
            return pnt;
        }

        public override Rectangle AllFocus()
        {
            Rectangle rc = getRect();
            // Inflate grows each side by 2, so 10,10,100,20 becomes 8,8,104,24. This is the area
            // that counts as grabbing the whole cell.
            rc.Inflate(2, 2);
            return rc;
        }

        #endregion
        #region 事件
        /// <summary>
        /// MouseMove事件
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void MoveTo(int x, int y)
        {
            base.MoveTo(x, y);
            // The handles are tested before the whole area because AllFocus also contains them.
            // The order decides which handle wins where they overlap: Top first, BottomRight last.
            if (getFocusRect(FocusTop).Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.Top, Cursors.SizeNS);
            }
            else if (getFocusRect(FocusBottom).Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.Bottom, Cursors.SizeNS);
            }
            else if (getFocusRect(FocusLeft).Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.Left, Cursors.SizeWE);
            }
            else if (getFocusRect(FocusRight).Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.Right, Cursors.SizeWE);
            }
            else if (getFocusRect(FocusBottomRight).Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.BottomRight, Cursors.SizeNWSE);
            }
            else if (AllFocus().Contains(x, y))
            {
                resizeFocus = new ResizeFocus(focusType.All, Cursors.SizeAll);
            }
            else
            {
                resizeFocus = new ResizeFocus(focusType.None, Cursors.Default);
            }
            // A fresh ResizeFocus is created on every mouse move and wired to this cell's handler,
            // so the next drag applies to the handle last hovered.
            resizeFocus.FocusResize += new FocusResizeHandler(resizeFocus_FocusResize);
        }
        public event EventHandler MoveChanged;

        /// <summary>
        /// 作用于OnMouseMove实现
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public override void resizeFocus_FocusResize(ResizeFocus sender, int x, int y)
        {
            // x and y are deltas since the last call. An edge drag applies only while the new size
            // stays above _MinWidth, which is used for both width and height. For example, height
            // 30 dragged down by 10 at the top gives _y plus 10 and height 20, provided 20 exceeds
            // _MinWidth.
            if (sender.FocusType.Equals(focusType.Top))
            {
                if (_height - y > _MinWidth)
                {
                    _y = _y + y;
                    _height = _height - y;
                }
            }
            else if (sender.FocusType.Equals(focusType.Bottom))
            {
                if (_height + y > _MinWidth)
                {
                    _height = _height + y;
                }
            }
            else if (sender.FocusType.Equals(focusType.Left))
            {
                if (_width - x > _MinWidth)
                {
                    _x = _x + x;
                    _width = _width - x;
                }
            }
            else if (sender.FocusType.Equals(focusType.Right))
            {
                if (_width + x > _MinWidth)
                {
                    _width = _width + x;
                }
            }
            else if (sender.FocusType.Equals(focusType.BottomRight))
            {
                // Unlike the edge cases, the corner drag checks no minimum.
                _width = _width + x;
                _height = _height + y;
            }
            else if (sender.FocusType.Equals(focusType.All))
            {
                _x = _x + x;
                _y = _y + y;
            }
            // Raised after every call, None and unchanged sizes included, with null event args.
            if (MoveChanged != null)
            {
                MoveChanged(this, null);
            }
        }
        #endregion

        public override string ToString()
        {
            // A cell named T1 with text abc gives T1[abc].
            return Name + "[" + Text + "]";
        }
        /// <summary>
        /// 文本格式化显示
        /// </summary>
        [NodeAttrib("TextFormat", "{0}")]
        public string TextFormat
        {
            get
            {
                return _TextFormat;
            }
            set
            {
                _TextFormat = value;
            }
        }


        public override void OnDoubleClick()
        {
            base.OnDoubleClick();

        }

    }
}
