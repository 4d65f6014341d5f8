/*
 * Lays out one DataGridView as a printable table and draws one page of it at a time. Setting
 * DataGridView builds a list of column widths and alignments in column order. CalculatePages
 * splits the rows into Pages by their summed heights against Bottom. Draw then paints the header
 * and the rows of page currentPage as bordered text cells from Left and Top. For a DataGridViewEx
 * it also draws merged header cells and rows whose cells span several columns. The expected order
 * is: set the fonts and FlateWidth, assign the grid, set Bottom, call CalculatePages, then set
 * currentPage before each Draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.Common
{
    public class GridReportSource
    {
        public GridReportSource()
        {
        }
        //增加表头和表体的间隔
        public int FlateHeight = 4;
        //增加项间的间隔
        public int FlateWidth = 5;
        /// <summary>
        /// Left and Top give the table's top-left corner on the page. Bottom limits the summed row
        /// heights of one page, counted from the first row and excluding the header.
        /// </summary>
        public int Left,Top,Bottom;
        //主表
        DataGridView dgv;
        /// <summary>
        /// When true, each body cell of a DataGridViewEx is filled with its row's back colour
        /// before the text and border are drawn.
        /// </summary>
        bool _ApplyBackColor= true;
        //表头的字体
        public Font HeaderFont = new Font("宋体", 9);
        //表体的字体
        public Font DetailFont = new Font("宋体", 9);

        //列格式
        System.Collections.Generic.List<ColStyle> arrColumnStyles = new System.Collections.Generic.List<ColStyle>();
        //分页信息列表
        public System.Collections.Generic.List<PageInfo> Pages;

        /// <summary>
        /// Assigning a grid rebuilds the column styles at once. A FlateWidth change, or a later
        /// change to column widths, takes effect only if the grid is assigned again or
        /// InitialColumnStyle is called.
        /// </summary>
        public DataGridView DataGridView
        {
            get { return dgv; }
            set
            {
                dgv = value;
                InitialColumnStyle();
            }
        }

        /// <summary>
        /// Keeps exactly one entry per grid column, hidden ones included, so column indexes can be
        /// used on both lists. Example: a visible column 80 wide gets width 85, and a hidden one
        /// gets 0.
        /// </summary>
        public void InitialColumnStyle()
        {
            arrColumnStyles.Clear();
            for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
            {
                int w = dgv.Columns[iCol].Width + FlateWidth;
                if (!dgv.Columns[iCol].Visible)
                {
                    w = 0;
                }
                ColStyle cs = new ColStyle(w);
                // Only MiddleRight and MiddleCenter map to Far and Center. Every other alignment,
                // including TopRight and BottomCenter, prints left-aligned.
                if (dgv.Columns[iCol].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                {
                    cs.Align = StringAlignment.Far;
                }
                else if (dgv.Columns[iCol].DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                {
                    cs.Align = StringAlignment.Center;
                }
                else
                {
                    cs.Align = StringAlignment.Near;
                }
                arrColumnStyles.Add(cs);
            }
        }

        /// <summary>
        /// Returns the live style, so a caller can change a column's printed width or alignment
        /// after the grid is assigned. An index outside the column count throws.
        /// </summary>
        public ColStyle setColStyle(int col)
        {
            return arrColumnStyles[col];
        }
        /// <summary>
        /// Needs CalculatePages to have run, and currentPage must lie between 1 and Pages.Count.
        /// </summary>
        public void Draw(Graphics g)
        {
            DrawGridView(g, dgv);
        }
        /// <summary>
        /// 画DataGridViewEx表头
        /// </summary>
        /// <param name="g"></param>
        /// <param name="dgv"></param>
        private void DrawGridViewExHeader(Graphics g, DataGridViewEx dgv)
        {
            // Example: a header 30 high with FlateHeight 4 gives 34. Span cells fill the top 17,
            // and the columns listed in MargerColumns fill the bottom 17 below them.
            int headerHeight = dgv.ColumnHeadersHeight + FlateHeight;
            //首先打印合并信息
            foreach (string key in dgv.ColumnSpans.Keys)
            {
                DataGridViewEx.SpanCell spCell = dgv.ColumnSpans[key];
                DrawSpanCell(dgv, spCell, g);
            }
            // Hidden columns are skipped without moving vLeft. Text sits 2 pixels right of the
            // border but at the same top.
            int vLeft = Left, vTop = Top;
            for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
            {
                if (!dgv.Columns[iCol].Visible)
                {
                    continue;
                }
                ColStyle cs = arrColumnStyles[iCol];
                int newTop = vTop;
                int newHeight = headerHeight;
                if (dgv.MargerColumns.Contains(dgv.Columns[iCol].Name))
                {
                    newTop = vTop + headerHeight / 2;
                    newHeight = headerHeight / 2;
                }
                RepItem item2 = new RepItem();
                item2.Location = new Point(vLeft + 2, newTop);
                item2.Size = new Size(cs.Width, newHeight);
                item2.Font = HeaderFont;
                item2.Text = dgv.Columns[iCol].HeaderText;
                item2.Align = StringAlignment.Center;
                item2.Draw(g);
                g.DrawRectangle(Pens.Black, vLeft, newTop, cs.Width, newHeight);
                vLeft += cs.Width;
            }
        }
        private void DrawSpanCell(DataGridViewEx dgv, DataGridViewEx.SpanCell spCell, Graphics g)
        {
            // The left edge adds the widths of every column before FromCol. Hidden columns count
            // as 0. Example: widths 85, 65 and 105 with FromCol 1 and ColSpan 2 give X Left+85 and
            // a width of 170.
            int left = Left, rTop = Top;
            int height = dgv.ColumnHeadersHeight + FlateHeight;
            for (int iCol = 0; iCol <= spCell.FromCol - 1; iCol++)
            {
                left += arrColumnStyles[iCol].Width;
            }
            int totalWidth = 0;
            for (int iCol = 0; iCol < spCell.ColSpan; iCol++)
            {
                totalWidth += arrColumnStyles[spCell.FromCol + iCol].Width;
            }
            RepItem item = new RepItem();
            item.Location = new Point(left, rTop);
            // Integer division halves the header height, so 35 gives a span cell 17 high.
            item.Size = new Size(totalWidth, height / 2);
            item.Font = HeaderFont;
            item.Text = spCell.Text;
            item.Align = StringAlignment.Center;
            item.Draw(g);

            g.DrawRectangle(Pens.Black, left, rTop, totalWidth, height / 2);
        }
        private void DrawGridViewExRow(Graphics g, DataGridViewEx dgv, int rowIndex, int vLeft, int vTop)
        {
            // Every cell in the row shares this brush, and it is disposed at the end of the
            // method. The text is black unless the row sets its own ForeColor.
            SolidBrush sb = new SolidBrush(dgv.Rows[rowIndex].DefaultCellStyle.BackColor);
            Color c = Color.Black;
            if (dgv.Rows[rowIndex].DefaultCellStyle.ForeColor != Color.Empty)
            {
                c = dgv.Rows[rowIndex].DefaultCellStyle.ForeColor;
            }
            // The height includes FlateHeight, which matches both the step DrawGridView takes
            // after each row and the sums in CalculatePages.
            int height = dgv.Rows[rowIndex].Height + FlateHeight;
            if (dgv.RowColumnSpans.ContainsKey(rowIndex))
            {
                // The row is drawn as the columns before FromCol, then one merged left-aligned
                // cell showing the span text, then the remaining columns.
                DataGridViewEx.SpanCell spCell = dgv.RowColumnSpans[rowIndex];

                for (int iCol = 0; iCol < spCell.FromCol; iCol++)
                {
                    ColStyle cs = arrColumnStyles[iCol];
                    RepItem item = new RepItem();
                    item.Location = new Point(vLeft + 2, vTop + 2);
                    item.Size = new Size(cs.Width, height);
                    if (dgv.Rows[rowIndex].DefaultCellStyle.Font != null)
                    {
                        item.Font = dgv.Rows[rowIndex].DefaultCellStyle.Font;
                    }
                    else
                    {
                        item.Font = DetailFont;
                    }
                    item.Text = dgv.Rows[rowIndex].Cells[iCol].FormattedValue.ToString();
                    item.Align = cs.Align;
                    item.ForeColor = c;
                    if (_ApplyBackColor)
                    {
                        g.FillRectangle(sb, vLeft, vTop, cs.Width, height);
                    }
                    item.Draw(g);

                    g.DrawRectangle(Pens.Black, vLeft, vTop, cs.Width, height);
                    vLeft += cs.Width;
                }
                int totalWidth = 0;
                // The merged cell covers columns FromCol through FromCol+ColSpan, which is
                // ColSpan+1 columns. Example: FromCol 2 and ColSpan 1 cover columns 2 and 3, and
                // the loop below resumes at column 4.
                for (int iCol = 0; iCol <= spCell.ColSpan; iCol++)
                {
                    totalWidth += arrColumnStyles[spCell.FromCol + iCol].Width;
                }
                RepItem item2 = new RepItem();
                item2.Location = new Point(vLeft + 2, vTop + 2);
                item2.Size = new Size(totalWidth, height);
                if (dgv.Rows[rowIndex].DefaultCellStyle.Font != null)
                {
                    item2.Font = dgv.Rows[rowIndex].DefaultCellStyle.Font;
                }
                else
                {
                    item2.Font = DetailFont;
                }
                item2.Text = spCell.Text;
                item2.Align = StringAlignment.Near;
                item2.ForeColor = c;
                if (_ApplyBackColor)
                {
                    g.FillRectangle(sb, vLeft, vTop, totalWidth, height);
                }
                item2.Draw(g);
                g.DrawRectangle(Pens.Black, vLeft, vTop, totalWidth, height);
                vLeft += totalWidth;
                for (int iCol = spCell.FromCol + spCell.ColSpan + 1; iCol < dgv.Columns.Count; iCol++)
                {
                    ColStyle cs = arrColumnStyles[iCol];
                    RepItem item3 = new RepItem();
                    item3.Location = new Point(vLeft + 2, vTop + 2);
                    item3.Size = new Size(cs.Width, height);
                    if (dgv.Rows[rowIndex].DefaultCellStyle.Font != null)
                    {
                        item3.Font = dgv.Rows[rowIndex].DefaultCellStyle.Font;
                    }
                    else
                    {
                        item3.Font = DetailFont;
                    }
                    item3.Text = dgv.Rows[rowIndex].Cells[iCol].FormattedValue.ToString();
                    item3.Align = cs.Align;
                    item3.ForeColor = c;
                    if (_ApplyBackColor)
                    {
                        g.FillRectangle(sb, vLeft, vTop, cs.Width, height);
                    }
                    item3.Draw(g);
                    g.DrawRectangle(Pens.Black, vLeft, vTop, cs.Width, height);
                    vLeft += cs.Width;
                }
            }
            else
            {
                // Without a span, each visible column is drawn as one cell using its style's width
                // and alignment.
                for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                {
                    if (dgv.Columns[iCol].Visible)
                    {
                        ColStyle cs = arrColumnStyles[iCol];
                        RepItem item = new RepItem();
                        item.Location = new Point(vLeft + 2, vTop + 2);
                        item.Size = new Size(cs.Width, height);
                        if (dgv.Rows[rowIndex].DefaultCellStyle.Font != null)
                        {
                            item.Font = dgv.Rows[rowIndex].DefaultCellStyle.Font;
                        }
                        else
                        {
                            item.Font = DetailFont;
                        }
                        item.Text = dgv.Rows[rowIndex].Cells[iCol].FormattedValue.ToString();
                        item.Align = cs.Align;
                        item.ForeColor = c;
                        item.ForeColor = c;
                        if (_ApplyBackColor)
                        {
                            g.FillRectangle(sb, vLeft, vTop, cs.Width, height);
                        }
                        item.Draw(g);
                        g.DrawRectangle(Pens.Black, vLeft, vTop, cs.Width, height);
                        vLeft += cs.Width;
                    }
                }
            }
            sb.Dispose();
        }
        private void DrawGridView(Graphics g, DataGridView dgv)
        {
            // Both the header and the rows start from Left. vLeft returns to Left at the start of
            // every row.
            int vLeft = Left, vTop = Top;

            if (dgv is DataGridViewEx)
            {
                this.DrawGridViewExHeader(g, dgv as DataGridViewEx);

            }
            else
            {
                for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                {
                    if (dgv.Columns[iCol].Visible)
                    {
                        ColStyle cs = arrColumnStyles[iCol];
                        RepItem item2 = new RepItem();
                        item2.Location = new Point(vLeft + 2, vTop + 2);
                        // Plain-grid header text is offset by 2 pixels both ways. The border uses
                        // the full header height plus FlateHeight.
                        item2.Size = new Size(cs.Width, this.dgv.ColumnHeadersHeight + FlateHeight);
                        item2.Font = HeaderFont;
                        item2.Text = dgv.Columns[iCol].HeaderText;
                        item2.Align = StringAlignment.Center;
                        item2.Draw(g);

                        g.DrawRectangle(Pens.Black, vLeft, vTop, cs.Width, this.dgv.ColumnHeadersHeight + FlateHeight);
                        vLeft += cs.Width;
                    }
                }
            }
            // currentPage is 1-based, so page 1 reads Pages[0]. RowFrom and RowTo are both
            // inclusive.
            int rTop = Pages[currentPage - 1].RowFrom;
            int rBottom = Pages[currentPage - 1].RowTo;
            // The rows begin below the header height plus FlateHeight, the same height the header
            // was drawn with.
            vTop += dgv.ColumnHeadersHeight + FlateHeight;
            for (int iRow = rTop; iRow <= rBottom; iRow++)
            {
                vLeft = Left;
                if (dgv is DataGridViewEx)
                {
                    DrawGridViewExRow(g, (DataGridViewEx)dgv, iRow, vLeft, vTop);
                }
                else
                {
                    for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
                    {
                        if (dgv.Columns[iCol].Visible)
                        {
                            ColStyle cs = arrColumnStyles[iCol];
                            RepItem item = new RepItem();
                            item.Location = new Point(vLeft + 2, vTop + 2);
                            // Plain-grid borders use the bare row height while the step below adds
                            // FlateHeight. With FlateHeight 0, as the static preview sets for
                            // plain grids, the borders of neighbouring rows touch.
                            item.Size = new Size(cs.Width, this.dgv.Rows[iRow].Height);
                            if (dgv.Rows[iRow].DefaultCellStyle.Font != null)
                            {
                                item.Font = dgv.Rows[iRow].DefaultCellStyle.Font;
                            }
                            else
                            {
                                item.Font = DetailFont;
                            }
                            item.Text = dgv.Rows[iRow].Cells[iCol].FormattedValue.ToString();
                            item.Align = cs.Align;
                            item.Draw(g);

                            g.DrawRectangle(Pens.Black, vLeft, vTop, cs.Width, this.dgv.Rows[iRow].Height);
                            vLeft += cs.Width;
                        }

                    }
                }
                // Advancing by row height plus FlateHeight repeats the sum used in CalculatePages,
                // so the rows of one page take up at most Bottom below the header.
                vTop += dgv.Rows[iRow].Height + FlateHeight;
            }
        }
        /// <summary>
        /// Splits the rows into pages by adding up row height plus FlateHeight until the total
        /// passes Bottom. The row that passes the limit starts the next page, and its own height is
        /// counted there. Example: with Bottom 100 and rows 30 high plus 4, row 2 reaches 102,
        /// so page one holds rows 0 to 1 and page two starts at row 2. With no rows, Pages stays
        /// empty.
        /// </summary>
        public void CalculatePages()
        {
            Pages = new System.Collections.Generic.List<PageInfo>();
            int pageRowStart = 0, vTop = 0;
            for (int iRow = 0; iRow < this.dgv.Rows.Count; iRow++)
            {
                vTop += this.dgv.Rows[iRow].Height + FlateHeight;
                if (vTop > Bottom)
                {
                    PageInfo pi = new PageInfo();
                    pi.RowFrom = pageRowStart;
                    pi.RowTo = iRow - 1;
                    Pages.Add(pi);
                    pageRowStart = iRow;
                    vTop = this.dgv.Rows[iRow].Height + FlateHeight;
                }
            }
            // Once any row is counted the running total holds that row's height plus FlateHeight,
            // so the last page is normally closed here. The branch below adds a closing page only
            // when the total stayed at zero but rows are still left after the last page.
            if (vTop > 0)
            {
                PageInfo pi = new PageInfo();
                pi.RowFrom = pageRowStart;
                pi.RowTo = this.dgv.Rows.Count - 1;
                Pages.Add(pi);
            }
            else if (Pages.Count > 0)
            {
                if (Pages[Pages.Count - 1].RowTo != this.dgv.Rows.Count - 1)
                {
                    PageInfo pi = new PageInfo();
                    pi.RowFrom = pageRowStart;
                    pi.RowTo = this.dgv.Rows.Count - 1;
                    Pages.Add(pi);
                }
            }
        }
        //当前打印页面
        public int currentPage = 1;
    }
}
