/*
 * Grid cell that edits through DataGridViewSelectControl. Once the editor is initialised, the cell
 * sets the editor's ParentCell to itself.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ValteZo.Controls.GridView
{
    /// <summary>
    /// 选择列的单元格，编辑时用带下拉按钮的DataGridViewSelectControl
    /// </summary>
    public class DataGridViewSelectCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Mono的文本单元格在InitializeEditingControl里换上自己私有字段中的编辑控件；
        /// 预先把本单元格的编辑控件放进该字段。.NET没有此字段。
        /// </summary>
        private static readonly FieldInfo monoEditingControl = typeof(DataGridViewTextBoxCell).GetField("editingControl", BindingFlags.NonPublic | BindingFlags.Instance);

        public override Type EditType
        {
            get { return typeof(DataGridViewSelectControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The grid builds the editing control from EditType before calling this method, so it
            // is taken from the grid here rather than created.
            DataGridViewSelectControl ctl = this.DataGridView.EditingControl as DataGridViewSelectControl;
            // Written only when the reflected field exists and its type can hold this control.
            // Where the field is absent, this step is skipped.
            if (ctl != null && monoEditingControl != null && monoEditingControl.FieldType.IsInstanceOfType(ctl))
            {
                monoEditingControl.SetValue(this, ctl);
            }
            // Base initialisation runs after the field is primed, so it acts on this control.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (ctl != null)
            {
                ctl.ParentCell = this;
            }
        }
    }
}
