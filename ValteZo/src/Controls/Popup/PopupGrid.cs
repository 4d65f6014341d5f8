/*
 * Drop-down grid that lists JObject rows and reports the chosen one through ItemClick.
 * setDataSource fills the grid, keeping each source JObject in its row's Tag, and selects the
 * first row. setText, MoveUp and MoveDown move the current row. SetCurrentValue, Enter or a cell
 * click turns the row's JObject into a dictionary, raises ItemClick and hides the drop-down.
 * Columns added to dgv by the caller decide which JSON properties are shown; without any, one
 * headerless fill column shows the display field.
 */
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls.Popup
{
    /// <summary>
    /// 多列弹出表格：列由调用者加到dgv，未加列时只显示显示字段一列。
    /// 上下键移动，回车或鼠标点击选中。
    /// </summary>
    public class PopupGrid : ToolStripDropDown
    {
        /// <summary>
        /// Public so callers can add columns before setDataSource; each column's DataPropertyName
        /// names the JSON property it shows.
        /// </summary>
        public DataGridView dgv;
        private Label lblLoading;
        private Panel panel;
        private ToolStripControlHost host;
        /// <summary>
        /// setText searches this list, and its indexes match grid row indexes because setDataSource
        /// adds exactly one grid row per item in the same order.
        /// </summary>
        private List<JObject> rows = new List<JObject>();
        private string displayField;
        private string valueField;

        public event ListPopupEventHandler ItemClick;

        public PopupGrid()
        {
            dgv = new DataGridView();
            dgv.Dock = DockStyle.Fill;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.MultiSelect = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.BorderStyle = BorderStyle.None;
            dgv.RowTemplate.Height = 20;
            dgv.CellClick += dgv_CellClick;
            dgv.KeyDown += dgv_KeyDown;

            lblLoading = new Label();
            lblLoading.Text = "正在加载...";
            lblLoading.AutoSize = true;
            lblLoading.BackColor = SystemColors.Info;
            lblLoading.Visible = false;

            panel = new Panel();
            panel.Controls.Add(lblLoading);
            panel.Controls.Add(dgv);
            host = new ToolStripControlHost(panel);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.ControlAlign = ContentAlignment.TopLeft;
            this.Padding = new Padding(1);
            this.AutoSize = false;
            // With AutoClose off the drop-down does not close when focus leaves; pick and Escape
            // hide it explicitly.
            this.AutoClose = false;
            this.DropShadowEnabled = false;
            this.Items.Add(host);
            this.Size = new Size(300, 150);
        }

        /// <summary>
        /// Mono keeps no size given to a drop-down before it first opens; a side still 0 then
        /// takes the default size.
        /// </summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            if (this.Width == 0 || this.Height == 0)
            {
                this.Size = new Size(this.Width > 0 ? this.Width : 300, this.Height > 0 ? this.Height : 150);
            }
            base.OnOpening(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (host != null)
            {
                // The host fills the drop-down less the 1-pixel padding on each side, e.g. 300x150
                // gives a 298x148 panel. host is still null if the size changes before the
                // constructor creates it.
                host.Size = new Size(this.Width - 2, this.Height - 2);
            }
        }

        public void ClearColumns()
        {
            dgv.Columns.Clear();
        }

        public void showLoading()
        {
            // Centres the label using the panel's current size, so the drop-down should already
            // have its size. BringToFront lifts it above the grid, and Refresh paints it
            // immediately instead of waiting for the message loop.
            lblLoading.Location = new Point((panel.Width - lblLoading.Width) / 2, (panel.Height - lblLoading.Height) / 2);
            lblLoading.Visible = true;
            lblLoading.BringToFront();
            lblLoading.Refresh();
        }

        public void hideLoading()
        {
            lblLoading.Visible = false;
        }

        public void setDataSource(List<JObject> rows, string displayField, string valueField)
        {
            // A null list becomes an empty one, so the fill loop and setText never see null.
            this.rows = rows == null ? new List<JObject>() : rows;
            this.displayField = displayField;
            this.valueField = valueField;
            // Only runs when no columns exist, so columns the caller added, or the one made by an
            // earlier call, are kept across reloads.
            if (dgv.Columns.Count == 0)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.DataPropertyName = displayField;
                col.Name = displayField;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgv.Columns.Add(col);
                dgv.ColumnHeadersVisible = false;
            }
            dgv.Rows.Clear();
            foreach (JObject row in this.rows)
            {
                DataGridViewRow r = new DataGridViewRow();
                r.CreateCells(dgv);
                foreach (DataGridViewColumn col in dgv.Columns)
                {
                    // A column without DataPropertyName stays empty. A missing property or a JSON
                    // null gives null, a scalar gives its raw value, and an object or array gives
                    // its JSON text.
                    JToken t = string.IsNullOrEmpty(col.DataPropertyName) ? null : row.GetValue(col.DataPropertyName);
                    r.Cells[col.Index].Value = (t == null || t.Type == JTokenType.Null) ? null : ((t is JValue) ? ((JValue)t).Value : t.ToString());
                }
                // The source JObject travels with the row, so pick can return the full record,
                // including fields not shown.
                r.Tag = row;
                dgv.Rows.Add(r);
            }
            DataChanged();
        }

        /// <summary>
        /// 数据更新后选中第一行
        /// </summary>
        public void DataChanged()
        {
            // Row 0 is selected only when nothing is current. Rows.Clear in setDataSource drops
            // the current row, so each reload starts at the first row.
            if (dgv.Rows.Count > 0 && dgv.CurrentRow == null)
            {
                // Uses the first visible column because a hidden cell cannot become the current
                // cell.
                dgv.CurrentCell = dgv.Rows[0].Cells[firstVisibleColumn()];
            }
        }

        /// <summary>
        /// 宽度不小于各列宽之和
        /// </summary>
        public void ResizeBox()
        {
            // Starts from 4 and adds only visible fixed-width columns, since fill columns take
            // what is left. E.g. columns of 80 and 120 plus a fill column give 204. The drop-down
            // only grows here, never shrinks.
            int width = 4;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.Visible && col.AutoSizeMode != DataGridViewAutoSizeColumnMode.Fill)
                {
                    width += col.Width;
                }
            }
            if (width > this.Width)
            {
                this.Width = width;
            }
        }

        /// <summary>
        /// 定位到显示文本相同的行，没有则定位到以它开头的行
        /// </summary>
        public void setText(string text)
        {
            int found = -1;
            // First pass looks for an exact, case-sensitive match of the display text; each loop
            // stops at its first hit.
            for (int i = 0; i < rows.Count && found == -1; i++)
            {
                JToken t = rows[i].GetValue(displayField);
                if (t != null && t.ToString().Equals(text))
                {
                    found = i;
                }
            }
            // Runs only when no exact match was found and text is not empty, so an empty string
            // never matches by prefix. E.g. text "ab" with rows "abc" then "ab" picks "ab" in the
            // first pass.
            for (int i = 0; i < rows.Count && found == -1; i++)
            {
                JToken t = rows[i].GetValue(displayField);
                if (t != null && !string.IsNullOrEmpty(text) && t.ToString().StartsWith(text))
                {
                    found = i;
                }
            }
            if (found >= 0)
            {
                // With no match the current row is left unchanged.
                dgv.CurrentCell = dgv.Rows[found].Cells[firstVisibleColumn()];
            }
        }

        public void MoveDown()
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index < dgv.Rows.Count - 1)
            {
                // Keeps the current column so the selection does not jump sideways; at the last
                // row nothing moves.
                dgv.CurrentCell = dgv.Rows[dgv.CurrentRow.Index + 1].Cells[dgv.CurrentCell.ColumnIndex];
            }
        }

        public void MoveUp()
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Index > 0)
            {
                dgv.CurrentCell = dgv.Rows[dgv.CurrentRow.Index - 1].Cells[dgv.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// 取当前行，发出ItemClick后关闭。未显示或没有当前行时不处理。
        /// </summary>
        public void SetCurrentValue()
        {
            if (!this.Visible || dgv.CurrentRow == null)
            {
                return;
            }
            pick(dgv.CurrentRow.Index);
        }

        private void pick(int index)
        {
            // A row whose Tag is not a JObject is ignored, and the drop-down stays open.
            JObject jo = dgv.Rows[index].Tag as JObject;
            if (jo == null)
            {
                return;
            }
            Dictionary<string, object> row = jo.ToObject<Dictionary<string, object>>();
            // Text is the display field as a string, or empty when that field is missing or null;
            // value is null when the value field is missing.
            string text = row.ContainsKey(displayField) && row[displayField] != null ? row[displayField].ToString() : "";
            object value = row.ContainsKey(valueField) ? row[valueField] : null;
            if (ItemClick != null)
            {
                ItemClick(this, new ListPopupEventArgs(row, text, value));
            }
            // Hides after the handlers run, so ItemClick handlers still see the drop-down visible.
            this.Hide();
        }

        private int firstVisibleColumn()
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (col.Visible)
                {
                    return col.Index;
                }
            }
            // With no visible column, column 0 is used.
            return 0;
        }

        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks carry RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                pick(e.RowIndex);
            }
        }

        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetCurrentValue();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                e.Handled = true;
            }
        }
    }
}
