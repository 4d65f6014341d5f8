/*
 * Edits a print template on a TblPrinter surface next to a property grid, and the printer's
 * selection and add events decide which object the grid shows. The constructor loads the template
 * from action and sizes the surface to the printer. 保存 serializes the printer into the report
 * node's document, puts the new node into the XML tree and sets action.HasChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using ValteZo.Print.TempletePrint;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.BillPrint
{
    /// <summary>
    /// 单据套打设计器：edits the TblPrinter template in action.ReportNode. Shapes are added from the
    /// right-click menu of the page and edited in the property grid; 保存 puts the template back
    /// into action.ReportNode and sets HasChanged.
    /// </summary>
    public partial class frmTempleteBillDesigner : Form
    {
        private IBestReportAction action;
        private TblPrinter printer;
        /// <summary>
        /// 模板名称
        /// </summary>
        public string caption;

        public frmTempleteBillDesigner()
        {
            InitializeComponent();
        }

        public frmTempleteBillDesigner(IBestReportAction action)
            : this()
        {
            this.action = action;
            // Cleared before loading, so in this form only 保存 sets it to true again.
            action.HasChanged = false;
            printer = new TblPrinter();
            printer.Load(action);
            // An empty template starts as a blank bill page.
            if (action.ReportNode == null || action.ReportNode.ChildNodes.Count == 0)
            {
                printer.CreateBill();
            }
            printer.SizeChanged += new EventHandler(printer_SizeChanged);
            printer.SelectNodeChanged += new EventHandler(printer_SelectNodeChanged);
            printer.AddedNode += new EventHandler(printer_AddedNode);
            // The surface is sized to the page here and again on every SizeChanged, so the
            // scrolling panel always covers the whole page.
            printer.Designner.Size = new Size(printer.Width, printer.Height);
            pnlDesign.Controls.Add(printer.Designner);
            pgProperty.SelectedObject = printer;
        }

        private void printer_SizeChanged(object sender, EventArgs e)
        {
            printer.Designner.Size = new Size(printer.Width, printer.Height);
        }

        private void printer_SelectNodeChanged(object sender, EventArgs e)
        {
            // The sender is the shape under the mouse, or null over the empty page.
            if (sender != null)
            {
                pgProperty.SelectedObject = sender;
            }
            else
            {
                pgProperty.SelectedObject = printer;
            }
        }

        private void printer_AddedNode(object sender, EventArgs e)
        {
            // A newly added shape is shown in the grid at once, so its properties can be edited
            // straight away.
            pgProperty.SelectedObject = sender;
        }

        private void pgProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Redraws the page after any grid edit, whether the selected object is a shape or the
            // printer itself.
            printer.Refresh();
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Reuses the old node's owner document so the new node can replace it in place. A
            // missing or ownerless node gets a fresh document.
            XmlDocument doc = action.ReportNode != null && action.ReportNode.OwnerDocument != null ? action.ReportNode.OwnerDocument : new XmlDocument();
            XmlNode node = printer.ToXmlNode(doc);
            // ReplaceChild needs the old node to sit in a tree. Without a parent,
            // action.ReportNode just points at the new node.
            if (action.ReportNode != null && action.ReportNode.ParentNode != null)
            {
                action.ReportNode.ParentNode.ReplaceChild(node, action.ReportNode);
            }
            action.ReportNode = node;
            action.HasChanged = true;
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            printer.PrintView();
        }

        private void tsbLock_Click(object sender, EventArgs e)
        {
            printer.LockLayout = !printer.LockLayout;
            tsbLock.Checked = printer.LockLayout;
        }

        private void tsbPage_Click(object sender, EventArgs e)
        {
            pgProperty.SelectedObject = printer;
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
