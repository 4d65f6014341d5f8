/*
 * A table cell for a report grid that is edited on screen and then printed. It holds its layout
 * (grid-relative Bounds, row and column spans), its style and text settings, and optional CODE39
 * barcode output. A merged area is kept by one origin cell, which has the spans and the enlarged
 * Bounds, and by covered cells, which have IsMerge set and ParentCell pointing at the origin.
 * Covered cells draw no fill, border or wrapped text. Drawing is split in two: Pain and Print draw
 * the fill, border, barcode and wrapped text, while PainNoWrapText and PrintNoWrapText draw only
 * text that does not wrap. The structural methods (span, insert, remove, resize) edit the owning
 * grid's rows, columns and merge links directly. Properties marked NodeAttrib are read from and
 * written to XML.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using BarcodeLib;
using System.Collections.Generic;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// 定义表格的一个单元格，他也可以是一个合并单元格。
    /// </summary>
    public class Cell : IXmlAction
    {
        /// <summary>
        /// 初始化类的一个新实例
        /// </summary>
        /// <param name="row">所填充的行</param>
        public Cell(ValteZo.Print.VelraRen.Row row)
        {
            // The row is required: ownGrid, RowIndex and ColumnIndex are all reached through it.
            this._ownRow = row;
        }

        [Browsable(false)]
        public Grid ownGrid
        {
            get
            {
                // The cell keeps no grid reference of its own, so a cell is only usable while its
                // row is attached to a grid.
                return ownRow.ownGrid;
            }
        }


        #region 属性
        protected ValteZo.Print.VelraRen.Row _ownRow;

        /// <summary>
        /// Screen drawing uses Bounds, which is offset by the grid headers, while Print and
        /// PrintNoWrapText use this rectangle, which is offset by the page margins.
        /// </summary>
        public Rectangle PrintBounds;

        public DataRow dataRow;

        /// <summary>
        /// 单元格所属的行
        /// </summary>
        [Browsable(false)]
        public Row ownRow
        {
            get
            {
                return _ownRow;
            }
        }

        [Browsable(false)]
        public int RowIndex
        {
            // Taken from the row, so it changes whenever rows are inserted or removed above.
            get { return ownRow.RowIndex; }
        }
        [Browsable(false)]
        public int ColumnIndex
        {
            get
            {
                // Looked up by position in the row's Cells on every call, so inserting or removing
                // a cell to the left shifts it, and a cell no longer in its row gets the lookup's
                // not-found value.
                return ownRow.Cells.IndexOf(this);
            }
        }

        private string _ID = "";
        //单元格ID，唯一标识
        [NodeAttrib("ID", "")]
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }
        /// <summary>
        /// The field starts at 0; getObjectCell counts a cell as spanning only when RowSpan or
        /// ColSpan is greater than 1.
        /// </summary>
        private int _RowSpan;
        /// <summary>
        /// 获取或设置一个值，该值指示跨单元格应跨度的行数。
        /// </summary>
        [Browsable(false)]
        [NodeAttrib("RowSpan", 0)]
        public int RowSpan
        {
            get { return _RowSpan; }

            set
            {
                _RowSpan = value;
            }
        }

        private int _ColSpan;
        /// <summary>
        ///获取或设置一个值，该值指示跨单元格应跨度的列数。
        /// </summary>
        [NodeAttrib("ColSpan", 0)]
        public int ColSpan
        {
            get
            {
                return _ColSpan;
            }
            set
            {
                _ColSpan = value;
            }
        }

        /// <summary>
        /// Grid-relative rectangle without the header offset; after setSpan, an origin cell's
        /// rectangle covers its whole merged area.
        /// </summary>
        private Rectangle _Bounds;

        /// <summary>
        /// 获取或设置单元格相对于外围容器的边框
        /// </summary>
        [Browsable(false)]
        [NodeAttrib("Bounds", null)]
        public Rectangle Bounds
        {
            get
            {
                return _Bounds;
            }
            set
            {
                _Bounds = value;
            }
        }
        private bool _IsMerge;
        /// <summary>
        /// 判断本单元格是否是合并单元格
        /// </summary>
        [NodeAttrib("IsMerge", false)]
        [Browsable(false)]
        public bool IsMerge
        {
            get
            {
                return _IsMerge;
            }
            set
            {
                _IsMerge = value;
            }
        }

        protected CellType _CellType;
        /// <summary>
        /// 获取或设置单元格的类型
        /// </summary>
        [NodeAttrib("CellType", CellType.Text)]
        public CellType CellType
        {
            get
            {
                return _CellType;
            }
            set
            {
                // Changing the type does not convert this object: a new instance of the matching
                // class replaces this one in the row, and the grid selection moves to it.
                // References to the old object held elsewhere go stale.
                if (!value.Equals(_CellType))
                {
                    Cell cell = getObjectCell(value);
                    // ColumnIndex is read before the swap, while this object is still in the row.
                    ownRow.Cells[this.ColumnIndex] = cell;
                    _CellType = value;

                    ownGrid.ClearSelection();
                    ownGrid.currentCell = cell;
                    ownGrid.setCurrentCell(cell);
                    // Re-applied through the property so that a covered cell also selects its
                    // merge parent again.
                    cell.Selected = _Selected;
                    ownGrid.Refresh();
                }
            }
        }

        /// <summary>
        /// Builds a same-position cell of the class for the given type and copies this cell's
        /// layout and main style onto it.
        /// </summary>
        public Cell getObjectCell(CellType type)
        {
            Cell cell = null;
            if (type.Equals(CellType.Text))
            {
                cell = new Cell(ownRow);
            }
            else if (type.Equals(CellType.Field))
            {
                cell = new FieldCell(ownRow);
            }
            else if (type.Equals(CellType.Variable))
            {
                cell = new VariableCell(ownRow);
            }
            else if (type.Equals(CellType.CommonVar))
            {
                cell = new CommonVarCell(ownRow);
            }
            else if (type.Equals(CellType.ReportVar))
            {
                cell = new ReportVarCell(ownRow);
            }
            else if (type.Equals(CellType.Image))
            {
                cell = new ImageCell(ownRow);
            }
            // Fill colour, border object, wrap flag, format strings, margins, ID, data type and
            // barcode settings are not copied, so the new cell keeps its own initial values for
            // them.
            cell._Align = this._Align;
            cell._BorderColor = this._BorderColor;
            cell._BorderWidth = this._BorderWidth;
            cell._Text = this._Text;
            cell._RowSpan = this._RowSpan;
            cell._ColSpan = this._ColSpan;
            cell._Bounds = this._Bounds;
            // Goes through the property, which splits the font into name, style and size and
            // refreshes the grid.
            cell.Font = this.Font;
            cell._Selected = this._Selected;
            cell._ForeColor = this._ForeColor;
            cell._IsMerge = this._IsMerge;
            cell.ParentCell = ParentCell;
            // Cells covered by this merge still point at the object being replaced, so they are
            // re-pointed at the new one.
            if (_ColSpan > 1 || _RowSpan > 1)
            {
                for (int i = RowIndex; i < RowSpan + RowIndex; i++)
                {
                    for (int j = ColumnIndex; j < ColSpan + ColumnIndex - 1; j++)
                    {
                        // Skips this cell's own slot, which is replaced in the row by the caller.
                        if (this != ownGrid.Rows[i].Cells[j])
                        {
                            ownGrid.Rows[i].Cells[j].ParentCell = cell;
                        }
                    }
                }
            }
            return cell;
        }



        /// <summary>
        /// Public field: writing it directly, as getObjectCell does, skips the parent propagation
        /// in the property.
        /// </summary>
        public bool _Selected;
        [Browsable(false)]
        public bool Selected
        {
            get
            {
                return _Selected;
            }
            set
            {
                // Selecting a covered cell also selects its merge parent; clearing the selection
                // is not passed up.
                _Selected = value;
                if (this.ParentCell != null && value)
                {
                    this.ParentCell.Selected = value;
                }
            }
        }

        /// <summary>
        /// Live link from a covered cell to its merge origin. In XML it is carried only as
        /// ParentRowIndex and ParentColIndex.
        /// </summary>
        public Cell ParentCell;

        private int _ParentRowIndex = -1;
        [NodeAttrib("ParentRowIndex", -1)]
        [Browsable(false)]
        public int ParentRowIndex
        {
            get
            {
                // A live parent takes precedence. Without one, the stored index, for example as
                // read from XML, is returned only for a cell marked as merged; otherwise the
                // result is -1.
                if (ParentCell != null)
                {
                    return ParentCell.RowIndex;
                }
                if (IsMerge && _ParentRowIndex != -1)
                {
                    return _ParentRowIndex;
                }
                return -1;
            }
            set
            {
                _ParentRowIndex = value;
            }
        }

        private int _ParentColIndex = -1;
        [NodeAttrib("ParentColIndex", -1)]
        [Browsable(false)]
        public int ParentColIndex
        {
            get
            {
                // Same rule as ParentRowIndex: live parent first, then the stored value for merged
                // cells, else -1.
                if (ParentCell != null)
                {
                    return ParentCell.ColumnIndex;
                }
                if (IsMerge && _ParentColIndex != -1)
                {
                    return _ParentColIndex;
                }
                return -1;
            }
            set
            {
                _ParentColIndex = value;
            }
        }



        public void setSpan(int rowSpan, int colSpan)
        {
            // The arguments are added to the current spans, not assigned; for example, setSpan(1,
            // 0) on a cell with RowSpan 2 makes it span 3 rows.
            RowSpan += rowSpan;
            ColSpan += colSpan;

            int wd = 0;
            int hd = 0;
            // The columns visited run from ColumnIndex up to ColumnIndex + ColSpan - 2; with
            // ColSpan 3 at column 2, columns 2 and 3 are visited.
            for (int i = RowIndex; i < RowIndex + RowSpan; i++)
            {
                wd = 0;
                for (int k = ColumnIndex; k < ColumnIndex + ColSpan - 1; k++)
                {
                    Cell cell = ownGrid.Rows[i].Cells[k];
                    // Excludes this cell itself by comparing positions.
                    if (cell.RowIndex != RowIndex || cell.ColumnIndex != ColumnIndex)
                    {
                        if (cell.ColSpan > 1 || cell.RowSpan > 1)
                        {
                            // A cell that is itself a merge origin is unmerged rather than
                            // absorbed; in this pass it is not marked as covered.
                            cell.cancelSpan();
                        }
                        else
                        {
                            cell.IsMerge = true;
                            cell.ParentCell = this;
                        }
                    }
                    // The width is rebuilt for each row and overwritten, so the final width comes
                    // from the last row visited.
                    wd += cell.Bounds.Width;
                }
                this._Bounds.Width = wd;
                // The height is the sum of the spanned row heights; rows of 20 and 25 give 45.
                hd += ownGrid.Rows[i].Height;
            }
            this._Bounds.Height = hd;
        }

        public void cancelSpan()
        {
            // A cell that is already 1 by 1 needs no work.
            if (ColSpan == 1 && RowSpan == 1)
            {
                return;
            }
            for (int i = RowIndex; i < RowIndex + RowSpan; i++)
            {
                for (int j = ColumnIndex; j < ColumnIndex + ColSpan - 1; j++)
                {
                    Cell cell = ownGrid.Rows[i].Cells[j];
                    // Releases every visited cell, this one included, from the merge.
                    cell.IsMerge = false;
                    cell.ParentCell = null;
                }
            }
            // The new height is the smallest cell height in this row, starting from this cell's
            // own merged height. If neighbours are 20 and this cell is 45, it becomes 20.
            int height = ownGrid.Rows[RowIndex].Cells[ColumnIndex].Bounds.Height;
            foreach (ColumnStyle column in ownGrid.ColumnStyles)
            {
                // Assumes each row's Cells list lines up index for index with ColumnStyles.
                if (ownGrid.Rows[RowIndex].Cells[ownGrid.ColumnStyles.IndexOf(column)].Bounds.Height < height)
                {
                    height = ownGrid.Rows[RowIndex].Cells[ownGrid.ColumnStyles.IndexOf(column)].Bounds.Height;
                }
            }
            this._Bounds.Height = height;
            // The width falls back to this column's own style width.
            this._Bounds.Width = ownGrid.ColumnStyles[ColumnIndex].Width;
            RowSpan = 1;
            ColSpan = 1;
        }

        public Rectangle getBounds()
        {
            // Any cell inside a merge reports the whole merged rectangle of its origin.
            if (ParentCell != null)
            {
                return ParentCell.Bounds;
            }
            return _Bounds;
        }

        private int _BorderWidth = 1;
        /// <summary>
        /// 获取或设置单元格的外框线宽
        /// </summary>
        [NodeAttrib("BorderWidth", 1)]
        public int BorderWidth
        {
            get
            {
                return _BorderWidth;
            }
            set
            {
                _BorderWidth = value;
                // Style setters repaint the grid immediately; FontName, FontStyle and FontSize
                // alone do not, while the Font property does.
                ownGrid.Refresh();
            }
        }
        /// <summary>
        /// Empty means no border: Pain and Print draw _border only when this colour is set.
        /// </summary>
        private Color _BorderColor = Color.Empty;
        /// <summary>
        /// 获取或设置单元格的外框线的颜色
        /// </summary>
        [NodeAttrib("BorderColor", "")]
        public Color BorderColor
        {
            get
            {
                return _BorderColor;
            }
            set
            {
                _BorderColor = value;
                ownGrid.Refresh();
            }
        }




        /// <summary>
        /// Pain treats exactly White as having no custom fill and uses a fixed pale tint for
        /// selection instead of a lightened fill.
        /// </summary>
        private Color _FillColor = Color.White;

        /// <summary>
        /// 获取或设置单元格的填充颜色
        /// </summary>
        [NodeAttrib("FillColor", "White")]
        public Color FillColor
        {
            get
            {
                return _FillColor;
            }
            set
            {
                _FillColor = value;
                ownGrid.Refresh();
            }
        }






        /// <summary>
        /// Print output and non-wrapping text go through getPrintText, which applies StringFormat
        /// and HandledDrawText; wrapped text on screen uses Text as it is.
        /// </summary>
        protected string _Text;
        /// <summary>
        /// 获取或设置单元格显示的文本
        /// </summary>
        [NodeAttrib("Text", null)]
        public virtual string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                ownGrid.Refresh();
            }
        }

        private ContentAlignment _Align = ContentAlignment.MiddleLeft;
        /// <summary>
        /// 获取或设置单元格中文字的对齐方式
        /// </summary>
        [NodeAttrib("Align", ContentAlignment.MiddleLeft)]
        public ContentAlignment Align
        {
            get
            {
                return _Align;
            }
            set
            {
                _Align = value;
                ownGrid.Refresh();
            }
        }



        private Color _ForeColor = Color.Black;
        /// <summary>
        /// 获取或设置单元格中文字的颜色
        /// </summary>
        [NodeAttrib("ForeColor", "Black")]
        public Color ForeColor
        {
            get
            {
                return _ForeColor;
            }
            set
            {
                _ForeColor = value;
                ownGrid.Refresh();
            }
        }

        public Font Font
        {
            get
            {
                // A new Font is built on every read, so callers own it and must dispose it, as the
                // drawing methods do with using.
                return new Font(FontName, FontSize, FontStyle);
            }
            set
            {
                this.FontName = value.Name;
                this.FontStyle = value.Style;
                this.FontSize = value.Size;
                ownGrid.Refresh();
            }
        }

        private string _FontName = "宋体";
        /// <summary>
        /// 获取或设置单元格中文字的字体
        /// </summary>   
        [Browsable(false)]
        [NodeAttrib("FontName", "宋体")]
        public string FontName
        {
            get
            {
                return _FontName;
            }
            set
            {
                _FontName = value;
            }
        }

        private FontStyle _FontStyle;
        /// <summary>
        /// 获取或设置单元格中文字的样式
        /// </summary>   
        [NodeAttrib("FontStyle", FontStyle.Regular)]
        [Browsable(false)]
        public FontStyle FontStyle
        {
            get
            {
                return _FontStyle;
            }
            set
            {
                _FontStyle = value;
            }
        }
        private float _FontSize = 9f;
        /// <summary>
        /// 获取或设置单元格中文字的大小
        /// </summary>      
        [NodeAttrib("FontSize", 9f)]
        [Browsable(false)]
        public float FontSize
        {
            get
            {
                return _FontSize;
            }
            set
            {
                _FontSize = value;
            }
        }


        private string _Format;
        /// <summary>
        /// 获取或设置单元格的格式化字符串
        /// </summary>      
        [NodeAttrib("Format", null)]
        [Browsable(false)]
        public virtual string Format
        {
            get
            {
                return _Format;
            }
            set
            {
                _Format = value;
            }
        }

        /// <summary>
        /// Drawn only when BorderColor is not Empty, and stored in XML as a child node of the cell.
        /// </summary>
        protected CellBorder _border = new CellBorder();

        /// <summary>
        /// 获取或设置单元格的边框
        /// </summary>
        [CustomAttrib]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public CellBorder Border
        {
            get
            {
                return _border;
            }
            set
            {
                _border = value;
            }
        }
        #endregion
        #region 成员

        /// <summary>
        /// 描绘并显示单元格当前在绘图表面上的图像
        /// </summary>
        /// <param name="g">代表显示设备</param>
        public virtual void Pain(Graphics g)
        {
            // Covered cells draw nothing here; their origin fills the whole merged area using its
            // enlarged Bounds.
            if (!IsMerge)
            {
                Rectangle r = this.Bounds;
                // Bounds are grid-relative, so the header width and height are added to reach
                // control coordinates.
                r.X += ownGrid.HeadWidth;
                r.Y += ownGrid.HeadHeight;
                RectangleF rectangle = new RectangleF(r.X, r.Y, r.Width, r.Height);
                // Keeps the fill half a pixel inside the outline on each side: a 100x20 cell at
                // (10,10) fills (10.5,10.5,99,19).
                rectangle.Inflate(-0.5f, -0.5f);
                if (Selected)
                {
                    // A selected cell with the default white fill gets a fixed pale tint; any
                    // other fill is shown lightened.
                    if (_FillColor.Equals(Color.White))
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(241, 244, 252)))
                        {
                            g.FillRectangle(brush, rectangle);
                        }
                    }
                    else
                    {
                        using (SolidBrush brush = new SolidBrush(ControlPaint.LightLight(_FillColor)))
                        {
                            g.FillRectangle(brush, rectangle);
                        }
                    }
                }
                else
                {
                    using (Brush brush = new SolidBrush(_FillColor))
                    {
                        g.FillRectangle(brush, rectangle);
                    }
                    // On screen the bottom line is drawn only when the cell is not selected; Print
                    // draws it in both cases.
                    if (_Line_Bottom)
                    {
                        g.DrawLine(Pens.Black, rectangle.X, rectangle.Y + rectangle.Height, rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
                    }
                }
                // The border is drawn after the fill so that it stays on top.
                if (_BorderColor != Color.Empty)
                {
                    _border.Draw(g, r, _BorderColor, _BorderWidth);
                }
                // In barcode mode no text is drawn; if encoding yields no image, the cell shows
                // only its fill and border.
                if (_DrawBarcode)
                {
                    Image img = getBarcodeImage(getPntText());
                    if (img != null)
                    {
                        Rectangle rr = this.CalcImgRenderBounds(img, r, this.Align);
                        g.FillRectangle(Brushes.White, rr);
                        g.DrawImage(img, rr);
                        return;
                    }
                }
                else if (_Wrap)
                {
                    using (StringFormat format = StringFormatForAlignment(_Align))
                    {
                        using (Brush brush = new SolidBrush(_ForeColor))
                        {
                            using (Font font = Font)
                            {
                                Rectangle layoutRectangle = r;
                                // Wrapped text is inset by TextMargins; with the default of 2, a
                                // 100x20 cell lays out text in 96x16.
                                layoutRectangle.Inflate(-_TextMargins, -_TextMargins);
                                string text = Text;

                                g.DrawString(text, font, brush, layoutRectangle, format);

                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Places the image at its natural size inside r: 2 pixels in from the left or top, 4 from
        /// the right or bottom, or centred. For r = (0,0,100,40) and an 80x20 image, MiddleCenter
        /// gives (10,10) and MiddleRight gives x = 16. An image larger than r gets offsets before
        /// r.X or r.Y and spills out of the cell.
        /// </summary>
        protected Rectangle CalcImgRenderBounds(Image image, Rectangle r, ContentAlignment align)
        {
            Size size = image.Size;
            int renderx = r.X + 2;
            int rendery = r.Y + 2;

            if (align == ContentAlignment.BottomRight || align == ContentAlignment.MiddleRight || align == ContentAlignment.TopRight)
            {
                renderx = r.X + r.Width - 4 - size.Width;
            }

            if (align == ContentAlignment.BottomCenter || align == ContentAlignment.MiddleCenter || align == ContentAlignment.TopCenter)
            {
                renderx = r.X + (r.Width - size.Width) / 2;
            }

            if (align == ContentAlignment.BottomRight || align == ContentAlignment.BottomLeft || align == ContentAlignment.BottomCenter)
            {
                rendery = r.Y + r.Height - 4 - size.Height;
            }
            else if (align == ContentAlignment.TopRight || align == ContentAlignment.TopLeft || align == ContentAlignment.TopCenter)
            {
                rendery = r.Y + 2;
            }
            else
            {
                rendery = r.Y + (r.Height - size.Height) / 2;
            }
            return new Rectangle(renderx, rendery, size.Width, size.Height);
        }

        public virtual void PainNoWrapText(Graphics g)
        {
            // Barcode cells have no separate text pass.
            if (_DrawBarcode)
            {
                return;
            }
            // There is no IsMerge check here, unlike in Pain, so every cell whose Wrap is off goes
            // through this path.
            if (!_Wrap)
            {
                Rectangle r = this.Bounds;
                r.X += ownGrid.HeadWidth;
                r.Y += ownGrid.HeadHeight;
                using (StringFormat format = StringFormatForAlignment(_Align))
                {
                    using (Brush brush = new SolidBrush(_ForeColor))
                    {
                        using (Font font = Font)
                        {
                            Rectangle layoutRectangle = r;
                            layoutRectangle.Inflate(-1, -1);
                            string text = getPrintText();
                            // Centres one line by hand: a layout height of 18 with a font height
                            // of 12 gives an offset of 3, drawn at Y + 4. Drawing at a point means
                            // the text is not clipped, not wrapped and always starts at the left
                            // edge, whatever Align says.
                            int wordHeight = (layoutRectangle.Height - font.Height) / 2;
                            int wordx = layoutRectangle.X;
                            g.DrawString(text, font, brush, new Point(wordx, layoutRectangle.Y + wordHeight + 1));

                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 打印单元格当前在绘图表面上的图像
        /// </summary>
        /// <param name="g">代表显示设备</param>  
        public virtual void Print(Graphics g, DrawCellEvent e)
        {
            // Same layering as Pain, but positioned by PrintBounds and page margins, with no
            // selection tint.
            if (!IsMerge)
            {
                Rectangle r = this.PrintBounds;
                r.X += ownGrid.LeftMargin;
                r.Y += ownGrid.TopMargin;
                RectangleF rectangle = new RectangleF(r.X, r.Y, r.Width, r.Height);
                rectangle.Inflate(-0.5f, -0.5f);
                using (Brush brush = new SolidBrush(_FillColor))
                {
                    g.FillRectangle(brush, rectangle);
                }
                if (_BorderColor != Color.Empty)
                {
                    _border.Draw(g, r, _BorderColor, _BorderWidth);
                }
                // On paper the bottom line is drawn whether or not the cell is selected.
                if (_Line_Bottom)
                {
                    g.DrawLine(Pens.Black, rectangle.X, rectangle.Y + rectangle.Height, rectangle.X + rectangle.Width, rectangle.Y + rectangle.Height);
                }
                if (_DrawBarcode)
                {
                    // The barcode size comes from the screen Bounds, not from PrintBounds, so the
                    // printed image matches the on-screen cell size.
                    Image img = getBarcodeImage(getPntText());
                    if (img != null)
                    {
                        Rectangle rr = this.CalcImgRenderBounds(img, r, this.Align);
                        g.FillRectangle(Brushes.White, rr);
                        g.DrawImage(img, rr);
                        return;
                    }
                }
                else if (_Wrap)
                {
                    using (StringFormat format = StringFormatForAlignment(_Align))
                    {
                        using (Brush brush = new SolidBrush(_ForeColor))
                        {
                            using (Font font = Font)
                            {
                                Rectangle layoutRectangle = r;
                                layoutRectangle.Inflate(-1, -1);
                                string text = getPrintText();
                                // NoPrintData suppresses only the text; fill, border, bottom line
                                // and barcode are still printed.
                                if (!e.NoPrintData)
                                {
                                    g.DrawString(text, font, brush, layoutRectangle, format);
                                }
                                return;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 打印单元格当前在绘图表面上的图像
        /// </summary>
        /// <param name="g">代表显示设备</param>  
        public virtual void PrintNoWrapText(Graphics g, DrawCellEvent e)
        {
            if (_DrawBarcode)
            {
                return;
            }
            if (!_Wrap)
            {
                // Positioned like Print, with PrintBounds plus page margins, and centred by hand
                // like PainNoWrapText.
                Rectangle r = this.PrintBounds;
                r.X += ownGrid.LeftMargin;
                r.Y += ownGrid.TopMargin;
                using (StringFormat format = StringFormatForAlignment(_Align))
                {
                    using (Brush brush = new SolidBrush(_ForeColor))
                    {
                        using (Font font = Font)
                        {
                            Rectangle layoutRectangle = r;
                            layoutRectangle.Inflate(-1, -1);
                            string text = getPrintText();
                            int wordHeight = (layoutRectangle.Height - font.Height) / 2;
                            int wordx = layoutRectangle.X;
                            // As in Print, only the text is held back when NoPrintData is set.
                            if (!e.NoPrintData)
                            {
                                g.DrawString(text, font, brush, new Point(wordx, layoutRectangle.Y + wordHeight + 1));
                            }

                            return;
                        }
                    }
                }
            }
        }

        internal static StringFormat StringFormatForAlignment(ContentAlignment align)
        {
            // Combines the horizontal and vertical parts of the alignment; the caller owns the
            // returned StringFormat and must dispose it.
            return new StringFormat()
            {
                Alignment = TranslateAlignment(align),
                LineAlignment = TranslateLineAlignment(align)
            };
        }

        internal static StringAlignment TranslateAlignment(ContentAlignment align)
        {
            // Left values map to Near and Center values to Center; every other value, Right
            // included, maps to Far. TopRight gives Far.
            if ((align != ContentAlignment.BottomLeft) && (align != ContentAlignment.MiddleLeft) && (align != ContentAlignment.TopLeft))
            {
                if ((align == ContentAlignment.BottomCenter) || (align == ContentAlignment.MiddleCenter) || (align == ContentAlignment.TopCenter))
                {
                    return StringAlignment.Center;
                }
                return StringAlignment.Far;
            }
            return StringAlignment.Near;
        }

        internal static StringAlignment TranslateLineAlignment(ContentAlignment align)
        {
            // Top values map to Near and Middle values to Center; anything else maps to Far.
            // BottomLeft gives Far.
            if ((align != ContentAlignment.TopCenter) && (align != ContentAlignment.TopLeft) && (align != ContentAlignment.TopRight))
            {
                if ((align == ContentAlignment.MiddleCenter) || (align == ContentAlignment.MiddleLeft) || (align == ContentAlignment.MiddleRight))
                {
                    return StringAlignment.Center;
                }
                return StringAlignment.Far;
            }
            return StringAlignment.Near;
        }



        //调整列宽和行高
        public void setSize(int width, int height)
        {
            // The arguments are deltas that resize the whole column and the whole row, so every
            // cell sharing them changes; no lower limit is checked.
            ownGrid.ColumnStyles[ColumnIndex].Width += width;
            ownGrid.Rows[RowIndex].Height += height;
            ownGrid.resetBound();
        }
        //插入列
        public void InsertColumn1()
        {
            // Variant that inserts a blank column at this cell's index. A new cell lands inside a
            // merge when the cell it pushes right was covered; each such origin is collected once
            // and gains one column.
            List<Cell> list = new List<Cell>();     //插入列之前，包含它的跨列的单元格

            int index = ColumnIndex;
            ColumnStyle cs = new ColumnStyle(ownGrid);
            ownGrid.ColumnStyles.Insert(index, cs);

            foreach (Row row in ownGrid.Rows)
            {
                Cell cell = new Cell(row);
                // Checked before the insert, while Cells[index] is still the cell being pushed
                // right.
                if (row.Cells[index].ParentCell != null)
                {
                    if (!list.Contains(row.Cells[index].ParentCell))
                    {
                        list.Add(row.Cells[index].ParentCell);
                    }
                    cell.IsMerge = true;
                    cell.ParentCell = row.Cells[index].ParentCell;
                }
                row.Cells.Insert(index, cell);
            }

            foreach (Cell cell in list)
            {
                cell.ColSpan += 1;
            }
            cs.Width = ownGrid.ColumnStyles[index].Width;

            ownGrid.resetBound();
        }
        public void InsertColumn()
        {
            // Collects only merges that start left of the insertion index, because only those
            // stretch across the new column and gain one column.
            List<Cell> list = new List<Cell>();//插入列之前，包含它的跨列的单元格

            int index = ColumnIndex;//插入列的索引

            foreach (Row row in ownGrid.Rows)
            {
                if (row.Cells[index].ParentCell != null)
                {
                    // Runs before any insert, so the column indexes here are still the old ones.
                    if (!row.Cells[index].ParentCell.ColumnIndex.Equals(index) && !list.Contains(row.Cells[index].ParentCell))
                    {
                        list.Add(row.Cells[index].ParentCell);
                    }
                }
            }
            foreach (Row row in ownGrid.Rows)
            {
                Cell cell = new Cell(row);
                row.Cells.Insert(index, cell);
            }
            // After the insert, the old cell sits at index + 1.
            foreach (Row row in ownGrid.Rows)
            {
                if (row.Cells[index + 1].ParentCell != null)
                {
                    // When the pushed cell's merge starts at the pushed column, the new cell in
                    // that merge's top row gets the same spans and becomes the parent of this
                    // row's new cell.
                    if (row.Cells[index + 1].ParentCell.ColumnIndex.Equals(index + 1))
                    {
                        row.Cells[index].ParentCell = ownGrid.Rows[row.Cells[index + 1].ParentCell.RowIndex].Cells[index];
                        row.Cells[index].ParentCell.RowSpan = row.Cells[index + 1].ParentCell.RowSpan;
                        row.Cells[index].ParentCell.ColSpan = row.Cells[index + 1].ParentCell.ColSpan;
                    }

                    // A new cell is marked as covered whenever the cell it pushed right was
                    // covered.
                    row.Cells[index].IsMerge = true;
                }
            }
            foreach (Cell cell in list)
            {
                cell.ColSpan += 1;
            }

            // The column style is added only after all cells are in place, while the list of
            // merges is already fixed.
            ColumnStyle cs = new ColumnStyle(ownGrid);
            ownGrid.ColumnStyles.Insert(index, cs);
            cs.Width = ownGrid.ColumnStyles[index].Width;

            ownGrid.resetBound();
        }
        //插入行
        public void InsertRow()
        {
            // The new row goes above this cell's row, so this row moves down one.
            int index = this.RowIndex;
            if (index == -1)
            {
                return;
            }

            List<Cell> list = new List<Cell>();
            Row row = new Row(ownGrid);
            row.Height = ownGrid.Rows[index].Height;
            // Captured before the insert, because Rows[index] refers to the new row afterwards.
            Row rowOld = ownGrid.Rows[index];
            for (int k = 0; k < ownGrid.ColumnStyles.Count; k++)
            {
                Cell cell = new Cell(row);
                row.Cells.Add(cell);
            }
            ownGrid.Rows.Insert(index, row);


            for (int i = 0; i < ownGrid.ColumnStyles.Count; i++)
            {
                Cell cellNew = row.Cells[i];
                Cell cellOld = rowOld.Cells[i];
                if (cellOld.IsMerge)
                {
                    // The merge starts on the old row: the new row's cell in the origin's column
                    // gets the same spans and becomes the parent of the new covered cell.
                    if (cellOld.ParentCell.RowIndex.Equals(cellOld.RowIndex))
                    {
                        row.Cells[cellOld.ParentCell.ColumnIndex].ColSpan = cellOld.ParentCell.ColSpan;
                        row.Cells[cellOld.ParentCell.ColumnIndex].RowSpan = cellOld.ParentCell.RowSpan;
                        cellNew.ParentCell = row.Cells[cellOld.ParentCell.ColumnIndex];
                    }
                    else
                    {
                        // The merge starts on an earlier row, so it now spans the new row as well;
                        // each such origin is collected once.
                        if (!list.Contains(cellOld.ParentCell))
                        {
                            list.Add(cellOld.ParentCell);
                        }
                        cellNew.ParentCell = cellOld.ParentCell;
                    }
                    cellNew.IsMerge = true;
                }
            }
            foreach (Cell cell in list)
            {
                // For example, an origin on row 2 with RowSpan 3 becomes RowSpan 4 when a row is
                // inserted at row 3.
                cell.RowSpan += 1;
            }
            ownGrid.resetBound();
        }
        #endregion
        #region 删除行列
        //删除列
        public void RemoveColumn()
        {
            int index = ColumnIndex;
            if (index == -1)
            {
                return;
            }
            List<Cell> list = new List<Cell>();

            // Gathers each merge origin that covers a cell in the column being removed, once each.
            foreach (Row row in ownGrid.Rows)
            {
                Cell cell = row.Cells[index];
                if (cell.ParentCell != null && !list.Contains(cell.ParentCell))
                {
                    list.Add(cell.ParentCell);
                }
            }
            foreach (Cell cell in list)
            {
                // A merge that starts in this column loses its origin, so it is dissolved instead
                // of shrunk.
                if (cell.ColumnIndex.Equals(index))
                {
                    cell.cancelSpan();
                }
                else
                {
                    cell.ColSpan -= 1;
                }

            }
            // Cells leave the rows before the column style is removed; cancelSpan above still
            // reads ColumnStyles at this index.
            foreach (Row row in ownGrid.Rows)
            {
                Cell cell = row.Cells[index];
                row.Cells.Remove(cell);
            }
            ownGrid.ColumnStyles.Remove(ownGrid.ColumnStyles[index]);
            ownGrid.resetBound();
        }
        public void RemoveRow()
        {
            List<Cell> list = new List<Cell>();

            // Cells are visited left to right, so a merge origin in this row is dissolved before
            // its covered neighbours in the same row are reached, and those then have no parent.
            foreach (Cell cell in ownRow.Cells)
            {
                if (cell.ParentCell != null)
                {
                    if (!list.Contains(cell.ParentCell))
                    {
                        list.Add(cell.ParentCell);
                    }
                }
                else
                {
                    cell.cancelSpan();
                }
            }
            foreach (Cell cell in list)
            {
                // Merges that reach into this row from elsewhere lose one row.
                cell.RowSpan -= 1;
            }
            ownGrid.Rows.Remove(ownRow);
            ownGrid.resetBound();
        }
        #endregion
        #region XML操作

        //生成velraRen Xml模板
        public virtual XmlNode ToXmlNode(XmlDocument doc)
        {
            // NodeAttrib-marked properties are written by the helper; the border goes in as a
            // child node.
            XmlNode node = XmlNodeActionHelp.WriteNodeForClass("Cell", this, doc);
            node.AppendChild(_border.ToXmlNode(doc));
            return node;
        }

        //读取XML装到类属性
        public virtual void SetByXmlNode(XmlNode node)
        {
            XmlNodeActionHelp.WriteClassForNode(this, node);

            // The Border child node is optional; when it is absent, the current border settings
            // stay.
            XmlNode borderNode = node.SelectSingleNode("Border");
            if (borderNode != null)
            {
                Border.SetByXmlNode(borderNode);
            }
        }
        #endregion

        [Browsable(false)]
        public virtual bool ReadOnly
        {
            // The base cell is always editable; the property is virtual.
            get
            { return false; }
        }

        /// <summary>
        /// When not empty, it replaces the formatted text in print output, non-wrapping text and
        /// barcodes.
        /// </summary>
        public string HandledDrawText = "";
        protected virtual string getPrintText()
        {
            if (!String.IsNullOrEmpty(HandledDrawText))
                return HandledDrawText;
            // For example, StringFormat "No. {0}" with Text "12" gives "No. 12"; a null Text
            // formats as empty, and a format string with malformed braces throws FormatException.
            return String.Format(_StringFormat, _Text);
        }
        public string getPntText()
        {
            // Public entry to the virtual text lookup, so subclass overrides also apply to barcode
            // content.
            return getPrintText();
        }

        public virtual void OnMouseRightClick(int x, int y)
        {
        }

        /// <summary>
        /// Used only for wrapped text on screen; the print paths inset by a fixed 1 pixel.
        /// </summary>
        private int _TextMargins = 2;
        /// <summary>
        /// 获取或设置文字相对于边框的左右上下边距
        /// </summary>   
        [DefaultValue(2)]
        [NodeAttrib("TextMargins", 2)]
        public int TextMargins
        {
            get
            {
                return _TextMargins;
            }
            set
            {
                _TextMargins = value;
            }
        }
        /// <summary>
        /// Applied to the cell text with String.Format by getPrintText.
        /// </summary>
        protected string _StringFormat = "{0}";
        /// <summary>
        /// 获取或设置一个字符串格式化代码，如"{0:C}"
        /// </summary>    
        [NodeAttrib("StringFormat", "{0}")]
        public string StringFormat
        {
            get
            {
                return _StringFormat;
            }
            set
            {
                _StringFormat = value;
            }
        }


        /// <summary>
        /// Decides which pass draws the text: Pain and Print when it is true, the NoWrapText
        /// methods when it is false.
        /// </summary>
        private bool _Wrap = true;
        /// <summary>
        /// 获取或设置是否将单元格中文字字符串换行
        /// </summary>
        [DisplayName("自动换行")]
        [NodeAttrib("Wrap", true)]
        public bool Wrap
        {
            get
            {
                return _Wrap;
            }
            set
            {
                _Wrap = value;
            }
        }
        protected ColumnDataType _DataType;
        //数据类型
        [NodeAttrib("ColumnDataType", ColumnDataType.常规)]
        public ColumnDataType DataType
        {
            get
            {
                return _DataType;
            }
            set
            {
                _DataType = value;
            }
        }
        /// <summary>
        /// Adds a black line along the bottom edge of the fill rectangle.
        /// </summary>
        private bool _Line_Bottom;
        [NodeAttrib("Line_Bottom", false)]
        [DefaultValue(false)]
        public bool Line_Bottom
        {
            get
            {
                return _Line_Bottom;
            }
            set
            {
                _Line_Bottom = value;
            }
        }
        /// <summary>
        /// When set, both screen and print show a barcode of the print text in place of the text.
        /// </summary>
        private bool _DrawBarcode = false;
        [NodeAttrib("DrawBarcode", false)]
        [DefaultValue(false)]
        [DisplayName("以条码方式输出")]
        public bool DrawBarcode
        {
            get
            {
                return this._DrawBarcode;
            }
            set
            {
                this._DrawBarcode = value;
            }
        }
        private bool _CludeBarcodeLabel = false;

        [NodeAttrib("CludeBarcodeLabel", false)]
        public bool CludeBarcodeLabel
        {
            get { return _CludeBarcodeLabel; }
            set { _CludeBarcodeLabel = value; }
        }
        /// <summary>
        /// Subtracted from the cell's width to size the barcode image: a 120-pixel-wide cell with
        /// the default 5 gives a 115-pixel image.
        /// </summary>
        private int _BarcodeScaleWidth = 5;
        [NodeAttrib("BarcodeScaleWidth", 5)]
        public int BarcodeScaleWidth
        {
            get { return this._BarcodeScaleWidth; }
            set { this._BarcodeScaleWidth = value; }
        }
        /// <summary>
        /// Subtracted from the cell's height in the same way: a 40-pixel-high cell gives a 35-pixel
        /// image.
        /// </summary>
        private int _BarcodeScaleHeight = 5;
        [NodeAttrib("BarcodeScaleHeight", 5)]
        public int BarcodeScaleHeight
        {
            get { return this._BarcodeScaleHeight; }
            set { this._BarcodeScaleHeight = value; }
        }


        public Image getBarcodeImage(string value)
        {
            Image image = null;
            // Always encodes CODE39 in black on white. Any exception, for example characters
            // CODE39 cannot hold or a non-positive size, is swallowed and null is returned, so the
            // callers draw no barcode.
            try
            {
                Barcode encoder = new Barcode();
                TYPE encoding = BarcodeLib.TYPE.CODE39;
                encoder.IncludeLabel = this._CludeBarcodeLabel;
                image = encoder.Encode(encoding, value, Color.Black, Color.White, Bounds.Width - _BarcodeScaleWidth, Bounds.Height - _BarcodeScaleHeight);
            }
            catch
            {
            }
            return image;
        }
    }
}
