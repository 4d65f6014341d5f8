/*
 * Exports a report to an .xls file while showing progress. The constructor builds a Grid from the
 * action. OnLoad then starts a background thread running doExport, which writes every grid row
 * into one NPOI sheet, repeats the detail block once per row of the detail DataView, and saves the
 * workbook to fileName. Progress, completion and errors go back to the form through Invoke.
 * Success sets DialogResult.OK; an error shows a message and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using ValteZo.Print.VelraRen;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace ValteZo.Service.Print
{
    /// <summary>
    /// 导出Excel：writes the report template in action.ReportNode, filled with the detail source,
    /// to an .xls file on a background thread. Rows above and below the detail rows are written
    /// once, the detail rows once per data row; totals are over all rows.
    /// </summary>
    public partial class frmExportWait : Form
    {
        private IBestReportAction action;
        private string fileName;
        /// <summary>
        /// The template grid. Each of its cells gets a data row set on it before the cell's text is
        /// read.
        /// </summary>
        private Grid grid;

        public frmExportWait()
        {
            InitializeComponent();
        }

        public frmExportWait(IBestReportAction action, string fileName)
            : this()
        {
            this.action = action;
            this.fileName = fileName;
            // The grid is built here, on the UI thread; the export thread only reads its cells.
            grid = new Grid();
            grid.Load(action);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Starting the thread in OnLoad means the form's handle exists before doExport calls
            // Invoke; IsBackground lets the process exit without waiting for the export.
            Thread th = new Thread(new ThreadStart(doExport));
            th.IsBackground = true;
            th.Start();
        }

        private void doExport()
        {
            try
            {
                // A missing detail source gives zero data rows. Non-detail rows are still written
                // and the detail block writes nothing.
                DataView dv = action.getDetailSource() == null ? null : action.getDetailSource().dataView;
                int count = dv == null ? 0 : dv.Count;
                // One page over all rows: page totals and page numbers are those of the whole report.
                PageInfo page = new PageInfo();
                page.RowFrom = 0;
                page.RowTo = count - 1;
                grid.Pages = new List<PageInfo> { page };
                // Max keeps the bar's range at least 1 when there are no rows.
                this.Invoke(new MethodInvoker(delegate { pBar.Maximum = Math.Max(count, 1); }));

                HSSFWorkbook workbook = new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Sheet1");
                Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
                for (int j = 0; j < grid.ColumnStyles.Count; j++)
                {
                    // The grid width is scaled by 35.7 into NPOI's units of 1/256 character; for
                    // example, 100 becomes 3570.
                    sheet.SetColumnWidth(j, Convert.ToInt32(grid.ColumnStyles[j].Width * 35.7));
                }
                // rowIndex is the next sheet row. It runs apart from i because detail rows are
                // written many times.
                int rowIndex = 0;
                bool detailDone = false;
                for (int i = 0; i < grid.Rows.Count; i++)
                {
                    if (!grid.Rows[i].RowType.Equals(RowType.PageDetail))
                    {
                        writeRow(workbook, sheet, styles, grid.Rows[i], null, rowIndex++);
                        continue;
                    }
                    // Any later detail row is skipped, whether or not it was part of the first
                    // block.
                    if (detailDone)
                    {
                        continue;
                    }
                    // The block of detail rows is repeated for every data row.
                    int detailTo = i;
                    // Extends detailTo over the run of consecutive detail rows. For example,
                    // detail rows 3 and 4 give i=3 and detailTo=4, so each data row writes two
                    // sheet rows.
                    while (detailTo + 1 < grid.Rows.Count && grid.Rows[detailTo + 1].RowType.Equals(RowType.PageDetail))
                    {
                        detailTo++;
                    }
                    for (int k = 0; k < count; k++)
                    {
                        for (int r = i; r <= detailTo; r++)
                        {
                            writeRow(workbook, sheet, styles, grid.Rows[r], dv[k].Row, rowIndex++);
                        }
                        int done = k + 1;
                        // Invoke waits for the UI thread, so the bar and label are updated after
                        // every data row.
                        this.Invoke(new MethodInvoker(delegate
                        {
                            pBar.Value = done;
                            lblProcess.Text = "当前进度：" + done + "/" + count;
                        }));
                    }
                    detailDone = true;
                }
                // FileMode.Create overwrites an existing file.
                using (FileStream file = new FileStream(fileName, FileMode.Create))
                {
                    workbook.Write(file);
                }
                this.Invoke(new MethodInvoker(delegate { this.DialogResult = DialogResult.OK; }));
            }
            catch (Exception ex)
            {
                // Any failure, including a failed file write, shows its message and closes the
                // form without DialogResult.OK.
                this.Invoke(new MethodInvoker(delegate
                {
                    MessageBox.Show(ex.Message, "导出错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.Close();
                }));
            }
        }

        /// <summary>
        /// Writes one grid row into sheet row rowIndex. The height is the grid height times 0.75
        /// (for example, 20 becomes 15 points). Then each non-merged cell gets its shared style,
        /// its value and its merge region.
        /// </summary>
        private void writeRow(HSSFWorkbook workbook, ISheet sheet, Dictionary<string, ICellStyle> styles, Row gridRow, DataRow dataRow, int rowIndex)
        {
            IRow row = sheet.GetRow(rowIndex) ?? sheet.CreateRow(rowIndex);
            row.HeightInPoints = gridRow.Height * 0.75f;
            for (int j = 0; j < gridRow.Cells.Count; j++)
            {
                Cell gridCell = gridRow.Cells[j];
                // Cells covered by a merge are written by the merging cell.
                if (gridCell.IsMerge)
                {
                    continue;
                }
                // The data row is set on the template cell before its text is read; it is null for
                // rows written once.
                gridCell.dataRow = dataRow;
                ICell cell = row.GetCell(j) ?? row.CreateCell(j);
                cell.CellStyle = getStyle(workbook, styles, gridCell);
                string text = gridCell.getPntText();
                decimal number;
                // Only field cells whose text parses as a number in the current culture become
                // numeric cells; for example, "1,234.50" in an en-US culture becomes 1234.5.
                // Everything else is stored as text, with null written as an empty string.
                if (gridCell is FieldCell && !string.IsNullOrEmpty(text) && decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                {
                    cell.SetCellValue(Convert.ToDouble(number));
                }
                else
                {
                    cell.SetCellValue(text ?? "");
                }
                // RowSpan counts the merged rows, ColSpan the merged columns plus one.
                int rows = Math.Max(gridCell.RowSpan, 1);
                // Example: RowSpan 2 and ColSpan 3 merge 2 rows by 2 columns starting at
                // (rowIndex, j). RowSpan 0 with ColSpan 0 or 1 gives 1 by 1, so no region is
                // added.
                int cols = Math.Max(gridCell.ColSpan - 1, 1);
                if (rows > 1 || cols > 1)
                {
                    sheet.AddMergedRegion(new CellRangeAddress(rowIndex, rowIndex + rows - 1, j, j + cols - 1));
                }
            }
        }

        /// <summary>
        /// Styles are cached under a border-and-alignment key such as "True|Center", so cells with
        /// the same key share one style object instead of each creating its own.
        /// </summary>
        private ICellStyle getStyle(HSSFWorkbook workbook, Dictionary<string, ICellStyle> styles, Cell gridCell)
        {
            // Any non-empty border colour becomes a thin border on all four sides; the colour
            // itself is not written.
            bool border = gridCell.BorderColor != Color.Empty;
            HorizontalAlignment align = HorizontalAlignment.Left;
            // Any alignment other than Center or Far stays Left.
            StringAlignment sa = Cell.TranslateAlignment(gridCell.Align);
            if (sa == StringAlignment.Center)
            {
                align = HorizontalAlignment.Center;
            }
            else if (sa == StringAlignment.Far)
            {
                align = HorizontalAlignment.Right;
            }
            string key = border + "|" + align;
            if (!styles.ContainsKey(key))
            {
                ICellStyle style = workbook.CreateCellStyle();
                style.Alignment = align;
                style.VerticalAlignment = VerticalAlignment.Center;
                if (border)
                {
                    style.BorderTop = BorderStyle.Thin;
                    style.BorderBottom = BorderStyle.Thin;
                    style.BorderLeft = BorderStyle.Thin;
                    style.BorderRight = BorderStyle.Thin;
                }
                styles.Add(key, style);
            }
            return styles[key];
        }
    }
}
