/*
 * Builds a Grid from the action's template and puts the grid's design surface in the left panel.
 * It keeps the property grid and the cell-type combo box in step with the grid's selection events.
 * Toolbar handlers forward to grid or current-cell operations. Saving serializes the grid into an
 * XML node that replaces the old node in its document.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using ValteZo.Print.VelraRen;

namespace ValteZo.Print.BillPrint
{
    /// <summary>
    /// 报表设计器：edits the Grid template in action.ReportNode. Cells and row or column heads are
    /// edited in the property grid; 保存 puts the template back into action.ReportNode and sets
    /// HasChanged.
    /// </summary>
    public partial class frmBestReportDesigner : Form
    {
        /// <summary>
        /// The template is read from here when the form opens and written back here on save.
        /// </summary>
        private IBestReportAction action;
        private Grid grid;
        /// <summary>
        /// True only while grid_SelectCellsChanged sets the combo box, so that
        /// tscCellType_SelectedIndexChanged ignores that change instead of rewriting the cell's
        /// type.
        /// </summary>
        private bool isLoadingType;

        public frmBestReportDesigner()
        {
            InitializeComponent();
        }

        public frmBestReportDesigner(IBestReportAction action)
            : this()
        {
            this.action = action;
            // Reset on open, so HasChanged is true afterwards only if 保存 was clicked during this
            // session.
            action.HasChanged = false;
            grid = new Grid();
            grid.Load(action);
            // An empty template starts as a blank one-cell grid.
            if (grid.Rows.Count == 0)
            {
                grid.CreateNew();
            }
            grid.SelectCellsChanged += new EventHandler(grid_SelectCellsChanged);
            grid.SelectHeadsChanged += new EventHandler(grid_SelectHeadsChanged);
            // The grid's design surface is the control that is shown and edited in the left panel.
            pnlDesign.Controls.Add(grid.Designner);
            // The items are the CellType names in enum order, so the selected text parses back
            // with Enum.Parse.
            foreach (string name in Enum.GetNames(typeof(CellType)))
            {
                tscCellType.Items.Add(name);
            }
            pgProperty.SelectedObject = grid;
        }

        private void grid_SelectCellsChanged(object sender, EventArgs e)
        {
            // Several selected cells are edited together; with none, the current cell is shown;
            // with neither, the property grid keeps its previous object.
            if (grid.SelectCells != null && grid.SelectCells.Length > 0)
            {
                pgProperty.SelectedObjects = grid.SelectCells;
            }
            else if (grid.currentCell != null)
            {
                pgProperty.SelectedObject = grid.currentCell;
            }
            // The combo box follows the current cell; the flag keeps this assignment from being
            // treated as a user change.
            if (grid.currentCell != null)
            {
                isLoadingType = true;
                tscCellType.SelectedItem = grid.currentCell.CellType.ToString();
                isLoadingType = false;
            }
        }

        private void grid_SelectHeadsChanged(object sender, EventArgs e)
        {
            if (grid.SelectHeads != null && grid.SelectHeads.Length > 0)
            {
                pgProperty.SelectedObjects = grid.SelectHeads;
            }
        }

        private void pgProperty_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Each property edit repaints the grid so the design surface shows the new value.
            grid.Refresh();
        }

        private void tscCellType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoadingType || grid.currentCell == null)
            {
                return;
            }
            // The text is always a CellType name, because the combo box is a DropDownList filled
            // from Enum.GetNames.
            grid.currentCell.CellType = (CellType)Enum.Parse(typeof(CellType), tscCellType.Text);
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // The old node's own document is reused so the new node can be swapped in with
            // ReplaceChild, which needs both nodes in the same document.
            XmlDocument doc = action.ReportNode != null && action.ReportNode.OwnerDocument != null ? action.ReportNode.OwnerDocument : new XmlDocument();
            XmlNode node = grid.ToXmlNode(doc);
            // With no old node or no parent, only the action's reference is replaced.
            if (action.ReportNode != null && action.ReportNode.ParentNode != null)
            {
                action.ReportNode.ParentNode.ReplaceChild(node, action.ReportNode);
            }
            action.ReportNode = node;
            action.HasChanged = true;
        }

        private void tsbPreview_Click(object sender, EventArgs e)
        {
            grid.PrintView();
        }

        private void tsbCombin_Click(object sender, EventArgs e)
        {
            grid.Combin();
        }

        private void tsbCancelCombin_Click(object sender, EventArgs e)
        {
            grid.CancelCombin();
        }

        private void tsbInsertRow_Click(object sender, EventArgs e)
        {
            if (grid.currentCell != null)
            {
                grid.currentCell.InsertRow();
            }
        }

        private void tsbInsertColumn_Click(object sender, EventArgs e)
        {
            if (grid.currentCell != null)
            {
                grid.currentCell.InsertColumn();
            }
        }

        private void tsbRemoveRow_Click(object sender, EventArgs e)
        {
            // Requires more than one row, so the grid always keeps a row. Afterwards the current
            // cell is cleared and the grid's properties are shown.
            if (grid.currentCell != null && grid.Rows.Count > 1)
            {
                grid.currentCell.RemoveRow();
                grid.currentCell = null;
                pgProperty.SelectedObject = grid;
            }
        }

        private void tsbRemoveColumn_Click(object sender, EventArgs e)
        {
            // Columns are counted by ColumnStyles, and at least one column is always kept.
            if (grid.currentCell != null && grid.ColumnStyles.Count > 1)
            {
                grid.currentCell.RemoveColumn();
                grid.currentCell = null;
                pgProperty.SelectedObject = grid;
            }
        }

        private void tsbAddRow_Click(object sender, EventArgs e)
        {
            // Needs no current cell, unlike inserting a row or column.
            grid.AddRow();
        }

        private void tsbAddColumn_Click(object sender, EventArgs e)
        {
            grid.AddColumn();
        }

        private void tsbReport_Click(object sender, EventArgs e)
        {
            pgProperty.SelectedObject = grid;
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            // Closes without saving; HasChanged keeps whatever the last save left.
            this.Close();
        }
    }
}
