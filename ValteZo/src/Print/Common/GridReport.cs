/*
 * Prints or previews a DataGridView as a paged report, with title and header lines repeated above
 * the grid on every page. Header lines are added with AddRow and AddItem, and the grid is handed
 * to the GridReportSource in RepSource. PrintView or Print then sets the source's Bottom, splits
 * the rows into pages, measures and places the header items, and hooks a new PrintDocument. Each
 * PrintPage event draws every header item and then one page of grid rows, with curPage shared
 * between BeginPrint and PrintPage. The landscape choice is stored per FormID through
 * LocalProfileData and swaps the page width and height.
 */
using System;
using System.Collections.Generic;
using ValteZo.Common;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.Common
{
    public class GridReport
    {
        //报表左边距
        public int LeftMargin = 5;
        //右边距
        public int RightMargin = 5;
        //上边距
        public int TopMargin = 5;
        //表宽
        int _pageWidth = 827;
        //表高
        int _pageHeight = 1168;
        //表上的项字体
        public Font OutFont = new Font("宋体", 9);
        //表体的字体
        public Font BodyFont = new Font("宋体", 9);
        //记录表上的项
        System.Collections.Generic.List<RepRow> arrOutRow = new System.Collections.Generic.List<RepRow>();
        //记录表上的项
        System.Collections.Generic.List<RepItem> arrOutItem = new System.Collections.Generic.List<RepItem>();

        //GridReportSource对象
        GridReportSource _repSource =new  GridReportSource();
        public int BodyTop = 0;
        /// <summary>
        /// Public so the static helpers can set it directly. Assigning FormID later can overwrite
        /// it with the value stored for that form.
        /// </summary>
        public bool isLandscape = false;
        private string _FormID;
        /// <summary>
        /// Setting a non-empty id loads that form's stored orientation, so a saved choice wins over
        /// any isLandscape value assigned earlier. An id with no stored value leaves isLandscape
        /// unchanged.
        /// </summary>
        public string FormID
        {
            get { return _FormID; }
            set { 
                _FormID = value;
                if (!string.IsNullOrEmpty(value))
                {
                    // getAttribValue returns an empty string when nothing is stored, which the
                    // check below treats as "keep the current orientation".
                    string landscape = LocalProfileData.own().getAttribValue(FormID, "PNT_LANDSCAPE");
                    if (!string.IsNullOrEmpty(landscape))
                    {
                        // bool.Parse accepts only "True" or "False" in any letter case and throws
                        // FormatException on any other text.
                        isLandscape = bool.Parse(landscape);
                    }
                }
            }
        }
        /// <summary>
        /// Persists the choice under FormID and applies it. Without a FormID nothing happens, and
        /// even isLandscape keeps its old value.
        /// </summary>
        public void setLandscape(bool value)
        {
            if (!string.IsNullOrEmpty(_FormID))
            {
                LocalProfileData.own().setAttribValue(FormID, "PNT_LANDSCAPE", value.ToString());
                isLandscape = value;
            }
        }
        /// <summary>
        /// In landscape the stored sizes swap, so the page is 1168 wide and 827 high instead of 827
        /// by 1168. Both sizes are in PaperSize units of hundredths of an inch.
        /// </summary>
        public int pageWidth
        {
            get {
                if (isLandscape)
                    return _pageHeight;
                else
                    return _pageWidth;
            }
        }
        public int pageHeight
        {
            get
            {
                if (isLandscape)
                {
                    return _pageWidth;
                }
                else
                {
                    return _pageHeight;
                }
            }
        }

        /// <summary>
        /// Tokens meant to sit inside header text, as in the page label built by the static
        /// helpers. Every item and row is given the current page and the page count before it
        /// draws.
        /// </summary>
        public static string PAGENUM = "&PAGE&";
        public static string PAGES = "&PAGES&";
        /// <summary>
        /// 添加一个报表行
        /// </summary>
        /// <param name="Top"></param>
        /// <param name="LeftStr"></param>
        /// <param name="MiddStr"></param>
        /// <param name="RightStr"></param>
        public void AddRow(int Top, Font font, string LeftStr, string MiddStr, string RightStr)
        {
            // All three parts get X 0 and the caller's font only for now. InitialOutFormat later
            // sets their X from the measured widths and replaces the font with OutFont.
            RepRow row = new RepRow();

            RepItem item = new RepItem();
            item.Font = font;
            item.Text = LeftStr;
            item.Location = new Point(0, Top);
            row.LeftItem = item;
            
            item =new RepItem();
            item.Font = font;
            item.Text=MiddStr;
            item.Location =new Point(0,Top);
            row.MiddItem = item;

             item = new RepItem();
            item.Font = font;
            item.Text = RightStr;
            row.RightItem = item;
             item.Location = new Point(0, Top);

            arrOutRow.Add(row);
        }
        /// <summary>
        ///  添加一个独占的文本项
        /// </summary>
        /// <param name="font"></param>
        /// <param name="Text"></param>
        /// <param name="location"></param>
        /// <param name="Align"></param>
        /// <returns></returns>
        public RepItem AddItem(Font font, string Text, Point location, StringAlignment Align)
        {
            // The item keeps the caller's location and font. Its size is set in InitialOutFormat
            // to the full page width, so StringAlignment.Center centres the text across the page.
            RepItem item = new RepItem();
            item.Location = location;
            item.Text = Text;
            item.Font = font;
            item.Align = Align;
            arrOutItem.Add(item);
            return item;
        }
        // 初始化格式
        void InitialOutFormat(Graphics g)
        {
            // Must run after all rows and items have been added and before printing, because it
            // fixes their final X positions and sizes.
            int outRowTop = TopMargin;
            foreach (RepItem item in arrOutItem)
            {
                // Height is the font height plus 2 pixels. Width is the whole page width in the
                // current orientation.
                item.Size = new Size(pageWidth, item.Font.Height + 2);
            }
            int iMaxLeft = 0, iMaxMiddle = 0, iMaxRight = 0, width;
            //先取三个最大值
            for (int iRow = 0; iRow < arrOutRow.Count; iRow++)
            {
                RepRow row = arrOutRow[iRow];
                if (row.LeftItem != null)
                {
                    // Widths are measured with OutFont, not the font each item was created with,
                    // because every part is switched to OutFont below.
                    width = (int)g.MeasureString(row.LeftItem.Text, OutFont).Width;
                    if (width > iMaxLeft)
                    {
                        iMaxLeft = width;
                    }
                }
                if (row.MiddItem != null)
                {
                    width = (int)g.MeasureString(row.MiddItem.Text, OutFont).Width;
                    if (width > iMaxMiddle)
                    {
                        iMaxMiddle = width;
                    }
                }
                if (row.RightItem != null)
                {
                    width = (int)g.MeasureString(row.RightItem.Text, OutFont).Width;
                    if (width > iMaxRight)
                    {
                        iMaxRight = width;
                    }
                }
            }
            //再设置项新坐标
            for (int iRow = 0; iRow < arrOutRow.Count; iRow++)
            {
                RepRow row = arrOutRow[iRow];
                if (row.LeftItem != null)
                {
                    row.LeftItem.Location = new Point(LeftMargin, row.LeftItem.Location.Y);
                    row.LeftItem.Font = OutFont;
                }
                if (row.MiddItem != null)
                {
                    // Every middle part uses the same X, centring the widest middle text. Example:
                    // portrait width 827 and widest middle 100 gives X 363. Empty middle text
                    // measures about 0, giving 413.
                    row.MiddItem.Location = new Point((pageWidth - iMaxMiddle) / 2, row.MiddItem.Location.Y);
                    row.MiddItem.Font = OutFont;
                }
                if (row.RightItem != null)
                {
                    // Every right part ends at the same right edge, set by the widest right text.
                    // Example: width 827, widest 120 and RightMargin 50 give X 657.
                    row.RightItem.Location = new Point(pageWidth - iMaxRight - RightMargin, row.RightItem.Location.Y);
                    row.RightItem.Font = OutFont;
                }
                outRowTop += BodyFont.Height + 4;
            }
        }
        /// <summary>
        ///  实现更灵活地打印需求
        /// </summary>
        public GridReportSource RepSource
        {
            // Swapping the source replaces the grid, fonts and paging state used by both PrintView
            // and Print.
            get { return _repSource; }
            set { _repSource = value; }
        }

        public void PrintView()
        {

            // The paper is always 827 by 1168. Orientation comes from the Landscape setting below,
            // not from the paper size.
            PrintDocument pDoc = new PrintDocument();
            pDoc.DefaultPageSettings.PaperSize = new PaperSize("A4", _pageWidth, _pageHeight);
            if (!isLandscape)
            {
                // Bottom is the height allowed for grid rows on each page. It is counted from the
                // first row, so 200 is kept for the header lines and the margins. In landscape the
                // shorter side is used.
                _repSource.Bottom = _pageHeight - 200;
            }
            else
            {
                _repSource.Bottom = _pageWidth - 200;
            }
            // Pages must exist before the preview form is built, since the form is given the last
            // page index, Pages.Count - 1.
            _repSource.CalculatePages();
            frmReportPrintView frm = new frmReportPrintView(this, pDoc, _repSource.Pages.Count - 1);
            frm.WindowState = FormWindowState.Maximized;
            // The form's Graphics is used only to measure header text for placing it.
            InitialOutFormat(frm.CreateGraphics());
            pDoc.DefaultPageSettings.Landscape = isLandscape;
            // A new PrintDocument is made on each call, so each set of handlers is attached only
            // once.
            pDoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
            pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
            frm.ShowDialog();
        }
        public void Print()
        {
            // Unlike the preview, only 100 is kept below the rows, so each printed page can hold
            // more rows.
            PrintDocument pDoc = new PrintDocument();
            pDoc.DefaultPageSettings.PaperSize = new PaperSize("A4", _pageWidth, _pageHeight);
            if (!isLandscape)
            {
                _repSource.Bottom = _pageHeight - 100;
            }
            else
            {
                _repSource.Bottom = _pageWidth - 100;
            }
            frmPrinterDialog fpd = new frmPrinterDialog(pDoc);
            if (fpd.ShowDialog() == DialogResult.OK)
            {
                // Paging and layout run only after the user confirms the printer dialog.
                // Cancelling leaves the report unchanged.
                _repSource.CalculatePages();
                InitialOutFormat(fpd.CreateGraphics());
                pDoc.DefaultPageSettings.Landscape = isLandscape;
                pDoc.BeginPrint += new PrintEventHandler(pDoc_BeginPrint);
                pDoc.PrintPage += new PrintPageEventHandler(pDoc_PrintPage);
                pDoc.Print();
            }
        }
        /// <summary>
        /// 1-based page being drawn. It is shared by the two handlers below and advanced once per
        /// PrintPage event.
        /// </summary>
        int curPage = 0;
        void pDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            // Resetting here lets each new print run, including repeated preview renders, start
            // again at page 1.
            curPage = 1;
        }

        void pDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Header items and rows are drawn on every page, before the grid, with the current
            // page number and the page count.
            foreach (RepItem row in arrOutItem)
            {
                row.CurrentPage = curPage;
                row.Pages = _repSource.Pages.Count;
                row.Draw(e.Graphics);
            }
            foreach (RepRow row in arrOutRow)
            {
                row.SetPageInfo(curPage, _repSource.Pages.Count);
                row.Draw(e.Graphics);
            }
            // Example with 3 pages: the first event draws page 1, sets HasMorePages and moves to
            // 2; the third draws page 3 and leaves HasMorePages false, ending the job. With 0
            // pages only the header is drawn.
            if (curPage <= _repSource.Pages.Count)
            {
                _repSource.currentPage = curPage;
                this.RepSource.Draw(e.Graphics);
                if (curPage < _repSource.Pages.Count)
                {
                    e.HasMorePages = true;
                }
                curPage++;
            }
        }

        public static void PrintView(string FormID, string Title, string Condtion,bool isLandscape, DataGridView dgv, int Left)
        {
            // An empty grid shows a message and prints nothing, so paging never runs with zero
            // rows.
            if (dgv.Rows.Count == 0)
            {
                CommonUtils.alertMessage("没有发现可打印的数据！");
                return;
            }
            GridReport gr = new GridReport();
            gr.isLandscape = isLandscape;
            gr.LeftMargin = 70;
            gr.RightMargin = 50;
            gr.AddItem(new Font("黑体", 15, FontStyle.Bold), Title, new Point(0, 30), StringAlignment.Center);
            if (!string.IsNullOrEmpty(Condtion))
            {
                // Layout: title at Y 30, the page label at Y 70 (only when a condition is given),
                // and the condition with the print time at Y 90. The grid starts at Y 100.
                gr.AddRow(70, new Font("宋体", 9), "", null, "第" + GridReport.PAGENUM + "页/共" + GridReport.PAGES + "页");
            }
            gr.AddRow(90, new Font("宋体", 9), Condtion, "", "打印时间：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            gr.BodyTop = 100;
            // Set after isLandscape, so a stored orientation for this form replaces the argument.
            gr.FormID = FormID;
            gr.RepSource.DataGridView = dgv;
            gr.RepSource.Left = Left;
            gr.RepSource.Top = 100;
            gr.RepSource.HeaderFont = new Font("黑体", 9, FontStyle.Bold);
            gr.RepSource.DetailFont = new Font("黑体", 9, FontStyle.Regular);
            // Plain grids are drawn with no extra row spacing, so the borders of adjacent rows
            // meet. DataGridViewEx grids keep the default spacing.
            if (!(dgv is ValteZo.Controls.DataGridViewEx))
            {
                gr.RepSource.FlateHeight = 0;
            }
            gr.PrintView();
        }
        public static void Print(string FormID, string Title,string Condtion, bool isLandscape, DataGridView dgv, int Left)
        {
            if (dgv.Rows.Count == 0)
            {
                CommonUtils.alertMessage("没有发现可打印的数据！");
                return;
            }
            GridReport gr = new GridReport();
            gr.isLandscape = isLandscape;
            gr.LeftMargin = 70;
            gr.RightMargin = 50;
            gr.AddItem(new Font("黑体", 15, FontStyle.Bold), Title, new Point(0, 30), StringAlignment.Center);
            if (!string.IsNullOrEmpty(Condtion))
            {
                // Unlike the preview, the condition shares the Y 70 row with the page label, and
                // the print time moves to the left of the Y 90 row. FlateHeight is left at its
                // default here.
                gr.AddRow(70, new Font("宋体", 9), Condtion, null, "第" + GridReport.PAGENUM + "页/共" + GridReport.PAGES + "页");
            }
            gr.AddRow(90, new Font("宋体", 9), "打印时间：" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"), "", "");
            gr.BodyTop = 100;
            gr.FormID = FormID;
            gr.RepSource.DataGridView = dgv;
            gr.RepSource.Left = Left;
            gr.RepSource.Top = 100;
            gr.RepSource.HeaderFont = new Font("黑体", 9, FontStyle.Bold);
            gr.RepSource.DetailFont = new Font("黑体", 9, FontStyle.Regular);
            gr.Print();
        }
        // 导出EXCEL
        public static void ExportExcel(string repTitle, string strCond, DataGridView dv, string[] Lines, string fileName)
        {
            // The dialog offers only .xls files and starts with the given file name, or none when
            // it is null.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel File(*.xls)|*.xls";
            saveFileDialog1.FileName = fileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The export runs in its own modal form, which is disposed once it closes.
                // Cancelling the save dialog exports nothing.
                ValteZo.Common.ExportExcelEx excel = new ValteZo.Common.ExportExcelEx(repTitle, strCond, saveFileDialog1.FileName, dv, Lines);
                excel.ShowDialog();
                excel.Dispose();
            }
        }
        public static void ExportExcel(string repTitle, string strCond, DataGridView dv)
        {
            // Passes no extra lines and no suggested file name.
            ExportExcel(repTitle, strCond, dv, null, null);
        }
        public static void ExportExcel(string repTitle, string strCond, DataGridView dv, string fileName)
        {
            ExportExcel(repTitle, strCond, dv, null, fileName);
        }
    }
}
