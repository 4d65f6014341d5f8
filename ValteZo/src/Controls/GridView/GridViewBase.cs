/*
 * Extends DataGridView with configurable Enter handling and an End key that jumps to the last
 * writable cell of the row. ProcessCmdKey routes Enter to getHandle and End to getHandleEnd, and
 * EnterKeyType chooses what Enter does. OnKeyUp then marks the Enter key-up handled in every mode
 * except System.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace ValteZo.Controls.GridView
{
    /// <summary>
    /// 表格基础组件
    /// 支持回车键后跳转（下个单元）（下个行）
    /// </summary>
    public class GridViewBase : DataGridView
    {

        /// <summary>
        /// System keeps the grid's own Enter handling, NextCell sends a Tab, NextEditCell jumps to
        /// the next writable visible cell, and NoneHandle swallows the key.
        /// </summary>
        public enum EnterType
        {
            System =0,
            NextCell=1,
            NextEditCell =2,
            NoneHandle =3

        } 
        EnterType _EnterKeyType;
        public EnterType EnterKeyType {
            get { return _EnterKeyType; }
            set { _EnterKeyType = value; }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Enter:
                    {
                        return getHandle(ref msg, keyData);
                    }
                case Keys.End:
                    {
                        return getHandleEnd(ref msg, keyData);
                    }
                default:
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
            }
        }
        /// <summary>
        /// Moves to the right-most visible, writable cell of the current row. If there is none, the
        /// default End handling runs.
        /// </summary>
        protected bool getHandleEnd(ref Message msg, Keys keyData)
        {
            for (var i = this.Columns.Count - 1; i >= 0; i--)
            {
                if (!this.Columns[i].ReadOnly && this.Columns[i].Visible)
                {
                    this.CurrentCell = this.CurrentRow.Cells[i];
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected bool getHandle(ref Message msg, Keys keyData)
        { 

            if (_EnterKeyType == EnterType.NextCell)
            {
                // Tab follows the grid's own cell order, without the read-only and visibility
                // check that NextEditCell makes.
                SendKeys.Send("{TAB}");
                return true;
            }
            else if (_EnterKeyType == EnterType.NextEditCell)
            {

                int fromIndex = this.CurrentCell.ColumnIndex;
                // With no current column, the first column is selected if it is writable and
                // visible; otherwise the scan below starts after column 0.
                if (fromIndex == -1)
                {
                   fromIndex = 0;

                    if (!this.Columns[0].ReadOnly && this.Columns[0].Visible)
                    {
                        this.CurrentRow.Cells[fromIndex].Selected = true;
                        return true;
                    }
                }
                 
                // For example, with column 1 writable and columns 0 and 2 read-only, Enter in
                // column 1 finds nothing to the right and moves to column 1 of the next row.
                for (var i = fromIndex+1; i < this.Columns.Count; i++)
                {
                    if (!this.Columns[i].ReadOnly && this.Columns[i].Visible)
                    {
                        this.CurrentCell = this.CurrentRow.Cells[i];
                        return true;
                    }
                }

                 

                // On the last row, Enter falls back to the default handling.
                if (this.CurrentRow.Index < this.Rows.Count - 1)
                {
                    for (var i = 0; i < this.Columns.Count; i++)
                    {
                        var row = this.Rows[this.CurrentRow.Index + 1];
                        if (!this.Columns[i].ReadOnly && this.Columns[i].Visible)
                        {
                            row.Selected = true;
                            this.CurrentCell = row.Cells[i];

                            return true;
                        }
                    }
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if(_EnterKeyType == EnterType.NoneHandle)
            {
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
  
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Marks the Enter key-up as handled in every custom mode, matching the key-down that
            // ProcessCmdKey already handled.
            if (e.KeyCode == Keys.Enter && _EnterKeyType != EnterType.System) {
                e.Handled = true;
            }
            base.OnKeyUp(e);
        }
    }
}
