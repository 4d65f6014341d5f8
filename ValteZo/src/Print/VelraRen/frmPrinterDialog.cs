/*
 * Lets the user pick a printer for a PrintDocument. The combo box lists the installed printers and
 * starts at the document's current printer; OK writes the name back to doc.PrinterSettings and
 * closes with DialogResult.OK.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// 选择打印机：OK sets the chosen printer on the document.
    /// </summary>
    public partial class frmPrinterDialog : Form
    {
        private PrintDocument doc;

        public frmPrinterDialog()
        {
            InitializeComponent();
        }

        public frmPrinterDialog(PrintDocument doc)
            : this()
        {
            this.doc = doc;
            foreach (string name in PrinterSettings.InstalledPrinters)
            {
                cmbPrinter.Items.Add(name);
            }
            // Setting Text rather than SelectedItem shows the current name even if it is not in
            // the list.
            cmbPrinter.Text = doc.PrinterSettings.PrinterName;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Empty text keeps the dialog open.
            if (string.IsNullOrEmpty(cmbPrinter.Text))
            {
                MessageBox.Show("请选择打印机！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            doc.PrinterSettings.PrinterName = cmbPrinter.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
