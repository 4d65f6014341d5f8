using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValteZo.Print.Common
{
    /// <summary>
    /// 列表打印预览：pages 0 to lastPageIndex of the report; 横向 switches the saved orientation
    /// and lays the report out again; 打印 prints the report.
    /// </summary>
    public partial class frmReportPrintView : Form
    {
        private GridReport report;
        private PrintDocument doc;
        private int lastPageIndex;

        public frmReportPrintView()
        {
            InitializeComponent();
        }

        public frmReportPrintView(GridReport report, PrintDocument doc, int lastPageIndex)
            : this()
        {
            this.report = report;
            this.doc = doc;
            this.lastPageIndex = lastPageIndex;
            this.tsbLandscape.Checked = report.isLandscape;
            this.ppcPreview.Document = doc;
            showPage();
        }

        private void showPage()
        {
            tslPage.Text = string.Format("第 {0} 页 / 共 {1} 页", ppcPreview.StartPage + 1, lastPageIndex + 1);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            report.Print();
        }

        private void tsbLandscape_Click(object sender, EventArgs e)
        {
            // The page breaks and the header positions depend on the orientation, so the report
            // is laid out and previewed again in the new one.
            report.setLandscape(!report.isLandscape);
            this.Hide();
            report.PrintView();
            this.Close();
        }

        private void tsbPrev_Click(object sender, EventArgs e)
        {
            if (ppcPreview.StartPage > 0)
            {
                ppcPreview.StartPage--;
                showPage();
            }
        }

        private void tsbNext_Click(object sender, EventArgs e)
        {
            if (ppcPreview.StartPage < lastPageIndex)
            {
                ppcPreview.StartPage++;
                showPage();
            }
        }

        private void tscZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tscZoom.SelectedIndex == 0)
            {
                ppcPreview.AutoZoom = true;
            }
            else
            {
                ppcPreview.Zoom = Convert.ToDouble(tscZoom.Text.TrimEnd('%')) / 100;
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
