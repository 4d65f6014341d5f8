/*
 * Single-column drop-down list that shows one display field per JObject row and reports the chosen
 * row through ItemClick. setDataSource fills the ListBox in row order and highlights the first
 * item. MoveUp and MoveDown step the highlight. SetCurrentValue, Enter or a mouse click turns the
 * highlighted row into a dictionary, raises ItemClick and hides the list. ListBox indexes line up
 * with rows because each row adds exactly one item.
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
    /// 选择框输入时弹出的下拉列表，上下键移动，回车或鼠标点击选中
    /// </summary>
    public class PopupList : ToolStripDropDown
    {
        public ListBox lstData;
        private ToolStripControlHost host;
        private List<JObject> rows = new List<JObject>();
        private string displayField;
        private string valueField;

        public event ListPopupEventHandler ItemClick;

        public PopupList()
        {
            lstData = new ListBox();
            lstData.BorderStyle = BorderStyle.None;
            // IntegralHeight off lets the list fill the host exactly instead of snapping to whole
            // item heights.
            lstData.IntegralHeight = false;
            lstData.MouseClick += lstData_MouseClick;
            lstData.KeyDown += lstData_KeyDown;
            host = new ToolStripControlHost(lstData);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.ControlAlign = ContentAlignment.TopLeft;
            this.Padding = new Padding(1);
            this.AutoSize = false;
            // With AutoClose off, losing focus does not close the list; a selection or Escape
            // hides it.
            this.AutoClose = false;
            this.DropShadowEnabled = false;
            this.Items.Add(host);
            this.Size = new Size(285, 170);
        }

        /// <summary>
        /// Mono keeps no size given to a drop-down before it first opens; a side still 0 then
        /// takes the default size.
        /// </summary>
        protected override void OnOpening(CancelEventArgs e)
        {
            if (this.Width == 0 || this.Height == 0)
            {
                this.Size = new Size(this.Width > 0 ? this.Width : 285, this.Height > 0 ? this.Height : 170);
            }
            base.OnOpening(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (host != null)
            {
                // Leaves the 1-pixel padding on each side, e.g. 285x170 gives a 283x168 list.
                host.Size = new Size(this.Width - 2, this.Height - 2);
            }
        }

        public void setDataSource(List<JObject> rows, string displayField, string valueField)
        {
            this.rows = rows == null ? new List<JObject>() : rows;
            this.displayField = displayField;
            this.valueField = valueField;
            lstData.BeginUpdate();
            lstData.Items.Clear();
            foreach (JObject row in this.rows)
            {
                JToken t = row.GetValue(displayField);
                // A missing property shows as an empty string, which keeps one item per row.
                lstData.Items.Add(t == null ? "" : t.ToString());
            }
            if (lstData.Items.Count > 0)
            {
                lstData.SelectedIndex = 0;
            }
            lstData.EndUpdate();
        }

        public void MoveDown()
        {
            // When items exist but none is selected, SelectedIndex is -1, so MoveDown selects the
            // first item and MoveUp does nothing.
            if (lstData.SelectedIndex < lstData.Items.Count - 1)
            {
                lstData.SelectedIndex++;
            }
        }

        public void MoveUp()
        {
            if (lstData.SelectedIndex > 0)
            {
                lstData.SelectedIndex--;
            }
        }

        /// <summary>
        /// 取当前高亮行，发出ItemClick后关闭列表。列表未显示时不处理。
        /// </summary>
        public void SetCurrentValue()
        {
            if (!this.Visible)
            {
                return;
            }
            int i = lstData.SelectedIndex;
            // An out-of-range highlight, such as -1 on an empty list, still closes the list but
            // raises no event.
            if (i < 0 || i >= rows.Count)
            {
                this.Hide();
                return;
            }
            Dictionary<string, object> row = rows[i].ToObject<Dictionary<string, object>>();
            object value = row.ContainsKey(valueField) ? row[valueField] : null;
            if (ItemClick != null)
            {
                // The text is the shown item string rather than a fresh read of the row; value is
                // null when the row lacks the value field.
                ItemClick(this, new ListPopupEventArgs(row, lstData.Items[i].ToString(), value));
            }
            this.Hide();
        }

        private void lstData_MouseClick(object sender, MouseEventArgs e)
        {
            // IndexFromPoint gives -1 for points below the last item, so clicks on empty space do
            // nothing.
            int i = lstData.IndexFromPoint(e.Location);
            if (i >= 0)
            {
                lstData.SelectedIndex = i;
                SetCurrentValue();
            }
        }

        private void lstData_KeyDown(object sender, KeyEventArgs e)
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
