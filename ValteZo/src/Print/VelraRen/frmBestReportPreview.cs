/*
 * Shows a grid's print document in a preview control with a page counter, page stepping, zoom and
 * a print button. The constructor hooks EndPrint before handing the document to the control, so
 * the counter is filled once the pages have been rendered. Stepping changes only the control's
 * StartPage and the counter, while printing goes through the grid itself.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// 打印预览：shows the pages of the grid's print document; 打印 prints the grid.
    /// </summary>
    public partial class frmBestReportPreview : Form
    {
        private Grid grid;
        private PrintDocument doc;

        public frmBestReportPreview()
        {
            InitializeComponent();
        }

        public frmBestReportPreview(Grid grid, PrintDocument doc)
            : this()
        {
            this.grid = grid;
            this.doc = doc;
            // Read once here, so a later change to AllowPrint does not update the button.
            this.tsbPrint.Enabled = grid.BestReportAction.AllowPrint;
            // The pages are known once the preview has rendered the document.
            doc.EndPrint += new PrintEventHandler(doc_EndPrint);
            this.ppcPreview.Document = doc;
        }

        private void doc_EndPrint(object sender, PrintEventArgs e)
        {
            showPage();
        }

        private void showPage()
        {
            // StartPage is zero-based: StartPage 0 with 3 pages reads "第 1 页 / 共 3 页".
            tslPage.Text = string.Format("第 {0} 页 / 共 {1} 页", ppcPreview.StartPage + 1, grid.Pages.Count);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            grid.Print();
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
            // With 3 pages StartPage stops at 2; with no pages the bound is -1, so it never
            // advances.
            if (ppcPreview.StartPage < grid.Pages.Count - 1)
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
                // Index 0 is 自动 and restores automatic zoom; "150%" becomes 1.5.
                ppcPreview.Zoom = Convert.ToDouble(tscZoom.Text.TrimEnd('%')) / 100;
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
