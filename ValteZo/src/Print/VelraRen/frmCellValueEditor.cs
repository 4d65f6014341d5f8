/*
 * Lets the user edit the list of parts in a VariableCell. Each add, remove or property change
 * writes straight into cell.Vars and then rebuilds the list box from it through loadVars, so a
 * list index is also the index into Vars. Selecting a list entry shows that part in the property
 * grid. The menu buttons build a part from the clicked item's Tag and append it through addVar. OK
 * asks the cell's grid to redraw and closes with DialogResult.OK; the edits are already in the
 * cell by then.
 */
using System;
using System.Windows.Forms;

namespace ValteZo.Print.VelraRen
{
    /// <summary>
    /// 自定义文本编辑：edits the cell's Vars in place. Parts are added from the report's fields,
    /// report variables and the system variables, or as plain text, and each part's properties are
    /// set in the property grid.
    /// </summary>
    public partial class frmCellValueEditor : Form
    {
        /// <summary>
        /// The cell whose Vars list the buttons and the property grid change in place.
        /// </summary>
        private VariableCell cell;

        public frmCellValueEditor()
        {
            InitializeComponent();
        }

        public frmCellValueEditor(VariableCell cell)
            : this()
        {
            this.cell = cell;
            // -1 loads the list with nothing selected and the property grid empty.
            loadVars(-1);
        }

        /// <summary>
        /// Rebuilds the list from cell.Vars, each entry showing the part's type name and its
        /// ToString, then selects selectIndex clamped to the last entry. -1 or an empty list leaves
        /// nothing selected. Example: after the last of three parts is removed, Count is 2, so
        /// index 2 is clamped to 1.
        /// </summary>
        private void loadVars(int selectIndex)
        {
            lstVars.BeginUpdate();
            lstVars.Items.Clear();
            foreach (CellParameterValue value in cell.Vars)
            {
                lstVars.Items.Add(value.GetType().Name + "：" + value.ToString());
            }
            lstVars.EndUpdate();
            if (selectIndex >= lstVars.Items.Count)
            {
                selectIndex = lstVars.Items.Count - 1;
            }
            lstVars.SelectedIndex = selectIndex;
            // The selection handler ignores -1, so the grid has to be cleared here or it would
            // keep showing a removed part.
            if (selectIndex < 0)
            {
                pgVar.SelectedObject = null;
            }
            // cell.Text is read again after every rebuild.
            lblText.Text = cell.Text;
        }

        /// <summary>
        /// Selecting the new last entry raises the selection handler, which puts the new part in
        /// the property grid.
        /// </summary>
        private void addVar(CellParameterValue value)
        {
            cell.Vars.Add(value);
            loadVars(cell.Vars.Count - 1);
        }

        private void lstVars_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstVars.SelectedIndex >= 0)
            {
                pgVar.SelectedObject = cell.Vars[lstVars.SelectedIndex];
            }
        }

        private void pgVar_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // A new ParameterType swaps the part in Vars for one of the new type, so the list is
            // read again.
            loadVars(lstVars.SelectedIndex);
        }

        private void btText_Click(object sender, EventArgs e)
        {
            // A new text part starts with a placeholder text, which the user changes in the grid.
            CellTextVar value = new CellTextVar(cell);
            value.Text = "文本";
            addVar(value);
        }

        private void btCommonVar_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // One item per CommonVarType value. The item's Tag carries the value, so the click
            // delegate reads it from the clicked item rather than from the loop variable.
            foreach (CommonVarType type in Enum.GetValues(typeof(CommonVarType)))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(type.ToString());
                item.Tag = type;
                item.Click += delegate(object o, EventArgs ea)
                {
                    CellCommonVar value = new CellCommonVar(cell);
                    value.VarType = (CommonVarType)((ToolStripMenuItem)o).Tag;
                    addVar(value);
                };
                menu.Items.Add(item);
            }
            // Opens the menu just below the button.
            menu.Show(btCommonVar, 0, btCommonVar.Height);
        }

        private void btField_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            // Builds a two-level menu: one entry per report source, with a sub-item per column. A
            // new field part copies the column's FieldName and DisplayFormat.
            foreach (BestReportSource source in cell.ownGrid.BestReportAction.ReportSource)
            {
                ToolStripMenuItem menu1 = new ToolStripMenuItem(source.Caption);
                foreach (FieldColumn column in source.Columns.Values)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(column.Caption);
                    item.Tag = column;
                    item.Click += delegate(object o, EventArgs ea)
                    {
                        FieldColumn col = (FieldColumn)((ToolStripMenuItem)o).Tag;
                        CellFieldVar value = new CellFieldVar(cell);
                        value.FieldName = col.FieldName;
                        value.DisplayFormat = col.DisplayFormat;
                        addVar(value);
                    };
                    menu1.DropDownItems.Add(item);
                }
                menu.Items.Add(menu1);
            }
            menu.Show(btField, 0, btField.Height);
        }

        private void btReportVar_Click(object sender, EventArgs e)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            IBestReportAction action = cell.ownGrid.BestReportAction;
            // Tag holds the variable's key and Text its name from ReportVariableName; both are
            // copied into the new part.
            foreach (string key in action.ReportVariableName.Keys)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(action.ReportVariableName[key]);
                item.Tag = key;
                item.Click += delegate(object o, EventArgs ea)
                {
                    ToolStripMenuItem mi = (ToolStripMenuItem)o;
                    CellReportVar value = new CellReportVar(cell);
                    value.VarName = (string)mi.Tag;
                    value.Text = mi.Text;
                    addVar(value);
                };
                menu.Items.Add(item);
            }
            menu.Show(btReportVar, 0, btReportVar.Height);
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            int index = lstVars.SelectedIndex;
            if (index >= 0)
            {
                cell.Vars.RemoveAt(index);
                // Reloading at the same index selects the part that moved into the removed slot,
                // or the new last part if the last one was removed.
                loadVars(index);
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // Redraws the cell's grid so it shows the edited parts before the dialog closes.
            cell.ownGrid.Refresh();
            this.DialogResult = DialogResult.OK;
        }
    }
}
