/*
 * Exports either the rows of a DataGridView, or a list of JSON objects laid out by that grid's
 * columns, to an .xls workbook built with NPOI, while this form shows progress. Loading the form
 * starts a worker thread on DoExport, which hands off to DoExportByData when a data list was
 * supplied. Both paths write a merged title row, a blank spacer row, an optional condition row and
 * extra text lines, a one- or two-level header, and then one row per record; only the JSON path
 * adds a totals row. Progress updates and the final success panel reach the UI through Invoke, and
 * the buttons on that panel open the saved file, reveal it in Explorer or close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Controls;
using NPOI;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using Newtonsoft.Json.Linq;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace ValteZo.Common
{
    /// <summary>
    /// Progress dialog that begins exporting as soon as it loads. Create it with one of the
    /// constructors that take arguments: the parameterless one leaves grid and strFile null, so
    /// DoExport would throw and land in its error message box.
    /// </summary>
    public class ExportExcelEx : Form
    {
        /// <summary>
        /// Text of the merged, enlarged title row at the top of the sheet.
        /// </summary>
        public string ReportTitle;
        /// <summary>
        /// Written alone in column 0 on the row after the blank spacer row, but only when it is
        /// neither null nor empty.
        /// </summary>
        public string Condition;
        /// <summary>
        /// Supplies the column order, visibility, header text, widths, formats and alignment for
        /// both paths. In the grid path it also supplies the cell values.
        /// </summary>
        private DataGridView grid;
        /// <summary>
        /// Destination path. An existing file there is replaced. The path is also shown on the
        /// success panel and used by the open-file and open-folder buttons.
        /// </summary>
        private string strFile;
        /// <summary>
        /// Optional extra text rows placed below the condition, one row per element. Null means
        /// none are written.
        /// </summary>
        private string[] Lines;
        /// <summary>
        /// When not null, values are read from these objects by each column's DataPropertyName
        /// instead of from the grid's cells.
        /// </summary>
        private List<JObject> data;
        /// <summary>
        /// Optional totals record, written as one extra row after the data rows, and only by
        /// DoExportByData.
        /// </summary>
        private JObject footer;
        private System.ComponentModel.IContainer components;
        private PictureBox pictureBox1;
        private Label lblProcess;
        public ProgressBar pBar;
        /// <summary>
        /// Result panel that is hidden at first and docked over the whole client area, so showing
        /// it covers the progress label and bar.
        /// </summary>
        private Panel pelOK;
        private Label label1;
        private Button button2;
        private Button button1;
        private Label lblInfo;
        private PictureBox pictureBox2;
        private Button button3;
        public ExportExcelEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Grid-only export with no extra text lines. It chains to the five-argument constructor
        /// with null items.
        /// </summary>
        public ExportExcelEx(string repTitle, string strCond, string strFile, DataGridView dg)
            :this(repTitle,strCond,strFile,dg,null)
        {
        }

        /// <summary>
        /// Grid path: data stays null, so DoExport reads values from the grid's cells.
        /// </summary>
        public ExportExcelEx(string repTitle, string strCond, string strFile, DataGridView dg,string[] items)
            :this()
        {
            this.Lines = items;
            this.ReportTitle = repTitle;
            this.Condition = strCond;
            this.grid = dg;
            this.strFile = strFile;
        }

        /// <summary>
        /// JSON path: data is set, so DoExport forwards to DoExportByData. The grid still provides
        /// the columns and their types.
        /// </summary>
        public ExportExcelEx(string repTitle, string strCond, string strFile, List<JObject> data,JObject footer, DataGridView dg, string[] items)
            : this()
        {
            this.data = data;
            this.footer = footer;
            this.Lines = items;
            this.ReportTitle = repTitle;
            this.Condition = strCond;
            this.grid = dg;
            this.strFile = strFile;
        }

        /// <summary>
        /// The export starts on a new thread once the form has loaded, so the dialog is visible
        /// while the workbook is built. The thread is not marked as a background thread, so it
        /// keeps the process alive until the export finishes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ThreadStart(this.DoExport));
            th.Start();
        }

        /// <summary>
        /// This and the next two setters are passed to Invoke by the worker, so the progress bar
        /// and label are changed on the UI thread.
        /// </summary>
        private void SetTaskValue(int i)
        {
            pBar.Value = i;
        }

        private void SetTaskCount(int i)
        {
            pBar.Maximum = i;
        }

        private void SetValueText(string txt)
        {
            lblProcess.Text = txt;
        }

        /// <summary>
        /// Invoked by the worker after a file write fails, so the form is closed on the UI thread.
        /// </summary>
        private void setColose()
        {
            Close();
        }

        /// <summary>
        /// Tests whether a visible column position falls inside any span's half-open range
        /// [FromCol, FromCol + ColSpan). For example, FromCol 2 with ColSpan 3 covers positions 2,
        /// 3 and 4, so position 5 returns false. An empty ColumnSpans also returns false.
        /// </summary>
        private bool ContainSpan(DataGridViewEx dgv,int colIndex)
        {
            foreach(DataGridViewEx.SpanCell sc in dgv.ColumnSpans.Values)
            {
                if(colIndex>=sc.FromCol&&colIndex<sc.FromCol+sc.ColSpan)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the sheet from the data list and the optional footer, using the grid only for
        /// layout and column types. It writes the file and shows the success panel, or reports the
        /// error and closes the form.
        /// </summary>
        private void DoExportByData()
        {
            try
            {
                // An empty list only raises an alert and returns. No file is written and the form
                // is not closed here.
                if (data.Count == 0)
                {
                    CommonUtils.alertMessage("未查询到导出的记录！");
                    return;
                }
                List<int> digitCols = new List<int>();
                List<int> dtCols = new List<int>();
                List<int> strCols = new List<int>();
                // Column types come from the DataTable behind the grid's first row, found through
                // the row's Tag or else its bound DataRowView. This needs at least one grid row
                // even though the values come from data; with none, the outer catch reports the
                // error.
                DataRow dw = grid.Rows[0].Tag as DataRow;
                if (dw == null && grid.Rows[0].DataBoundItem is DataRowView)
                {
                    dw = ((DataRowView)grid.Rows[0].DataBoundItem).Row;
                }
                if (null != dw)
                {
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        // Only visible, nonzero-width columns whose DataPropertyName exists in the
                        // table are classified. decimal, int, float and double count as numeric,
                        // DateTime as date, and every other type (long, for instance) as text.
                        // Unclassified columns fall to the format-based branch when values are
                        // written.
                        if (col.Visible && col.Width > 0 && dw.Table.Columns.Contains(col.DataPropertyName))
                        {
                            Type tp = dw.Table.Columns[col.DataPropertyName].DataType;
                            if (tp == typeof(decimal) || tp == typeof(int) || tp == typeof(float) || tp == typeof(double))
                            {
                                digitCols.Add(col.Index);
                            }
                            else if (tp == typeof(DateTime))
                            {
                                dtCols.Add(col.Index);
                            }
                            else
                            {
                                strCols.Add(col.Index);
                            }
                        }
                    }
                }
                // HSSFWorkbook produces the binary .xls format. The summary properties below are
                // fixed values.
                HSSFWorkbook workbook = new HSSFWorkbook();
                DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
                dsi.Company = "示例科技";
                workbook.DocumentSummaryInformation = dsi;
                SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
                si.Subject = "示例科技";
                workbook.SummaryInformation = si;
                ISheet sheet = workbook.CreateSheet("Sheet1");
                int rowIndex = 0;
                IRow row = sheet.CreateRow(0);
                // rowIndex is still 0 here, so the title goes into cell (0, 0).
                ICell cell = row.CreateCell(rowIndex);
                ICellStyle style = workbook.CreateCellStyle();
                style.Alignment = HorizontalAlignment.Center;
                IFont font = workbook.CreateFont();
                // NPOI measures font height in twentieths of a point, so 20 * 20 = 400 gives a
                // 20-point title.
                font.FontHeight = 20 * 20;
                style.SetFont(font);
                cell.CellStyle = style;
                cell.SetCellValue(this.ReportTitle);
                // The title is merged from column 0 to DisplayedColumnCount(true) - 1, which
                // counts the columns the grid currently shows on screen, partly shown ones
                // included. For example, 6 displayed columns give a merge over columns 0 to 5.
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, grid.DisplayedColumnCount(true) - 1));
                // This bordered, centered style is shared by every header cell, including the
                // group cells of a two-level header.
                style = workbook.CreateCellStyle();
                style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BottomBorderColor = HSSFColor.Black.Index;
                style.Alignment = HorizontalAlignment.Center;
                style.VerticalAlignment = VerticalAlignment.Center;
                // Row 1 is created empty as a spacer, so the condition, extra lines and headers
                // start at row 2.
                row = sheet.CreateRow(1);
                rowIndex = 2;
                if (!string.IsNullOrEmpty(Condition))
                {
                    row = sheet.CreateRow(rowIndex);
                    cell = row.CreateCell(0);
                    cell.SetCellValue(Condition);
                    rowIndex++;
                }
                if (this.Lines != null)
                {
                    // Each extra line takes column 0 of its own row, and rowIndex moves past each
                    // one so the header starts below the last line.
                    foreach (string ln in Lines)
                    {
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(0);
                        cell.CellStyle.Alignment = HorizontalAlignment.Left;
                        cell.SetCellValue(ln);
                        rowIndex++;
                    }
                }
                // A two-level header is used only when the grid is a DataGridViewEx with at least
                // one entry in ColumnSpans. Otherwise a single header row is written.
                bool hasColSpans = false;
                if (this.grid is DataGridViewEx)
                {
                    hasColSpans = ((DataGridViewEx)((object)grid)).ColumnSpans.Count > 0;
                }
                int i=0;
                if (hasColSpans)
                {
                    //标准列
                    DataGridViewEx dg = (this.grid as DataGridViewEx);
                    i = 0;
                    // Top header row: a visible column whose Name is a ColumnSpans key gets that
                    // span's Text, and every other visible column gets an empty bordered cell. i
                    // counts visible columns only, so it equals the sheet column.
                    IRow rowSpans = sheet.CreateRow(rowIndex);
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            if (dg.ColumnSpans.ContainsKey(col.Name))
                            {
                                ICell spanCell= rowSpans.CreateCell(i);
                                spanCell.CellStyle = style;
                                spanCell.SetCellValue(dg.ColumnSpans[col.Name].Text);
                            }
                            else
                            {
                                cell = rowSpans.CreateCell(i);
                                cell.CellStyle = style;
                            }
                            i++;
                        }
                    }
                    rowIndex++;
                    row = sheet.CreateRow(rowIndex);
                    i = 0;
                    // Second pass: a column outside every span has its header text written into
                    // the top row and merged down over both header rows, and every column also
                    // gets its header in the lower row. Example: A, B, C, D with a span keyed "B"
                    // (FromCol 1, ColSpan 2, text G) gives A and D spanning both rows, with G
                    // above B and C.
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            if (!ContainSpan(dg,i))
                            {
                                cell = rowSpans.CreateCell(i);
                                cell.SetCellValue(col.HeaderText);
                                cell.CellStyle = style;
                                cell.CellStyle.Alignment = HorizontalAlignment.Center;
                                cell.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(row.RowNum-1,row.RowNum, i, i));
                            }
                            cell = row.CreateCell(i);
                            cell.CellStyle = style;
                            cell.SetCellValue(col.HeaderText);
                            // Width is scaled from the grid's pixel width, so a 100-pixel column
                            // passes 3570 to SetColumnWidth.
                            sheet.SetColumnWidth(i, Convert.ToInt32((col.Width) * 35.7));
                            i++;
                        }
                    }
                    rowIndex++;
                    // Each span is merged across FromCol to FromCol + ColSpan - 1 on the top
                    // header row. FromCol is read as a visible-column position, the same numbering
                    // as i and ContainSpan.
                    foreach (string nm in dg.ColumnSpans.Keys)
                    {
                        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(rowSpans.RowNum, rowSpans.RowNum, dg.ColumnSpans[nm].FromCol, dg.ColumnSpans[nm].FromCol + dg.ColumnSpans[nm].ColSpan - 1));
                    }
                }
                else
                {
                    // Single header row: header text and width for each visible column in grid
                    // order, the same order and skipping rule used for the body rows so that
                    // columns line up.
                    row = sheet.CreateRow(rowIndex);
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            cell = row.CreateCell(i);
                            cell.SetCellValue(col.HeaderText);
                            cell.CellStyle = style;
                            sheet.SetColumnWidth(i, Convert.ToInt32((col.Width) * 35.7));
                            i++;
                        }
                    }
                    rowIndex++;
                }
                // Maximum becomes the record count. Value is set to the zero-based index after
                // each row, so with 50 records the bar ends at 49.
                pBar.Invoke(new SetValue(SetTaskCount), data.Count);
                pBar.Minimum = 0;
                // Caches one style per grid column, created on first use and reused for every
                // later row and the footer, so the workbook gains at most one body style per
                // visible column. The border and alignment setters below run again on the same
                // cached object for each row.
                Dictionary<DataGridViewColumn, ICellStyle> dicStyle = new Dictionary<DataGridViewColumn, ICellStyle>();
                for (int j = 0; j < data.Count; j++)
                {
                    i = 0;
                    row = sheet.CreateRow(rowIndex);
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            cell = row.CreateCell(i);
                            ICellStyle newCellStyle = null;
                            if (dicStyle.ContainsKey(col))
                            {
                                newCellStyle = dicStyle[col];
                            }
                            else
                            {
                                newCellStyle = workbook.CreateCellStyle();
                                // Format choice: exactly "yyyy-MM-dd" gets a custom workbook
                                // format, any format containing % (such as "0.0%") gets the
                                // built-in "0.00%", and everything else is looked up with
                                // GetBuiltinFormat using the grid's format string.
                                if (col.DefaultCellStyle.Format == "yyyy-MM-dd")
                                {
                                    IDataFormat format = workbook.CreateDataFormat();
                                    newCellStyle.DataFormat = format.GetFormat(col.DefaultCellStyle.Format);
                                }
                                else if (null != col.DefaultCellStyle.Format && col.DefaultCellStyle.Format.IndexOf("%") != -1)
                                {
                                    //百分比的
                                    newCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00%");
                                }
                                else
                                {
                                    newCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat(col.DefaultCellStyle.Format);
                                }
                                dicStyle.Add(col, newCellStyle);
                            }
                            newCellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BottomBorderColor = HSSFColor.Black.Index;


                            // Only MiddleCenter and MiddleRight change the horizontal alignment.
                            // Any other grid alignment leaves the style's alignment as it already
                            // is.
                            if (col.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                            {
                                newCellStyle.Alignment = HorizontalAlignment.Center;
                            }
                            else if (col.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                            {
                                newCellStyle.Alignment = HorizontalAlignment.Right;
                            }
                            newCellStyle.VerticalAlignment = VerticalAlignment.Center;
                            cell.CellStyle = newCellStyle;
                            // The value is read from the current object by the column's
                            // DataPropertyName. A null value or one whose text is empty leaves the
                            // cell blank, though it is still bordered and styled.
                            object odata = (data[j] as JObject).Value<object>(col.DataPropertyName);

                            if (null != odata && odata.ToString() != "")
                            {
                                // Numeric columns pass through CommonUtils.cDecimal and then
                                // double. If either conversion throws, the raw text is written
                                // instead, so an odd value still appears in the sheet.
                                if (digitCols.Contains(col.Index))
                                {
                                    try
                                    {
                                        cell.SetCellValue(Convert.ToDouble(CommonUtils.cDecimal(odata)));
                                    }
                                    catch
                                    {
                                        cell.SetCellValue(odata.ToString());
                                    }
                                }
                                else if (dtCols.Contains(col.Index))
                                {
                                    try
                                    {
                                        cell.SetCellValue(Convert.ToDateTime(odata));
                                    }
                                    catch
                                    {
                                        cell.SetCellValue(odata.ToString());
                                    }
                                }
                                else if (strCols.Contains(col.Index))
                                {
                                    // Format index 0 is the built-in General format. It is set on
                                    // the column's cached style, so every cell in that column
                                    // shares it from then on.
                                    cell.CellStyle.DataFormat = 0;
                                    cell.SetCellValue(odata.ToString());
                                }
                                else
                                {
                                    // Fallback for unclassified columns: a format containing "0"
                                    // (for example "#,##0.00") writes a number, while any other
                                    // format, or none, writes the value's text.
                                    if (null != col.DefaultCellStyle.Format && col.DefaultCellStyle.Format.IndexOf("0") != -1)
                                    {
                                        cell.SetCellValue(Convert.ToDouble(CommonUtils.cDecimal(odata)));
                                    }
                                    else
                                    {
                                        cell.SetCellValue(odata.ToString());
                                    }
                                }
                            }
                            i++;
                        }
                    }
                    rowIndex++;
                    // Progress is reported after each row: the bar gets j, and the label shows j +
                    // 1 over the total, e.g. 1/50 after the first row.
                    this.pBar.Invoke(new SetValue(SetTaskValue), j);
                    this.lblProcess.Invoke(new SetText(SetValueText), new object[] { "当前进度：" + (j + 1).ToString() + "/" + data.Count.ToString() });
                }
                // Totals row, written directly after the last data row with the same cached column
                // styles and the same value rules as the body.
                if (null != footer)
                {
                    i = 0;
                    row = sheet.CreateRow(rowIndex);
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            cell = row.CreateCell(i);
                            ICellStyle newCellStyle = null;
                            if (dicStyle.ContainsKey(col))
                            {
                                newCellStyle = dicStyle[col];
                            }
                            else
                            {
                                newCellStyle = workbook.CreateCellStyle();
                                if (col.DefaultCellStyle.Format == "yyyy-MM-dd")
                                {
                                    IDataFormat format = workbook.CreateDataFormat();
                                    newCellStyle.DataFormat = format.GetFormat(col.DefaultCellStyle.Format);
                                }
                                else if (null != col.DefaultCellStyle.Format && col.DefaultCellStyle.Format.IndexOf("%") != -1)
                                {
                                    //百分比的
                                    newCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00%");
                                }
                                else
                                {
                                    newCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat(col.DefaultCellStyle.Format);
                                }
                                dicStyle.Add(col, newCellStyle);
                            }
                            newCellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BottomBorderColor = HSSFColor.Black.Index;


                            if (col.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                            {
                                newCellStyle.Alignment = HorizontalAlignment.Center;
                            }
                            else if (col.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                            {
                                newCellStyle.Alignment = HorizontalAlignment.Right;
                            }
                            newCellStyle.VerticalAlignment = VerticalAlignment.Center;
                            cell.CellStyle = newCellStyle;
                            // Values come from the footer object by DataPropertyName, so columns
                            // missing from it stay blank.
                            object odata = footer.Value<object>(col.DataPropertyName);

                            if (null != odata && odata.ToString() != "")
                            {
                                if (digitCols.Contains(col.Index))
                                {
                                    try
                                    {
                                        cell.SetCellValue(Convert.ToDouble(CommonUtils.cDecimal(odata)));
                                    }
                                    catch
                                    {
                                        cell.SetCellValue(odata.ToString());
                                    }
                                }
                                else if (dtCols.Contains(col.Index))
                                {
                                    try
                                    {
                                        cell.SetCellValue(Convert.ToDateTime(odata));
                                    }
                                    catch
                                    {
                                        cell.SetCellValue(odata.ToString());
                                    }
                                }
                                else if (strCols.Contains(col.Index))
                                {
                                    cell.CellStyle.DataFormat = 0;
                                    cell.SetCellValue(odata.ToString());
                                }
                                else
                                {
                                    if (null != col.DefaultCellStyle.Format && col.DefaultCellStyle.Format.IndexOf("0") != -1)
                                    {
                                        cell.SetCellValue(Convert.ToDouble(CommonUtils.cDecimal(odata)));
                                    }
                                    else
                                    {
                                        cell.SetCellValue(odata.ToString());
                                    }
                                }
                            }
                            // The first visible column always holds a fixed label, which replaces
                            // any footer value that was written there.
                            if (i == 0)
                            {
                                cell.SetCellValue("合计");
                            }
                            i++;
                        }
                    }
                }

                try
                {
                    // FileMode.Create creates the file or truncates an existing one before the
                    // workbook is written.
                    FileStream file = new FileStream(strFile, FileMode.Create);
                    workbook.Write(file);
                    file.Close();
                }
                catch (Exception ex)
                {
                    // On a write failure the message is shown, the form is closed through Invoke,
                    // and the return skips the success panel.
                    MessageBox.Show(ex.Message);
                    this.Invoke(new doTask(setColose));
                    return;
                }
                // Reached only after a successful write. The panel with the saved path replaces
                // the progress view.
                this.Invoke(new doTask(showPelOK));
            }
            catch (Exception ex)
            {
                // Any other exception during the build shows an error box and then tries to close
                // the form. Exceptions from that Close are swallowed.
                MessageBox.Show(ex.Message, "导出错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try
                {
                    Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Entry point run on the worker thread started in OnLoad. With data set it defers entirely
        /// to DoExportByData; otherwise it builds the same layout from the grid's own rows, without
        /// a totals row.
        /// </summary>
        public void DoExport()
        {
            if (this.data != null)
            {
                this.DoExportByData();
                return;
            }
            try
            {
                // An empty grid only raises an alert and returns, with no file written.
                if (grid.Rows.Count == 0)
                {
                    CommonUtils.alertMessage("未查询到导出的记录！");
                    return;
                }
                List<int> digitCols = new List<int>();
                List<int> dtCols = new List<int>();
                List<int> strCols = new List<int>();
                // Column types are read from the DataTable behind the first grid row, as in the
                // JSON path. If no DataRow is found, no column is classified and every value goes
                // through the format-based fallback.
                DataRow dw = grid.Rows[0].Tag as DataRow;
                if (dw == null && grid.Rows[0].DataBoundItem is DataRowView)
                {
                    dw = ((DataRowView)grid.Rows[0].DataBoundItem).Row;
                }
                if (null != dw)
                {
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible && col.Width > 0 && dw.Table.Columns.Contains(col.DataPropertyName))
                        {
                            Type tp = dw.Table.Columns[col.DataPropertyName].DataType;
                            if (tp == typeof(decimal) || tp == typeof(int) || tp == typeof(float)||tp==typeof(double))
                            {
                                digitCols.Add(col.Index);
                            }
                            else if (tp == typeof(DateTime))
                            {
                                dtCols.Add(col.Index);
                            }
                            else
                            {
                                strCols.Add(col.Index); 
                            }
                        }
                    }
                }
                HSSFWorkbook workbook = new HSSFWorkbook();
                DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
                dsi.Company = "示例科技";
                workbook.DocumentSummaryInformation = dsi;
                SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
                si.Subject = "示例科技";
                workbook.SummaryInformation = si;
                ISheet sheet = workbook.CreateSheet("Sheet1");
                int rowIndex = 0;
                IRow row = sheet.CreateRow(0);
                ICell cell = row.CreateCell(rowIndex);
                ICellStyle style = workbook.CreateCellStyle();
                style.Alignment = HorizontalAlignment.Center;
                IFont font = workbook.CreateFont();
                font.FontHeight = 20 * 20;
                style.SetFont(font);
                cell.CellStyle = style;
                cell.SetCellValue(this.ReportTitle);
                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(0, 0, 0, grid.DisplayedColumnCount(true) - 1));
                style = workbook.CreateCellStyle();
                style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                style.BottomBorderColor = HSSFColor.Black.Index;
                style.Alignment = HorizontalAlignment.Center;
                style.VerticalAlignment = VerticalAlignment.Center;
                // Same layout as the JSON path: row 1 is a blank spacer, and the condition and
                // extra lines start at row 2.
                row = sheet.CreateRow(1);
                rowIndex = 2;
                if (!string.IsNullOrEmpty(Condition))
                {
                    row = sheet.CreateRow(rowIndex);
                    cell = row.CreateCell(0);
                    cell.SetCellValue(Condition);
                    rowIndex++;
                }
                if (this.Lines != null)
                {
                    foreach (string ln in Lines)
                    {
                        row = sheet.CreateRow(rowIndex);
                        cell = row.CreateCell(0);
                        cell.CellStyle.Alignment = HorizontalAlignment.Left;
                        cell.SetCellValue(ln);
                        rowIndex++;
                    }
                }
                bool hasColSpans = false;
                if (this.grid is DataGridViewEx)
                {
                    hasColSpans = ((DataGridViewEx)((object)grid)).ColumnSpans.Count > 0;
                }
                int i=0;
                // The header logic matches the JSON path, so spans are keyed by column Name and
                // their FromCol values count visible columns.
                if (hasColSpans)
                {
                    //标准列
                    DataGridViewEx dg = (this.grid as DataGridViewEx);
                    i = 0;
                    IRow rowSpans = sheet.CreateRow(rowIndex);
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            if (dg.ColumnSpans.ContainsKey(col.Name))
                            {
                                ICell spanCell= rowSpans.CreateCell(i);
                                spanCell.CellStyle = style;
                                spanCell.SetCellValue(dg.ColumnSpans[col.Name].Text);
                            }
                            else
                            {
                                cell = rowSpans.CreateCell(i);
                                cell.CellStyle = style;
                            }
                            i++;
                        }
                    }
                    rowIndex++;
                    row = sheet.CreateRow(rowIndex);
                    i = 0;
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            if (!ContainSpan(dg,i))
                            {
                                cell = rowSpans.CreateCell(i);
                                cell.SetCellValue(col.HeaderText);
                                cell.CellStyle = style;
                                cell.CellStyle.Alignment = HorizontalAlignment.Center;
                                cell.CellStyle.VerticalAlignment = VerticalAlignment.Center;
                                sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(row.RowNum-1,row.RowNum, i, i));
                            }
                            cell = row.CreateCell(i);
                            cell.CellStyle = style;
                            cell.SetCellValue(col.HeaderText);
                            sheet.SetColumnWidth(i, Convert.ToInt32((col.Width) * 35.7));
                            i++;
                        }
                    }
                    rowIndex++;
                    foreach (string nm in dg.ColumnSpans.Keys)
                    {
                        sheet.AddMergedRegion(new NPOI.SS.Util.CellRangeAddress(rowSpans.RowNum, rowSpans.RowNum, dg.ColumnSpans[nm].FromCol, dg.ColumnSpans[nm].FromCol + dg.ColumnSpans[nm].ColSpan - 1));
                    }
                }
                else
                {
                    row = sheet.CreateRow(rowIndex);
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            cell = row.CreateCell(i);
                            cell.SetCellValue(col.HeaderText);
                            cell.CellStyle = style;
                            sheet.SetColumnWidth(i, Convert.ToInt32((col.Width) * 35.7));
                            i++;
                        }
                    }
                    rowIndex++;
                }
                // The progress total here is grid.Rows.Count, which includes any rows the grid
                // holds, such as an add-new row if the grid shows one.
                pBar.Invoke(new SetValue(SetTaskCount), grid.Rows.Count);
                pBar.Minimum = 0;
                // Same per-column style cache as the JSON path, shared across all rows of this
                // export.
                Dictionary<DataGridViewColumn, ICellStyle> dicStyle = new Dictionary<DataGridViewColumn, ICellStyle>();
                for (int j = 0; j < grid.Rows.Count; j++)
                {
                    i = 0;
                    row = sheet.CreateRow(rowIndex);
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.Visible)
                        {
                            cell = row.CreateCell(i);
                            ICellStyle newCellStyle = null;
                            if (dicStyle.ContainsKey(col))
                            {
                                newCellStyle = dicStyle[col];
                            }
                            else
                            {
                                newCellStyle = workbook.CreateCellStyle();
                                if (col.DefaultCellStyle.Format == "yyyy-MM-dd")
                                {
                                    IDataFormat format = workbook.CreateDataFormat();
                                    newCellStyle.DataFormat = format.GetFormat(col.DefaultCellStyle.Format);
                                }
                                else if (null != col.DefaultCellStyle.Format && col.DefaultCellStyle.Format.IndexOf("%") != -1)
                                {
                                    //百分比的
                                    newCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat("0.00%");
                                }
                                else
                                {
                                    newCellStyle.DataFormat = HSSFDataFormat.GetBuiltinFormat(col.DefaultCellStyle.Format);
                                }
                                dicStyle.Add(col, newCellStyle);
                            }
                            newCellStyle.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                            newCellStyle.BottomBorderColor = HSSFColor.Black.Index;


                            if (col.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleCenter)
                            {
                                newCellStyle.Alignment = HorizontalAlignment.Center;
                            }
                            else if (col.DefaultCellStyle.Alignment == DataGridViewContentAlignment.MiddleRight)
                            {
                                newCellStyle.Alignment = HorizontalAlignment.Right;
                            }
                            newCellStyle.VerticalAlignment = VerticalAlignment.Center;
                            cell.CellStyle = newCellStyle;

                            // Grid values come from FormattedValue, the text shown after the
                            // column's format is applied, so numeric and date columns parse that
                            // text again through cDecimal or ToDateTime.
                            if (grid.Rows[j].Cells[col.Index].FormattedValue != null && grid.Rows[j].Cells[col.Index].FormattedValue != (object)"")
                            {
                                if (digitCols.Contains(col.Index))
                                {
                                    try
                                    {
                                        cell.SetCellValue(Convert.ToDouble(CommonUtils.cDecimal(grid.Rows[j].Cells[col.Index].FormattedValue)));
                                    }
                                    catch
                                    {
                                        cell.SetCellValue(grid.Rows[j].Cells[col.Index].FormattedValue.ToString());
                                    }
                                }
                                else if (dtCols.Contains(col.Index))
                                {
                                    try
                                    {
                                        cell.SetCellValue(Convert.ToDateTime(grid.Rows[j].Cells[col.Index].FormattedValue));
                                    }
                                    catch
                                    {
                                        cell.SetCellValue(grid.Rows[j].Cells[col.Index].FormattedValue.ToString());
                                    }
                                }
                                else if (strCols.Contains(col.Index))
                                {
                                    // Text columns switch their cached style to General before the
                                    // formatted text is written.
                                    cell.CellStyle.DataFormat = 0;
                                    cell.SetCellValue(grid.Rows[j].Cells[col.Index].FormattedValue.ToString());
                                }
                                else
                                {
                                    if (null != col.DefaultCellStyle.Format && col.DefaultCellStyle.Format.IndexOf("0") != -1)
                                    {
                                        // Unlike the other branches, the numeric fallback converts
                                        // the cell's underlying Value rather than its formatted
                                        // text.
                                        cell.SetCellValue(Convert.ToDouble(CommonUtils.cDecimal(grid.Rows[j].Cells[col.Index].Value)));
                                    }
                                    else
                                    {
                                        cell.SetCellValue(grid.Rows[j].Cells[col.Index].FormattedValue.ToString());
                                    }
                                }
                            }
                            i++;
                        }
                    }
                    rowIndex++;
                    // As in the JSON path, the bar value trails the label by one because j is
                    // zero-based.
                    this.pBar.Invoke(new SetValue(SetTaskValue), j);
                    this.lblProcess.Invoke(new SetText(SetValueText), new object[] { "当前进度：" + (j + 1).ToString() + "/" + grid.Rows.Count.ToString() });
                }

                try
                {
                    FileStream file = new FileStream(strFile, FileMode.Create);
                    workbook.Write(file);
                    file.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    this.Invoke(new doTask(setColose));
                    return;
                }
                // Shows the saved path on the UI thread once the file has been written.
                this.Invoke(new doTask(showPelOK));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "导出错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                try
                {
                    Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Must run on the UI thread, which is why the worker reaches it through Invoke. It puts
        /// the path into lblInfo and reveals the panel over the progress controls.
        /// </summary>
        private void showPelOK()
        {
            lblInfo.Text = strFile;
            pelOK.Visible = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the saved file with the shell's default program for it. Any failure, such as no
        /// associated program, is ignored.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(strFile);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts Explorer with /select and the quoted path, so the containing folder opens with
        /// the file highlighted. Failures are ignored.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process(); //创建进程对像 
                p.StartInfo.FileName = "explorer.exe";
                p.StartInfo.Arguments = "/select,\"" + strFile + "\"";
                p.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer container if one exists, then the form's own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the progress view (icon, status label, bar) and the result panel (path label,
        /// open file, open folder and close buttons). The panel starts hidden and is docked to fill
        /// the form, so it overlays the progress view when shown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportExcelEx));
            this.pictureBox1 = new PictureBox();
            this.lblProcess = new Label();
            this.pBar = new ProgressBar();
            this.pelOK = new Panel();
            this.label1 = new Label();
            this.button2 = new Button();
            this.button1 = new Button();
            this.lblInfo = new Label();
            this.pictureBox2 = new PictureBox();
            this.button3 = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pelOK.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(25, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblProcess
            // 
            this.lblProcess.AutoSize = true;
            this.lblProcess.Location = new Point(83, 31);
            this.lblProcess.Name = "lblProcess";
            this.lblProcess.Size = new Size(143, 12);
            this.lblProcess.TabIndex = 1;
            this.lblProcess.Text = "正在准备导出至Excel ...";
            // 
            // pBar
            // 
            this.pBar.Location = new Point(85, 55);
            this.pBar.Name = "pBar";
            this.pBar.Size = new Size(281, 23);
            this.pBar.TabIndex = 2;
            // 
            // pelOK
            // 
            this.pelOK.Controls.Add(this.button3);
            this.pelOK.Controls.Add(this.label1);
            this.pelOK.Controls.Add(this.button2);
            this.pelOK.Controls.Add(this.button1);
            this.pelOK.Controls.Add(this.lblInfo);
            this.pelOK.Controls.Add(this.pictureBox2);
            this.pelOK.Dock = DockStyle.Fill;
            this.pelOK.Location = new Point(0, 0);
            this.pelOK.Name = "pelOK";
            this.pelOK.Size = new Size(410, 112);
            this.pelOK.TabIndex = 7;
            this.pelOK.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(65, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(113, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "导出成功，保存至：";
            // 
            // button2
            // 
            this.button2.Location = new Point(297, 78);
            this.button2.Name = "button2";
            this.button2.Size = new Size(69, 23);
            this.button2.TabIndex = 2;
            this.button2.Text = "关闭(&C)";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(108, 78);
            this.button1.Name = "button1";
            this.button1.Size = new Size(74, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "打开文件";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new Point(67, 31);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(323, 43);
            this.lblInfo.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new Point(27, 18);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(20, 22);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // button3
            // 
            this.button3.Location = new Point(188, 78);
            this.button3.Name = "button3";
            this.button3.Size = new Size(103, 23);
            this.button3.TabIndex = 4;
            this.button3.Text = "打开所在文件夹";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // ExportExcel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 112);
            this.Controls.Add(this.pelOK);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportExcel";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导出至Excel ...";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pelOK.ResumeLayout(false);
            this.pelOK.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
