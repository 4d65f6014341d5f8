/*
 * Extends the WinForms grid with two kinds of custom-drawn merged cells: header groups and total
 * rows. Header groups draw one caption over several adjacent column headers, and total rows draw
 * one text across a run of cells in a single row. AddColSpan and AddTotalRow record spans in
 * ColumnSpans, MargerColumns and RowColumnSpans and switch on RePain, and OnCellPainting reads
 * those collections on every paint. Scrolling, column resizing and data source changes force
 * repaints or clear row spans so the drawing stays in step with the rows and columns. It also
 * hosts a hidden child control that is kept horizontally centred, and it can offer a per-row
 * context menu for freezing columns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls
{
    public class DataGridViewEx : DataGridView
    {
        /// <summary> 空数据提示 </summary>
        private EmptyInfo emptyInfo = null;
        public bool IsMargers;
        /// <summary> 是否显示冻结菜单 </summary>
        public bool FrozenMenu;
        /// <summary> 是否显示自绘 </summary>
        public bool RePain;
        /// <summary> 内容区域是否自绘 </summary>
        public bool ContentRePain;
        /// <summary> 列跨列信息 </summary>
        public Dictionary<string, SpanCell> ColumnSpans = new Dictionary<string, SpanCell>();
        /// <summary> 跨列的列Name </summary>
        public List<string> MargerColumns = new List<string>();
        /// <summary> 行跨列信息 </summary>
        public Dictionary<int, SpanCell> RowColumnSpans = new Dictionary<int, SpanCell>();

        /// <summary> 行Padding高度 </summary>
        public int TotalRowPaddingHeight = 4;
        public DataGridViewEx()
        {
            // The child is added to this grid's own Controls and starts hidden, so it paints over
            // the cells only after a caller shows it through the empty property.
            emptyInfo = new EmptyInfo();
            this.Controls.Add(emptyInfo);
            emptyInfo.BringToFront();
            emptyInfo.Visible = false;
        }

        /// <summary>
        /// Setting null restores the default style, as .NET's grid does; Mono's grid keeps the null
        /// and fails when it paints the rows.
        /// </summary>
        public new DataGridViewCellStyle AlternatingRowsDefaultCellStyle
        {
            get { return base.AlternatingRowsDefaultCellStyle; }
            set { base.AlternatingRowsDefaultCellStyle = value ?? new DataGridViewCellStyle(); }
        }

        /// <summary>
        /// Keeps the child horizontally centred at a fixed 80 pixels from the top. For example, a
        /// grid 600 wide with a child 200 wide gives Left = 200. Any exception while positioning is
        /// ignored.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                emptyInfo.Left = (this.Width - emptyInfo.Width) / 2;
                emptyInfo.Top = 80;
            }
            catch
            {

            }

        }
        public EmptyInfo empty
        {
            get
            {
                // Exposes the child so callers can show it or change it; nothing in this class
                // makes it visible.
                return emptyInfo;
            }
        }

        /// <summary> 清除绘制数组 </summary>
        public void clearColSpan()
        {
            // RePain and the 45 pixel header height stay as they were, so after clearing, the
            // headers fall back to default painting through the empty MargerColumns check in
            // OnCellPainting.
            ColumnSpans.Clear();
            MargerColumns.Clear();
        }
        /// <summary> 添加第一行列标题 绘制数组 </summary>
        /// <param name="columnName"> 列的名称 </param>
        /// <param name="MargerText"> 列标题文字 </param>
        /// <param name="SpanColumns"> 跨越列数量 </param>
        public void AddColSpan(string columnName, string MargerText, int SpanColumns)
        {
            // A 45 pixel header leaves room for two lines: the group caption on top and each
            // column's own header text below. The group is keyed by its first column's name, so
            // adding the same first column twice makes Dictionary.Add throw. For example, a column
            // at index 1 with SpanColumns 3 records the names of columns 1, 2 and 3 in
            // MargerColumns, and an index past Columns.Count throws.
            this.ColumnHeadersHeight = 45;
            RePain = true;
            SpanCell sc = new SpanCell();
            sc.Text = MargerText;
            sc.ColSpan = SpanColumns;
            sc.FromCol = this.Columns[columnName].Index;
            ColumnSpans.Add(columnName, sc);
            int fromIndex = this.Columns[columnName].Index;
            for (int i = 0; i < SpanColumns; i++)
            {
                MargerColumns.Add(this.Columns[fromIndex + i].Name);
            }
            IsMargers = true;
        }
        public void AddColSpan(int columnIndex, string MargerText, int SpanColumns)
        {
            this.ColumnHeadersHeight = 45;
            RePain = true;
            SpanCell sc = new SpanCell();
            sc.Text = MargerText;
            sc.ColSpan = SpanColumns;
            sc.FromCol = columnIndex;
            ColumnSpans.Add(this.Columns[columnIndex].Name, sc);
            int fromIndex = columnIndex;
            for (int i = 0; i < SpanColumns; i++)
            {
                MargerColumns.Add(this.Columns[fromIndex + i].Name);
            }
            IsMargers = true;
        }

        /// <summary>
        /// Here ColSpan counts the columns after pFromCol, because OnCellPainting treats the range
        /// as inclusive at both ends. For example, pFromCol 1 with SpanColumns 2 merges columns 1,
        /// 2 and 3. Adding a second span for the same row index throws, because of Dictionary.Add.
        /// </summary>
        public void AddTotalRow(int RowIndex, string Desc/*小计描述*/, int pFromCol, int SpanColumns)
        {

            SpanCell sc = new SpanCell();
            sc.Text = Desc;
            sc.FromCol = pFromCol;
            sc.ColSpan = SpanColumns;
            RowColumnSpans.Add(RowIndex, sc);
            RePain = true;
            IsMargers = true;
        }

        public void ClearTotalRows()
        {
            // Total rows are keyed by row index, so they must be cleared or re-added whenever the
            // rows shift; OnDataSourceChanged clears them for this reason.
            RowColumnSpans.Clear();
        }

        /// <summary> 重绘表头 </summary>
        /// <param name="e"></param>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            // RePain is set by AddColSpan and AddTotalRow.
            if (!RePain)
            {
                return;
            }
            // Header cells: once any group exists, every header cell is owner-drawn. Grouped
            // columns draw a two-line header, and ungrouped columns draw their own value, centred
            // in a plain box.
            if (e.RowIndex == -1 && e.ColumnIndex > -1)
            {
                if (MargerColumns.Count == 0)
                {
                    return;
                }
                DataGridViewColumn dvcol = this.Columns[e.ColumnIndex];
                using (Brush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                {
                    using (Pen cellLinesPen = new Pen(GridColor))
                    {
                        using (StringFormat format = new StringFormat())
                        {
                            format.Alignment = StringAlignment.Center;
                            format.LineAlignment = StringAlignment.Center;
                            if (MargerColumns.Contains(this.Columns[e.ColumnIndex].Name))
                            {
                                // Only the group's first displayed column draws, across the rest of
                                // the group. The other grouped columns just mark the cell handled so
                                // the default header does not paint over it.
                                SpanCell owner = ColumnSpans.ContainsKey(dvcol.Name) ? ColumnSpans[dvcol.Name] : FindScrolledSpan(e.ColumnIndex);
                                if (owner != null)
                                {
                                    int width = 0;
                                    SpanCell sc = owner;
                                    // The drawn width runs from this column to the group's last
                                    // column, counting only visible columns. For example, with
                                    // FromCol 2 and ColSpan 3, painting from column 3 gives span 2
                                    // and adds the widths of columns 3 and 4.
                                    int span = sc.FromCol + sc.ColSpan - e.ColumnIndex;
                                    for (int i = 0; i < span; i++)
                                    {
                                        if (Columns[e.ColumnIndex + i].Visible)
                                        {
                                            width += this.Columns[e.ColumnIndex + i].Width;
                                        }
                                    }

                                    Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y, width, e.CellBounds.Height - 1);
                                    e.Graphics.FillRectangle(backColorBrush, rect);

                                    e.Graphics.DrawRectangle(cellLinesPen, rect);

                                    Rectangle srcRect = new Rectangle(rect.X, rect.Y, width, rect.Height / 2);

                                    e.Graphics.DrawString(sc.Text, this.Font, new SolidBrush(e.CellStyle.ForeColor), srcRect, format);

                                    // The horizontal midline splits the group caption in the top
                                    // half from the per-column header texts in the bottom half.
                                    e.Graphics.DrawLine(SystemPens.ControlDark, rect.X, rect.Y + rect.Height / 2, rect.X + rect.Width, rect.Y + rect.Height / 2);

                                    int cwd = 0, x = e.CellBounds.X;
                                    for (int i = 0; i < span; i++)
                                    {
                                        if (Columns[e.ColumnIndex + i].Visible)
                                        {
                                            cwd += Columns[e.ColumnIndex + i].Width;
                                            // A vertical divider goes after every sub-column but
                                            // the last, and only in the bottom half, so the
                                            // caption above reads as one cell.
                                            if (i < span - 1)
                                            {
                                                e.Graphics.DrawLine(SystemPens.ControlDark, rect.X + cwd, rect.Y + rect.Height / 2, rect.X + cwd, rect.Y + rect.Height);
                                            }
                                            Rectangle rt2 = new Rectangle(x, e.CellBounds.Y + e.CellBounds.Height / 2, Columns[e.ColumnIndex + i].Width, e.CellBounds.Height / 2);
                                            e.Graphics.DrawString(Columns[e.ColumnIndex + i].HeaderText, this.Font, new SolidBrush(e.CellStyle.ForeColor), rt2, format);
                                            x += Columns[e.ColumnIndex + i].Width;
                                        }
                                    }
                                }
                                e.Handled = true;
                            }
                            else
                            {
                                Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height - 1);
                                e.Graphics.FillRectangle(backColorBrush, rect);

                                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
                                e.Graphics.DrawString(e.Value.ToString(), this.Font, new SolidBrush(e.CellStyle.ForeColor), rect, format);
                                e.Handled = true;
                            }

                        }
                    }
                }


            }

            // Body cells of a total row: every cell from FromCol to FromCol + ColSpan is marked
            // handled, and only the first one paints the whole merged box.
            if (e.RowIndex > -1 && e.ColumnIndex > -1 && RowColumnSpans.ContainsKey(e.RowIndex))
            {
                SpanCell spanCell = RowColumnSpans[e.RowIndex];
                if (e.ColumnIndex >= spanCell.FromCol && e.ColumnIndex <= spanCell.FromCol + spanCell.ColSpan)
                {
                    e.Handled = true;
                    if (e.ColumnIndex == spanCell.FromCol)
                    {
                        int totalWith = 0;
                        // The loop is inclusive, so ColSpan + 1 column widths are summed, matching
                        // the inclusive range check above.
                        for (int i = spanCell.FromCol; i <= spanCell.FromCol + spanCell.ColSpan; i++)
                        {
                            totalWith = totalWith + this.Columns[i].Width;
                        }

                        Rectangle rect = new Rectangle(e.CellBounds.X - 1, e.CellBounds.Y - 1, totalWith, e.CellBounds.Height);

                        // The row grows to fit the text plus TotalRowPaddingHeight. For example,
                        // text measuring 17.6 rounds to 18, which gives a height of 22 with the
                        // default padding of 4. The row never shrinks here.
                        var height = System.Convert.ToInt16(e.Graphics.MeasureString(spanCell.Text, e.CellStyle.Font).Height) + this.TotalRowPaddingHeight;
                        if (height > this.Rows[e.RowIndex].Height)
                        {
                            this.Rows[e.RowIndex].Height = height;
                        }

                        using (SolidBrush backColorBrush = new SolidBrush(e.CellStyle.BackColor))
                        {
                            // Selected total rows use the selection colours because the default
                            // painting, which would apply them, is skipped.
                            if (this.Rows[e.RowIndex].Selected)
                            {
                                backColorBrush.Color = e.CellStyle.SelectionBackColor;
                            }
                            using (Pen cellLinesPen = new Pen(GridColor))
                            {
                                using (SolidBrush fore = new SolidBrush(e.CellStyle.ForeColor))
                                {
                                    if (this.Rows[e.RowIndex].Selected)
                                    {
                                        fore.Color = e.CellStyle.SelectionForeColor;
                                    }
                                    using (StringFormat format = new StringFormat())
                                    {
                                        format.LineAlignment = StringAlignment.Center;
                                        e.Graphics.FillRectangle(backColorBrush, rect);
                                        e.Graphics.DrawRectangle(cellLinesPen, rect);
                                        e.Graphics.DrawString(spanCell.Text, e.CellStyle.Font, fore, rect, format);
                                    }
                                }
                            }

                        }
                    }
                }


            }
        }

        /// <summary>
        /// Finds the group whose first column has scrolled out of view when columnIndex is the
        /// first still-displayed column inside it. Only that column then draws the group caption.
        /// For example, a group at columns 2 to 4 with column 2 scrolled off returns the group for
        /// column 3. For column 4 it returns null, because column 3 is still shown, and column 4 is
        /// then only marked handled.
        /// </summary>
        private SpanCell FindScrolledSpan(int columnIndex)
        {
            foreach (SpanCell sc in ColumnSpans.Values)
            {
                if (columnIndex > sc.FromCol && columnIndex < sc.FromCol + sc.ColSpan && GetColumnDisplayRectangle(sc.FromCol, false).Width == 0)
                {
                    for (int i = sc.FromCol + 1; i < columnIndex; i++)
                    {
                        if (GetColumnDisplayRectangle(i, false).Width > 0)
                        {
                            return null;
                        }
                    }
                    return sc;
                }
            }
            return null;
        }

        /// <summary> 忽略错误消息 </summary>
        /// <param name="displayErrorDialogIfNoHandler"></param>
        /// <param name="e"></param>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // The base handler is not called, so no DataError subscriber runs and no default error
            // dialog appears for this grid.
            e.Cancel = true;
        }

        protected override void OnScroll(ScrollEventArgs e)
        {
            // Scroll handlers are always raised. When ContentRePain is true, a full Refresh redraws
            // merged cells at their new positions.
            base.OnScroll(e);
            if (ContentRePain)
            {
                // Refresh repaints the whole control at once rather than just invalidating it.
                this.Refresh();
            }
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            // Merged headers take their width from neighbouring columns, so one column's width
            // change alters what other header cells draw, and a full refresh is needed.
            base.OnColumnWidthChanged(e);
            this.ClearSelection();
            this.Refresh();
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            // JObject rows are bound by their fields (see JObjectBindingList).
            object rows = JObjectBindingList.wrap(this.DataSource);
            // Assigning DataSource raises this method again with the wrapped value. Only a pass
            // where wrap returns the same object reaches the base handler and the clean-up below.
            if (rows != this.DataSource)
            {
                this.DataSource = rows;
                return;
            }
            base.OnDataSourceChanged(e);
            this.ClearSelection();
            // Row-span indexes refer to the old rows, so they are dropped; header groups in
            // ColumnSpans are kept.
            this.RowColumnSpans.Clear();
        }
        /// <summary>
        /// 单元格获得焦点时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            base.OnRowEnter(e);
            if (e.ColumnIndex == -1 || e.RowIndex == -1)
            {
                return;
            }
            if (!FrozenMenu)
            {
                return;
            }
            // A new menu is built on each row entry and attached to the entered row, so its first
            // item always names the column that was current when the row was entered. The column
            // index is stored in Tag for setFrozen.
            System.Windows.Forms.ContextMenuStrip cm = new System.Windows.Forms.ContextMenuStrip();
            System.Windows.Forms.ToolStripMenuItem item1 = new System.Windows.Forms.ToolStripMenuItem();
            item1.Text = "将[" + Columns[e.ColumnIndex].HeaderText + "]设为冻结列";
            item1.Tag = e.ColumnIndex;
            item1.Click += setFrozen;
            cm.Items.Add(item1);
            item1 = new System.Windows.Forms.ToolStripMenuItem("取消冻结列");
            item1.Click += CancelFrozen;
            cm.Items.Add(item1);
            Rows[e.RowIndex].ContextMenuStrip = cm;

        }

        private void CancelFrozen(object sender, EventArgs e)
        {
            // Unfreezes every column, leaving no frozen area.
            for (int i = 0; i < Columns.Count; i++)
            {
                this.Columns[i].Frozen = false;
            }
        }

        private void setFrozen(object sender, EventArgs e)
        {
            // Reads the column index back from the menu item's Tag, then clears all freezing
            // before freezing columns 0 through that index. For example, choosing column 2 freezes
            // columns 0, 1 and 2.
            int colIndex = int.Parse((sender as System.Windows.Forms.ToolStripMenuItem).Tag.ToString());
            for (int i = 0; i < Columns.Count; i++)
            {
                Columns[i].Frozen = false;
            }
            for (int i = 0; i <= colIndex; i++)
            {
                Columns[i].Frozen = true;
            }

        }

        /// <summary>
        /// Describes one merged range. FromCol is the starting column index and Text is the drawn
        /// caption. ColSpan counts all grouped columns for header groups, but only the columns
        /// after FromCol for total rows.
        /// </summary>
        public class SpanCell
        {
            public int FromCol;
            public int ColSpan;
            public string Text;
            public int RelateIndex;
            public int SpanRowWith = 100;
        }
    }
}
