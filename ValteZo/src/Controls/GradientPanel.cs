/*
 * Paints a panel background as either one solid colour or a linear gradient between two colours,
 * with an optional one-pixel border. Each appearance property setter stores the new value and
 * repaints only when the value actually changes and affects the drawing. OnPaint reads the current
 * brush type, colours, gradient mode and border settings each time it runs. Custom Paint handlers
 * draw on top of the fill because the base painting runs last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drawing2D = System.Drawing.Drawing2D;

namespace ValteZo.Controls
{
    /// <summary>
    /// GradientPanel.
    /// </summary>
    public class GradientPanel : System.Windows.Forms.Panel
    {
        protected System.Drawing.Brush brush;
        protected Color colorOne = System.Drawing.Color.White;
        protected Color colorTwo = System.Drawing.Color.FromArgb(155,System.Drawing.Color.Orange);
        protected BrushType brushType = BrushType.Gradient;
        private System.Drawing.Drawing2D.LinearGradientMode _GradientMode ;
        protected System.Drawing.Color borderColor = System.Drawing.Color.Gray;
        private bool _ShowBorder;


        public GradientPanel()
        {  
            // A transparent back colour, together with the OnPaintBackground call in OnPaint, lets
            // the parent show through wherever the brush colours are translucent, as with the
            // default semi-transparent second colour. ResizeRedraw repaints the whole panel on
            // resize, because the gradient stretches across the full size.
            this.BackColor = System.Drawing.Color.Transparent;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.ContainerControl, true);           
        }
                
        [Browsable(true),
        Description("Set/Get the type of the brush used for painting the background"),
        Category("Behavior")]
        public BrushType BrushType
        {
            get
            {
                return this.brushType;
            }
            set
            {
                if (value != this.brushType)
                {
                    this.brushType = value;
                    // Refresh repaints at once, so a brush type change shows immediately.
                    Refresh();
                }
            }
        }


        [Browsable(true),
        Description("Set/Get the starting color if the brush is set to gradient, or the only color used if the brush is set to solid"),
        Category("Behavior")]
        public Color ColorOne
        {
            get
            {
                return colorOne;
            }
            set
            {
                if (value != this.colorOne)
                {
                    this.colorOne = value;
                    Refresh();
                }
            }
        }

        [Browsable(true),
        Description("Set/Get the ending color if the brush is set to gradient"),
        Category("Behavior")]
        public Color ColorTwo
        {
            get
            {
                return this.colorTwo;
            }
            set
            {
                if (value != colorTwo)
                {
                    this.colorTwo = value;
                    // The second colour is only used by the gradient brush, so a solid panel is
                    // not repainted when it changes.
                    if (brushType == BrushType.Gradient)
                    {
                        Refresh();
                    }
                }
            }
        }

        public System.Drawing.Drawing2D.LinearGradientMode GradientMode
        {
            get
            {
                return _GradientMode;
            }
            set
            {
                // The default mode is the enum's zero value, Horizontal, until this is set.
                if (_GradientMode.Equals(value) == false)
                {
                    _GradientMode = value;
                    this.Refresh();
                }
            }
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // The parent background is painted first so transparent parts of the fill blend with
            // it.
            base.OnPaintBackground(e);

            try
            {
                Graphics g = e.Graphics;
                Rectangle bkGroundRect = new Rectangle(0, 0, this.Width, this.Height);

                if (this.brushType == BrushType.Solid)
                {
                    using (Brush brush = new SolidBrush(colorOne))
                    {
                        g.FillRectangle(brush, bkGroundRect);
                    }
                }
                else
                {
                    // A zero width or height makes the LinearGradientBrush constructor throw; the
                    // catch below then skips the fill and border for that paint.
                    using (Drawing2D.LinearGradientBrush gr = 
                               new Drawing2D.LinearGradientBrush(bkGroundRect, colorOne, colorTwo, this._GradientMode))
                    {
                        g.FillRectangle(gr, bkGroundRect);
                    }
                }
                if (this._ShowBorder)
                {
                    using (Pen p = new Pen(borderColor))
                    {
                        // The border rectangle is one pixel smaller than the panel so its right
                        // and bottom edges fall inside the client area.
                        g.DrawRectangle(p, new Rectangle(0, 0, this.Width - 1, this.Height - 1));
                    }
                }
            }
            catch(Exception )
            {

            }
            // Raising Paint last lets handlers draw over the background.
            base.OnPaint(e);
        }

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                // The border colour is stored without repainting, so a change shows at the next
                // repaint.
                borderColor = value;
            }
        }
        /// <summary>
        /// 是否显示边框
        /// </summary>
        public bool ShowBorder
        {
            get { return _ShowBorder; }
            // The flag is stored without repainting, so turning the border on or off takes effect
            // only at the next repaint.
            set { _ShowBorder = value; }
        }
    }
}
