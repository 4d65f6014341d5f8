/*
 * Cell that shows a fixed Image set in its properties, both in the designer through Pain and on
 * the printed page through Print. Each pass fills the background, draws the border and places the
 * image at its own size inside the bounds according to Align, using CalcImageRenderBounds. Merged
 * cells draw nothing, and both no-wrap text passes are empty.
 */
using ValteZo.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Print.VelraRen
{
    public class ImageCell : Cell
    {
        public ImageCell(Row row)
            : base(row)
        {
            _CellType = ValteZo.Print.VelraRen.CellType.Image;
        }

        Image _Image;
        [NodeAttrib("Image", "")]
        public Image Image
        {
            get { return _Image; }
            set { _Image = value; }
        }

        public override void Pain(Graphics g)
        {
            if (!this.IsMerge)
            {
                Rectangle r = this.Bounds;

                //偏移原点保证真实坐标原点
                r.X += this.ownGrid.HeadWidth;
                r.Y += this.ownGrid.HeadHeight;

                RectangleF rf = new RectangleF(r.X, r.Y, r.Width, r.Height);
                rf.Inflate(-0.5f, -0.5f);


                // A selected cell gets a highlight fill: a fixed tint when the fill is white,
                // otherwise a lighter shade of its own fill color. The bottom line is drawn only
                // when the cell is not selected.
                if (this.Selected)
                {
                    if (this.FillColor.Equals(Color.White))
                    {
                        using (SolidBrush Brush = new SolidBrush(Color.FromArgb(241, 244, 252)))
                        {
                            g.FillRectangle(Brush, rf);
                        }
                    }
                    else
                    {
                        using (SolidBrush Brush = new SolidBrush(ControlPaint.LightLight(this.FillColor)))
                        {
                            g.FillRectangle(Brush, rf);
                        }
                    }
                }
                else
                {
                    using (Brush brush = new SolidBrush(this.FillColor))
                    {
                        g.FillRectangle(brush, rf);
                    }
                    if (this.Line_Bottom)
                    {
                        g.DrawLine(Pens.Black, rf.X, rf.Y + rf.Height, rf.X + rf.Width, rf.Y + rf.Height);
                    }
                }
                // The border is drawn on the full rectangle, after the fill and before the image.
                if (this.BorderColor != Color.Empty)
                {
                    using (Pen pen = new Pen(this.BorderColor))
                    {
                        pen.Width = (float)this.BorderWidth;
                        g.DrawRectangle(pen, r);
                    }
                }
                if (_Image != null)
                {
                    DrawImage(g, _Image, r, this.Align);
                }
            }
        }

        /// <summary>
        /// Empty override, so nothing is drawn in this pass.
        /// </summary>
        public override void PainNoWrapText(Graphics g)
        {

        }


        /// <summary>
        /// Same drawing as Pain, but in page coordinates offset by the grid margins and with no
        /// selection highlight.
        /// </summary>
        public override void Print(Graphics g, DrawCellEvent e)
        {
            if (!this.IsMerge)
            {
                Rectangle r = this.PrintBounds;
                r.X += this.ownGrid.LeftMargin;
                r.Y += this.ownGrid.TopMargin;

                RectangleF rf = new RectangleF(r.X, r.Y, r.Width, r.Height);
                rf.Inflate(-0.5f, -0.5f);

                using (Brush brush = new SolidBrush(this.FillColor))
                {
                    g.FillRectangle(brush, rf);
                }
                if (this.BorderColor != Color.Empty)
                {
                    using (Pen pen = new Pen(this.BorderColor))
                    {
                        pen.Width = (float)this.BorderWidth;
                        g.DrawRectangle(pen, r);
                    }
                }
                if (_Image != null)
                {
                    DrawImage(g, _Image, r, this.Align);
                }
                if (this.Line_Bottom)
                {
                    g.DrawLine(Pens.Black, rf.X, rf.Y + rf.Height, rf.X + rf.Width, rf.Y + rf.Height);
                }
            }
        }


        /// <summary>
        /// Empty override, so nothing is drawn in this pass.
        /// </summary>
        public override void PrintNoWrapText(Graphics g, DrawCellEvent e)
        {

        }


        protected void DrawImage(Graphics g, Image image, Rectangle r, ContentAlignment align)
        {
            Rectangle rRender = this.CalcImageRenderBounds(image, r, align);
            // Only the top-left of rRender is used; the image is drawn at its own pixel size, not
            // scaled to the cell.
            g.DrawImage(image, rRender.X, rRender.Y, image.Width, image.Height);
        }

        /// <summary>
        /// Insets are 2 on the left and top and 4 on the right and bottom. For r = (10, 20, 100,
        /// 50) and a 30×10 image: right gives x = 110 - 4 - 30 = 76, centre gives x = 10 + 35 = 45,
        /// left gives x = 12; bottom gives y = 70 - 4 - 10 = 56, top gives y = 22, middle gives y =
        /// 20 + 20 = 40.
        /// </summary>
        protected Rectangle CalcImageRenderBounds(Image image, Rectangle r, ContentAlignment align)
        {
            Size size = image.Size;
            int x = r.X + 2;
            int y = r.Y + 2;
            if ((align == ContentAlignment.BottomRight) || (align == ContentAlignment.MiddleRight) || (align == ContentAlignment.TopRight))
            {
                x = (r.X + r.Width) - 4 - size.Width;
            }
            else
            {
                switch (align)
                {
                    case ContentAlignment.MiddleCenter:
                    case ContentAlignment.BottomCenter:
                    case ContentAlignment.TopCenter:
                        {
                            x = r.X + ((r.Width - size.Width) / 2);
                            break;
                        }
                }
            }
            if ((align == ContentAlignment.BottomRight) || (align == ContentAlignment.BottomLeft) || (align == ContentAlignment.BottomCenter))
            {
                y = (r.Y + r.Height) - 4 - size.Height;
            }
            else if ((align == ContentAlignment.TopRight) || (align == ContentAlignment.TopLeft) || (align == ContentAlignment.TopCenter))
            {
                y = r.Y + 2;
            }
            else
            {
                // The Middle alignments centre the image vertically.
                y = r.Y + ((r.Height - size.Height) / 2);
            }
            return new Rectangle(x, y, size.Width, size.Height);
        }
    }
}
