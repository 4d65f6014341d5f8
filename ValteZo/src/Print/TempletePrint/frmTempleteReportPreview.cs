using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValteZo.Print.TempletePrint
{
    /// <summary>
    /// 套打预览：shows the pages of the template's print document; 打印 prints it and closes the
    /// preview with OK.
    /// </summary>
    public partial class frmTempleteReportPreview : Form
    {
        private TblPrinter printer;
        private PrintDocument doc;

        public frmTempleteReportPreview()
        {
            InitializeComponent();
        }

        public frmTempleteReportPreview(TblPrinter printer, PrintDocument doc)
            : this()
        {
            this.printer = printer;
            this.doc = doc;
            // The template draws its data only while the preview renders the pages; before and
            // after, the design canvas repainting behind the preview draws in design mode.
            printer.pntSetting.DrawMode = ItemDrawMode.Design;
            doc.BeginPrint += new PrintEventHandler(doc_BeginPrint);
            // The pages are known once the preview has rendered the document.
            doc.EndPrint += new PrintEventHandler(doc_EndPrint);
            this.ppcPreview.Document = doc;
        }

        private void doc_BeginPrint(object sender, PrintEventArgs e)
        {
            printer.pntSetting.DrawMode = ItemDrawMode.PrintView;
        }

        private void doc_EndPrint(object sender, PrintEventArgs e)
        {
            printer.pntSetting.DrawMode = ItemDrawMode.Design;
            showPage();
        }

        private void showPage()
        {
            tslPage.Text = string.Format("第 {0} 页 / 共 {1} 页", ppcPreview.StartPage + 1, printer.Pages.Count);
        }

        private void tsbPrint_Click(object sender, EventArgs e)
        {
            if (printer.Print())
            {
                this.DialogResult = DialogResult.OK;
            }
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
            if (ppcPreview.StartPage < printer.Pages.Count - 1)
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
