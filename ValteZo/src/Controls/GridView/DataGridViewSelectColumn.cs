/*
 * Adds drop-down style columns to a WinForms DataGridView. A text-box editing control carries a
 * small picture button and forwards button clicks, certain keys, mouse clicks, focus loss and
 * double-clicks to whichever of the three column types owns the edited cell. Each column raises
 * CellPopupEvent so a handler can fill DataGridViewCellPopupListActionEventArgs with data, a
 * display field and the fields to apply. The column then shows a PopupList, a ContextMenuStrip or
 * a PopupGrid under the cell. On a pick, it raises a cancelable before-set event, copies the
 * listed fields into the row's Tag object, raises an after-set event and reloads the row's cells.
 * The clicked row index and the popup arguments are kept in fields between showing the popup and
 * handling the pick, so a pick applies to the most recent button click.
 */
using ValteZo.Common;
using ValteZo.Controls.Popup;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using System.Collections.Generic;
using System;

namespace ValteZo.Controls.GridView
{
    /// <summary>
    /// Editing text box whose own child controls are replaced by a single picture button. The
    /// button is docked on one side, and every user action is sent back to the owning column's
    /// Raise methods by looking the column up through ParentCell.
    /// </summary>
    public class DataGridViewSelectControl : DataGridViewTextBoxEditingControl
    {
        /// <summary>
        /// Cell being edited; the handlers read its ColumnIndex and RowIndex. The key-press,
        /// mouse-click, leave, double-click and button handlers all do nothing while it is null.
        /// </summary>
        public DataGridViewSelectCell ParentCell;
        public PictureBox picButton;

        public DataGridViewSelectControl()
        {
            picButton = new PictureBox();
            picButton.SizeMode = PictureBoxSizeMode.AutoSize;
            picButton.Image = Properties.Resources.dropdown;
            picButton.Visible = true;
            picButton.Size = new Size(12, 12);
            picButton.Cursor = Cursors.Default;
            picButton.Click += new EventHandler(pic_Click);

            picButton.DoubleClick += new EventHandler(picButton_DoubleClick);

            // Removes whatever children the base text box holds, so the picture button is the only
            // child control.
            this.Controls.Clear();

            this.Controls.Add(picButton);
            // The dock side is chosen once, here, from the alignment at construction:
            // right-aligned text puts the button on the left, otherwise on the right. The Enter
            // handler later forces left alignment but does not move the button.
            if (this.TextAlign == HorizontalAlignment.Right)
            {
                picButton.Dock = DockStyle.Left;
            }
            else
            {
                picButton.Dock = DockStyle.Right;
            }
            // These handlers run for the life of the control and each one resolves the owning
            // column again on every event, so the same control can serve cells of different column
            // types.
            this.Enter += new EventHandler(DataGridViewSelectControl_Enter);
            this.Leave += new EventHandler(DataGridViewSelectControl_Leave);
            this.MouseClick += new MouseEventHandler(DataGridViewSelectControl_MouseClick);
            this.KeyPress += new KeyPressEventHandler(DataGridViewSelectControl_KeyPress);
            this.KeyDown += new KeyEventHandler(DataGridViewSelectControl_KeyDown);
        }

        private void DataGridViewSelectControl_KeyDown(object sender, KeyEventArgs e)
        {
            // These three key values (the combined value, the Apps menu key and Insert) open the
            // popup exactly as a button click would, but only while the button is visible.
            if (e.KeyData == (Keys.RButton | Keys.ShiftKey | Keys.Alt)
                || e.KeyData == Keys.Apps
                || e.KeyData == Keys.Insert)
            {
                if (picButton.Visible)
                {
                    // pic_Click ignores both of its arguments, so passing nulls is enough.
                    pic_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Each key press sends the current text to the column as a search key. KeyPress fires
        /// before the key's character is added, so the new key is put into the text here.
        /// </summary>
        private void DataGridViewSelectControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ParentCell != null)
            {
                // Only a DataGridViewSelectGridColumn receives search keys; for the other two
                // column types, key presses go nowhere.
                DataGridViewSelectGridColumn c0 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectGridColumn;
                if (c0 != null)
                {
                    DataGridViewCellSearchKeyChangedEventArgs ee = new DataGridViewCellSearchKeyChangedEventArgs();
                    string key = this.Text;
                    // Control characters such as Backspace, and any key while the box is
                    // read-only, send the text as it was before the key, because the pending edit
                    // is not simulated.
                    if (!char.IsControl(e.KeyChar) && !this.ReadOnly)
                    {
                        // Example: text "abcd" with SelectionStart 1 and SelectionLength 2, key
                        // 'x': Remove(1,2) gives "ad", and Insert(1,"x") gives "axd", the text as
                        // it will look after the key lands.
                        key = key.Remove(this.SelectionStart, this.SelectionLength).Insert(this.SelectionStart, e.KeyChar.ToString());
                    }
                    ee.SearchKey = key;
                    c0.RaiseCellSearchKeyChanged(ee);
                }
            }
        }

        /// <summary>
        /// Forwards to a DataGridViewSelectColumn first, then to a DataGridViewSelectGridColumn; a
        /// DataGridViewSelectMenuColumn has no mouse-click handling. X and Y are relative to the
        /// editing control.
        /// </summary>
        private void DataGridViewSelectControl_MouseClick(object sender, MouseEventArgs e)
        {
            if (ParentCell != null)
            {
                DataGridViewSelectColumn c0 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectColumn;
                if (c0 != null)
                {
                    // The cell event arguments pair the column and row indexes with the
                    // control-relative click point, and the original MouseEventArgs supplies the
                    // button.
                    c0.RaiseCellMouseClick(new DataGridViewCellMouseEventArgs(ParentCell.ColumnIndex, ParentCell.RowIndex, e.X, e.Y, e));
                }
                else
                {
                    DataGridViewSelectGridColumn c1 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectGridColumn;
                    if (c1 != null)
                    {
                        c1.RaiseCellMouseClick(new DataGridViewCellMouseEventArgs(ParentCell.ColumnIndex, ParentCell.RowIndex, e.X, e.Y, e));
                    }
                }
            }
        }

        /// <summary>
        /// Losing focus closes the popup of the list or grid column through RaiseCellLevel; the
        /// menu column has no popup of its own to close.
        /// </summary>
        private void DataGridViewSelectControl_Leave(object sender, EventArgs e)
        {
            if (ParentCell != null)
            {
                DataGridViewSelectColumn c0 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectColumn;
                if (c0 != null)
                {
                    c0.RaiseCellLevel(ParentCell.RowIndex, ParentCell.ColumnIndex);
                }
                else
                {
                    DataGridViewSelectGridColumn c1 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectGridColumn;
                    if (c1 != null)
                    {
                        c1.RaiseCellLevel(ParentCell.RowIndex, ParentCell.ColumnIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Tries the three column types in the order list, menu, grid. The last branch uses a
        /// direct cast, so the column is expected to be one of the three types.
        /// </summary>
        private void picButton_DoubleClick(object sender, EventArgs e)
        {
            if (ParentCell != null)
            {
                DataGridViewSelectColumn c0 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectColumn;
                if (c0 != null)
                {
                    c0.RaiseCellDoubleClick(ParentCell.RowIndex, ParentCell.ColumnIndex);
                }
                else
                {
                    DataGridViewSelectMenuColumn c1 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectMenuColumn;
                    if (c1 != null)
                    {
                        c1.RaiseCellDoubleClick(ParentCell.RowIndex, ParentCell.ColumnIndex);
                    }
                    else
                    {
                        DataGridViewSelectGridColumn c2 = (DataGridViewSelectGridColumn)this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex];
                        c2.RaiseCellDoubleClick(ParentCell.RowIndex, ParentCell.ColumnIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the control gains focus. It resets alignment to left and takes ReadOnly
        /// from the column's CanEdit; for a grid column, ReadOnly is left as it was. KeyPress
        /// relies on this ReadOnly value.
        /// </summary>
        private void DataGridViewSelectControl_Enter(object sender, EventArgs e)
        {
            this.TextAlign = HorizontalAlignment.Left;
            // ParentCell is dereferenced here without the null check that the other handlers use.
            DataGridViewSelectColumn c0 = ParentCell.OwningColumn as DataGridViewSelectColumn;
            if (c0 != null)
            {
                this.ReadOnly = !c0.CanEdit;
            }
            else
            {
                DataGridViewSelectMenuColumn c1 = ParentCell.OwningColumn as DataGridViewSelectMenuColumn;
                if (c1 != null)
                {
                    this.ReadOnly = !c1.CanEdit;
                }
            }
        }

        /// <summary>
        /// Sends the button click to the owning column's RaiseCellButtonClick, using the same list,
        /// menu, grid order and direct cast as the double-click handler.
        /// </summary>
        private void pic_Click(object sender, EventArgs e)
        {
            if (ParentCell != null)
            {
                DataGridViewSelectColumn c0 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectColumn;
                if (c0 != null)
                {
                    c0.RaiseCellButtonClick(ParentCell.RowIndex, ParentCell.ColumnIndex);
                }
                else
                {
                    DataGridViewSelectMenuColumn c1 = this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex] as DataGridViewSelectMenuColumn;
                    if (c1 != null)
                    {
                        c1.RaiseCellButtonClick(ParentCell.RowIndex, ParentCell.ColumnIndex);
                    }
                    else
                    {
                        DataGridViewSelectGridColumn c2 = (DataGridViewSelectGridColumn)this.EditingControlDataGridView.Columns[ParentCell.ColumnIndex];
                        c2.RaiseCellButtonClick(ParentCell.RowIndex, ParentCell.ColumnIndex);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 1. 在编辑之前通知，空列表的情形，需要初始化。
    /// </summary>
    public class DataGridViewCellBeforeDropDown : DataGridViewCellEventArgs
    {
        /// <summary>
        /// A handler sets this to true to stop the popup. RaiseCellBeforeDropDown returns it. Of
        /// the three columns' button handlers, only DataGridViewSelectColumn's checks it.
        /// </summary>
        public bool Cancel;

        /// <summary>
        /// Takes the row first and the column second, then swaps them for the base constructor,
        /// which expects the column first.
        /// </summary>
        public DataGridViewCellBeforeDropDown(int RowIndex, int ColumnIndex) : base(ColumnIndex, RowIndex) { }
    }


    /// <summary>
    /// 2. 数值改变之前，通知对象所在行。
    /// </summary>
    public class DataGridViewCellBeforeSetValue : DataGridViewCellEventArgs
    {
        /// <summary>
        /// Setting this to true skips the field copy, the after-set event and the row refresh in
        /// the pick handlers.
        /// </summary>
        public bool Cancel;
        /// <summary>
        /// Receives the row's Tag object before any field is written to it.
        /// </summary>
        public object orgionRow;
        /// <summary>
        /// Receives the picked item as a field-name-to-value dictionary.
        /// </summary>
        public object valueRow;
        public DataGridViewCellBeforeSetValue(int RowIndex, int ColumnIndex) : base(ColumnIndex, RowIndex) { }
    }

    /// <summary>
    /// 通知对象所在行。
    /// </summary>
    public class DataGridViewCellAfterSetValue : DataGridViewCellEventArgs
    {
        /// <summary>
        /// The row's Tag object after the applied fields have been written into it.
        /// </summary>
        public object dataRow;

        public DataGridViewCellAfterSetValue(int RowIndex, int ColumnIndex, object row) : base(ColumnIndex, RowIndex)
        {
            dataRow = row;
        }
    }

    /// <summary>
    /// List-style column. Its button asks a handler for data and shows either a ContextMenuStrip
    /// supplied by that handler or a shared PopupList below the cell; a pick writes into the row's
    /// Tag object.
    /// </summary>
    [ToolboxBitmap(typeof(DataGridViewTextBoxColumn), "DataGridViewTextBoxColumn.bmp")]
    public class DataGridViewSelectColumn : DataGridViewColumn
    {
        /// <summary>
        /// 此列是否可编辑，如不可编辑则只能从下拉列表选择
        /// !!注意：设置可编辑与不可编辑对颜色没有影响
        /// </summary>
        private bool _CanEdit = false;

        /// <summary>
        /// Read by the editing control on Enter: false, the default, makes the text box read-only,
        /// so a value can only come from the list.
        /// </summary>
        public bool CanEdit
        {
            get { return _CanEdit; }
            set { _CanEdit = value; }
        }

        /// <summary>
        /// 点击按钮行索引
        /// </summary>
        int RowIndex;
        /// <summary>
        /// 单元格右键菜单
        /// </summary>
        public ContextMenuStrip CellContextMenuStrip;
        /// <summary>
        /// Arguments from the last popup request; pl_ItemClick reads ApplyFields from it, so it
        /// must stay set until the pick is handled.
        /// </summary>
        DataGridViewCellPopupListActionEventArgs pa;
        /// <summary>
        /// Created lazily by pl and reused for every row of this column.
        /// </summary>
        private PopupList _pl;
        /// <summary>
        /// Width used when the popup handler leaves its own ListWidth at zero or below.
        /// </summary>
        int _ListWidth = 150;

        /// <summary>
        /// Uses DataGridViewSelectCell as the cell template, which is what makes the grid host the
        /// select editing control.
        /// </summary>
        public DataGridViewSelectColumn() : base(new DataGridViewSelectCell())
        {

        }

        /// <summary>
        /// CellPopupEvent supplies the data; without a handler, clicking the button shows nothing.
        /// </summary>
        public event CellPopupList CellPopupEvent;
        public event CellBeforeDropDown CellBeforeDropDownEvent;
        public event CellBeforeSetValue CellBeforeSetValueEvent;
        public event CellAfterSetValue CellAfterSetValueEvent;
        public event DataGridViewCellEventHandler CellDoubleClick;

        public int ListWidth
        {
            get { return _ListWidth; }
            set { _ListWidth = value; }
        }

        /// <summary>
        /// 1. 下拉前通知，2. 取列表数据，弹出列表（或菜单）于单元格下方。
        /// 行或列为-1是标题，不处理。
        /// </summary>
        public void RaiseCellButtonClick(int r, int c)
        {
            // Header cells report an index of -1 and are skipped.
            if (r == -1 || c == -1)
            {
                return;
            }
            // A before-drop-down handler can cancel here, before RowIndex or pa are touched.
            if (RaiseCellBeforeDropDown(r, c))
            {
                return;
            }

            // Stored before the handler runs so that pl_ItemClick later writes into this row, even
            // if the current cell has moved in between.
            RowIndex = r;
            if (CellPopupEvent != null)
            {
                pa = new DataGridViewCellPopupListActionEventArgs();
                pa.RowIndex = r;
                pa.ColumnIndex = c;
                CellPopupEvent(this, pa);
                // Nothing is shown unless the arguments report themselves valid after the handler
                // has run.
                if (pa.Valid())
                {
                    Rectangle r1 = this.DataGridView.GetCellDisplayRectangle(c, r, false);
                    // A menu supplied by the handler takes priority, and the list is not used for
                    // this click.
                    if (pa.cms != null)
                    {
                        pa.cms.Show(this.DataGridView, r1.Left, r1.Top + r1.Height);
                        return;
                    }
                    // Hides a list that is still open for another row before reloading it.
                    if (_pl != null)
                    {
                        _pl.Hide();
                    }
                    // The display field is passed for both of the last two parameters.
                    pl.setDataSource(pa.Data, pa.DispField, pa.DispField);
                    // 处理者给出的宽度优先，否则用列的ListWidth
                    pl.Width = pa.ListWidth > 0 ? pa.ListWidth : _ListWidth;
                    // The list height is fixed at 150 pixels, and the same number is used in the
                    // bottom-edge test below.
                    pl.Height = 150;
                    // Converts the cell's lower-left corner to screen coordinates, because the
                    // list is placed on the screen rather than inside the grid.
                    Point p = this.DataGridView.PointToScreen(new Point(r1.Left, r1.Top + r1.Height));
                    // 靠近屏幕底部时向上弹出
                    if (p.Y + 150 > (Screen.PrimaryScreen.WorkingArea.Height - 20))
                    {
                        // Example: working-area height 1040, p.Y 900; 900+150=1050 > 1020, so p.Y
                        // becomes 900-150-22 for a 22-pixel row, which is 728. The list then spans
                        // 728 to 878 and ends at the cell's top edge.
                        p.Y = p.Y - 150 - this.DataGridView.Rows[RowIndex].Height;
                    }
                    pl.Show(p.X, p.Y);
                    // Puts the cell's current value into the list's text so the existing choice is
                    // shown.
                    if (this.DataGridView.Rows[r].Cells[c].Value != null)
                    {
                        pl.lstData.Text = this.DataGridView.Rows[r].Cells[c].Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when a handler set Cancel; with no handler it returns false and the
        /// popup proceeds.
        /// </summary>
        public bool RaiseCellBeforeDropDown(int r, int c)
        {
            DataGridViewCellBeforeDropDown e = new DataGridViewCellBeforeDropDown(r, c);
            e.Cancel = false;
            if (CellBeforeDropDownEvent != null)
            {
                CellBeforeDropDownEvent(this, e);
            }
            return e.Cancel;
        }

        public void RaiseCellDoubleClick(int r, int c)
        {
            if (CellDoubleClick != null)
            {
                // DataGridViewCellEventArgs takes the column first, so r and c are swapped back
                // here.
                CellDoubleClick(this, new DataGridViewCellEventArgs(c, r));
            }
        }

        /// <summary>
        /// 右键显示单元格菜单
        /// </summary>
        public void RaiseCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Shows the column's menu only for a right click and only when a menu is set. The menu
            // is placed at the cell's origin plus the click offset inside the editor.
            if (e.Button == MouseButtons.Right && CellContextMenuStrip != null)
            {
                Rectangle r1 = this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                CellContextMenuStrip.Show(this.DataGridView, r1.Left + e.X, r1.Top + e.Y);
            }
        }

        /// <summary>
        /// 编辑控件失去焦点时关闭列表
        /// </summary>
        public void RaiseCellLevel(int r, int c)
        {
            // The row and column arguments are not used; any open list is simply hidden.
            if (_pl != null)
            {
                _pl.Hide();
            }
        }

        /// <summary>
        /// 第一次使用时创建，表格所在窗体隐藏或移动时关闭列表。
        /// </summary>
        public PopupList pl
        {
            get
            {
                // Created once per column. The form handlers are attached only at creation and
                // only if the grid is on a form at that time. DataGridView must be set when this
                // is first read.
                if (_pl == null)
                {
                    _pl = new PopupList();
                    _pl.ItemClick += new ListPopupEventHandler(pl_ItemClick);
                    if (this.DataGridView.FindForm() != null)
                    {
                        this.DataGridView.FindForm().VisibleChanged += new EventHandler(xSelectBox_Enter);
                        this.DataGridView.FindForm().LocationChanged += new EventHandler(DataGridViewSelectColumn_LocationChanged);
                    }
                }
                return _pl;
            }
        }

        /// <summary>
        /// The list is positioned in screen coordinates, so it is hidden when the form moves
        /// instead of being left behind.
        /// </summary>
        private void DataGridViewSelectColumn_LocationChanged(object sender, EventArgs e)
        {
            if (_pl != null)
            {
                _pl.Hide();
            }
        }

        /// <summary>
        /// Attached to the form's VisibleChanged event; it hides the list when the form becomes
        /// invisible and does nothing when the form is shown.
        /// </summary>
        private void xSelectBox_Enter(object sender, EventArgs e)
        {
            if (this.DataGridView == null)
            {
                return;
            }
            if (this.DataGridView.FindForm() != null
                && !this.DataGridView.FindForm().Visible)
            {
                if (_pl != null)
                {
                    _pl.Hide();
                }
            }
        }

        /// <summary>
        /// 选中列表行：把ApplyFields各字段写入行对象，前后发出通知，再刷新整行。
        /// </summary>
        private void pl_ItemClick(object sender, ListPopupEventArgs e)
        {
            Dictionary<string, object> item = e.SelectedRow;
            // Uses the row stored at button-click time, not the grid's current row.
            DataGridViewRow row = this.DataGridView.Rows[RowIndex];
            //取行对象
            Object RowObject = row.Tag;

            Char[] seperator = new char[] { ',' };

            // 2. 发出改变之前通知，对象已经改变。
            DataGridViewCellBeforeSetValue e0 = new DataGridViewCellBeforeSetValue(RowIndex, this.Index);
            // Starts as not cancelled, so with no before-set handler the values are always
            // applied.
            e0.Cancel = false;
            e0.orgionRow = RowObject;
            e0.valueRow = item;
            if (CellBeforeSetValueEvent != null)
            {
                CellBeforeSetValueEvent(this, e0);
            }
            if (!e0.Cancel)
            {
                // 3. 设置
                foreach (string s in pa.ApplyFields.Split(seperator))
                {
                    // Each comma-separated name is both a key into the picked item and a member
                    // name on the row object. For example, ApplyFields "code,name" copies
                    // item["code"] and item["name"]. Names are not trimmed, and a name missing
                    // from the item throws KeyNotFoundException.
                    CommonUtils.setObjectValue(RowObject, s, item[s]);
                }

                // 4. 发出数值改变通知。
                if (CellAfterSetValueEvent != null)
                {
                    // Raised after the copy so handlers see the updated object and can change it
                    // further before the grid is refreshed.
                    CellAfterSetValueEvent(this, new DataGridViewCellAfterSetValue(RowIndex, this.Index, RowObject));
                }

                // 5. 刷新到界面
                if (row.Tag != null)
                {
                    // Every column reloads from the row object by its DataPropertyName, so values
                    // changed by the after-set handler also appear.
                    foreach (DataGridViewColumn col in this.DataGridView.Columns)
                    {
                        row.Cells[col.Index].Value = CommonUtils.getObjectValue(RowObject, col.DataPropertyName);
                    }
                }

                //刷新文本显示
                if (this.DataGridView.EditingControl != null)
                {
                    // Sets the editor text too, because the cell value alone would not change the
                    // text still open in the editing control.
                    this.DataGridView.EditingControl.Text = row.Cells[this.Index].FormattedValue.ToString();
                }
            }
        }

        /// <summary>
        /// Accepts only templates that pass the DataGridViewSelectCell type check, so this column
        /// keeps using the select editing control.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // A null template reaches the base unchecked. A non-null one that fails the check
                // throws InvalidCastException before the base template is changed.
                if (value != null)
                {
                    if (!value.GetType().IsAssignableFrom(typeof(DataGridViewSelectCell)))
                    {
                        throw new InvalidCastException("不是DataGridViewSelectCell");
                    }
                }

                base.CellTemplate = value;
            }
        }
    }


    /// <summary>
    /// Menu-style column. Its button shows a ContextMenuStrip below the cell, either supplied by
    /// the popup handler or built from the handler's data, and a clicked item writes into the row's
    /// Tag object.
    /// </summary>
    [ToolboxBitmap(typeof(DataGridViewTextBoxColumn), "DataGridViewTextBoxColumn.bmp")]
    public class DataGridViewSelectMenuColumn : DataGridViewColumn
    {
        /// <summary>
        /// 此列是否可编辑，如不可编辑则不弹出下拉列表等待的
        /// 但需要取数据表现值进行比较，可沿用原数据
        /// 如是数值或日期或列表值，可以依据不编辑而沿用前值
        /// !!注意：设置可编辑与不可编辑对颜色没有影响，仅与是否弹出列表有关
        /// </summary>
        private bool _CanEdit = false;

        /// <summary>
        /// Read by the editing control on Enter to set its ReadOnly; false is the default.
        /// </summary>
        public bool CanEdit
        {
            get { return _CanEdit; }
            set { _CanEdit = value; }
        }

        /// <summary>
        /// 点击按钮行索引
        /// </summary>
        int RowIndex;
        /// <summary>
        /// 弹出框设置
        /// </summary>

        public ContextMenuStrip CellContextMenuStrip;
        /// <summary>
        /// Arguments from the last button click; item_Click reads ApplyFields from it.
        /// </summary>
        DataGridViewCellPopupListActionEventArgs pa;

        /// <summary>
        /// Uses DataGridViewSelectCell as the template, like the other two columns.
        /// </summary>
        public DataGridViewSelectMenuColumn() : base(new DataGridViewSelectCell())
        {

        }

        public event CellPopupList CellPopupEvent;
        public event CellBeforeDropDown CellBeforeDropDownEvent;
        public event CellBeforeSetValue CellBeforeSetValueEvent;
        public event CellAfterSetValue CellAfterSetValueEvent;
        public event DataGridViewCellEventHandler CellDoubleClick;

        /// <summary>
        /// Unlike the list column, this does not call RaiseCellBeforeDropDown, so before-drop-down
        /// handlers are not consulted here.
        /// </summary>
        public void RaiseCellButtonClick(int r, int c)
        {
            if (r == -1 || c == -1)
            {
                return;
            }

            RowIndex = r;
            if (CellPopupEvent != null)
            {
                pa = new DataGridViewCellPopupListActionEventArgs();
                pa.RowIndex = r;
                pa.ColumnIndex = c;
                CellPopupEvent(this, pa);
                if (pa.Valid())
                {
                    // A menu supplied by the handler is shown as is, and its items are not wired
                    // to item_Click, so no field copy follows a click on them.
                    ContextMenuStrip cms = pa.cms;
                    if (cms == null)
                    {
                        // A new menu is built on every click. Each element of pa.Data is read as a
                        // JObject, and its DispField value becomes the item text.
                        cms = new ContextMenuStrip();
                        if (pa.Data != null)
                        {
                            foreach (JObject o in pa.Data)
                            {
                                ToolStripMenuItem item = new ToolStripMenuItem(o[pa.DispField].ToString());
                                // The item keeps its row as a dictionary so item_Click can read
                                // field values by name.
                                item.Tag = o.ToObject<Dictionary<string, object>>();
                                item.Click += item_Click;
                                cms.Items.Add(item);
                            }
                        }
                    }

                    // Applied to either menu, the handler's or the built one.
                    cms.DropShadowEnabled = true;
                    cms.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    Rectangle r1 = this.DataGridView.GetCellDisplayRectangle(c, r, false);
                    // Placed directly under the cell, in grid coordinates; unlike the list column,
                    // there is no bottom-edge flip.
                    cms.Show(this.DataGridView, r1.Left, r1.Top + r1.Height);
                }
            }
        }

        public bool RaiseCellBeforeDropDown(int r, int c)
        {
            DataGridViewCellBeforeDropDown e = new DataGridViewCellBeforeDropDown(r, c);
            e.Cancel = false;
            if (CellBeforeDropDownEvent != null)
            {
                CellBeforeDropDownEvent(this, e);
            }
            return e.Cancel;
        }

        public void RaiseCellDoubleClick(int r, int c)
        {
            if (CellDoubleClick != null)
            {
                CellDoubleClick(this, new DataGridViewCellEventArgs(c, r));
            }
        }
        /// <summary>
        /// 点击菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Click(object sender, EventArgs e)
        {
            // The picked values come from the Tag set on the menu item when the menu was built.
            Dictionary<string, object> item = (sender as ToolStripMenuItem).Tag as Dictionary<string, object>;
            // Writes into the row stored at button-click time.
            DataGridViewRow row = this.DataGridView.Rows[RowIndex];
            //取行对象
            Object RowObject = row.Tag;

            Char[] seperator = new char[] { ',' };

            // 2. 发出改变之前通知，对象已经改变。
            DataGridViewCellBeforeSetValue e0 = new DataGridViewCellBeforeSetValue(RowIndex, this.Index);
            // Without a before-set handler, Cancel stays false and the values are applied.
            e0.Cancel = false;
            e0.orgionRow = RowObject;
            e0.valueRow = item;
            if (CellBeforeSetValueEvent != null)
            {
                CellBeforeSetValueEvent(this, e0);
            }
            if (!e0.Cancel)
            {
                // 设置
                foreach (string s in pa.ApplyFields.Split(seperator))
                {
                    // Same copy rule as the list column: each name in ApplyFields is read from the
                    // item and written to the row object, and a missing key throws
                    // KeyNotFoundException.
                    CommonUtils.setObjectValue(RowObject, s, item[s]);
                }

                // 4. 发出数值改变通知。
                if (CellAfterSetValueEvent != null)
                {
                    // Handlers receive the row object after it has been updated.
                    CellAfterSetValueEvent(this, new DataGridViewCellAfterSetValue(RowIndex, this.Index, RowObject));
                }

                // 5. 刷新到界面
                if (row.Tag != null)
                {
                    foreach (DataGridViewColumn col in this.DataGridView.Columns)
                    {
                        // Reloads every column of the row from the row object by DataPropertyName.
                        row.Cells[col.Index].Value = CommonUtils.getObjectValue(RowObject, col.DataPropertyName);
                    }
                }

                //刷新文本显示
                if (!this.ReadOnly)
                {
                    // Refreshes the editor text only when the column itself is not read-only.
                    this.DataGridView.EditingControl.Text = row.Cells[this.Index].FormattedValue.ToString();
                }
            }
        }

        /// <summary>
        /// Same template check as the list column: null passes, and any other value must pass the
        /// DataGridViewSelectCell check.
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null)
                {
                    if (!value.GetType().IsAssignableFrom(typeof(DataGridViewSelectCell)))
                    {
                        throw new InvalidCastException("不是DataGridViewSelectCell");
                    }
                }

                base.CellTemplate = value;
            }
        }

    }


    /// <summary>
    /// Grid-style column. Its button shows a shared PopupGrid below the cell, key presses in the
    /// editor arrive as search-key events, and mouse clicks are passed on to subscribers.
    /// </summary>
    [ToolboxBitmap(typeof(DataGridViewTextBoxColumn), "DataGridViewTextBoxColumn.bmp")]
    public class DataGridViewSelectGridColumn : DataGridViewColumn
    {
        /// <summary>
        /// 此列是否可编辑，如不可编辑则不弹出下拉列表等待的
        /// 但需要取数据表现值进行比较，可沿用原数据
        /// 如是数值或日期或列表值，可以依据不编辑而沿用前值
        /// !!注意：设置可编辑与不可编辑对颜色没有影响，仅与是否弹出列表有关
        /// </summary>
        private bool _CanEdit = false;

        /// <summary>
        /// Not read by the editing control's Enter handler, which sets ReadOnly only for the other
        /// two column types.
        /// </summary>
        public bool CanEdit
        {
            get { return _CanEdit; }
            set { _CanEdit = value; }
        }

        /// <summary>
        /// 点击按钮行索引
        /// </summary>
        int RowIndex;
        /// <summary>
        /// 弹出框设置
        /// </summary>

        public ContextMenuStrip CellContextMenuStrip;
        /// <summary>
        /// Arguments from the last button click; pl_ItemClick reads ApplyFields from it.
        /// </summary>
        public DataGridViewCellPopupListActionEventArgs pa;
        /// <summary>
        /// Created lazily by pl and reused for every row.
        /// </summary>
        private PopupGrid _pl;
        /// <summary>
        /// Copied into the grid's width only when the grid is created, so later changes to
        /// ListWidth do not resize an existing grid.
        /// </summary>
        int _ListWidth = 150;
        bool PopopEnable = true;
        public DataGridViewSelectGridColumn() : base(new DataGridViewSelectCell())
        {

        }

        public event CellPopupList CellPopupEvent;
        public event CellBeforeDropDown CellBeforeDropDownEvent;
        public event CellBeforeSetValue CellBeforeSetValueEvent;
        public event CellAfterSetValue CellAfterSetValueEvent;
        public event DataGridViewCellEventHandler CellDoubleClick;
        public event DataGridViewCellMouseEventHandler CellMouseClick;
        public event CellSearchKeyChanged CellSearchKeyChangedEvent;

        /// <summary>
        /// No before-drop-down check is made here. The grid is reloaded on every valid click, but
        /// it is moved only when it is not already visible.
        /// </summary>
        public void RaiseCellButtonClick(int r, int c)
        {
            if (r == -1 || c == -1)
            {
                return;
            }

            RowIndex = r;
            if (CellPopupEvent != null)
            {
                pa = new DataGridViewCellPopupListActionEventArgs();
                pa.RowIndex = r;
                pa.ColumnIndex = c;
                CellPopupEvent(this, pa);
                if (pa.Valid())
                {
                    Rectangle r1 = this.DataGridView.GetCellDisplayRectangle(c, r, false);
                    if (_pl != null)
                    {
                        _pl.Hide();
                    }
                    // The display field is passed for both of the last two parameters, as in the
                    // list column.
                    pl.setDataSource(pa.Data, pa.DispField, pa.DispField);
                    pl.ResizeBox();
                    Point p = this.DataGridView.PointToScreen(new Point(r1.Left, r1.Top + r1.Height));
                    // Height and position are set only when the grid is not already visible.
                    if (!pl.Visible)
                    {
                        pl.Height = 150;
                        if (p.Y + 150 > (Screen.PrimaryScreen.WorkingArea.Height - 20))
                        {
                            // Same bottom-edge rule as the list column: when a 150-pixel grid
                            // would pass 20 pixels above the working-area height, it opens upward,
                            // ending at the cell's top edge.
                            pl.Show(p.X, p.Y - 150 - this.DataGridView.Rows[RowIndex].Height);
                        }
                        else
                        {
                            pl.Show(p.X, p.Y);
                        }
                    }
                    if (this.DataGridView.Rows[r].Cells[c].Value != null)
                    {
                        // Puts the cell's current value into the grid's text.
                        pl.setText(this.DataGridView.Rows[r].Cells[c].Value.ToString());
                    }
                }

            }


        }

        /// <summary>
        /// Called by the editing control on each key press with the predicted text, so a subscriber
        /// can filter the grid's data.
        /// </summary>
        public void RaiseCellSearchKeyChanged(DataGridViewCellSearchKeyChangedEventArgs e)
        {
            if (CellSearchKeyChangedEvent != null)
            {
                CellSearchKeyChangedEvent(this, e);
            }
        }
        /// <summary>
        /// Returns true only when a handler set Cancel; nothing in this column's own button
        /// handling calls it.
        /// </summary>
        public bool RaiseCellBeforeDropDown(int r, int c)
        {
            DataGridViewCellBeforeDropDown e = new DataGridViewCellBeforeDropDown(r, c);
            e.Cancel = false;
            if (CellBeforeDropDownEvent != null)
            {
                CellBeforeDropDownEvent(this, e);
            }
            return e.Cancel;
        }

        /// <summary>
        /// Swaps r and c back into DataGridViewCellEventArgs' column-first order.
        /// </summary>
        public void RaiseCellDoubleClick(int r, int c)
        {
            if (CellDoubleClick != null)
            {
                CellDoubleClick(this, new DataGridViewCellEventArgs(c, r));
            }
        }

        /// <summary>
        /// Passes every mouse button on to subscribers; unlike the list column, this column shows
        /// no menu itself.
        /// </summary>
        public void RaiseCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (CellMouseClick != null)
            {
                CellMouseClick(this, new DataGridViewCellMouseEventArgs(e.ColumnIndex, e.RowIndex, e.X, e.Y, e));
            }
        }

        /// <summary>
        /// 点击菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Click(object sender, EventArgs e)
        {
            // Reads the picked values from a menu item's Tag, with the same copy, notify and
            // refresh sequence as pl_ItemClick.
            Dictionary<string, object> item = (sender as ToolStripMenuItem).Tag as Dictionary<string, object>;
            DataGridViewRow row = this.DataGridView.Rows[RowIndex];
            //取行对象
            Object RowObject = row.Tag;

            Char[] seperator = new char[] { ',' };

            // 2. 发出改变之前通知，对象已经改变。
            DataGridViewCellBeforeSetValue e0 = new DataGridViewCellBeforeSetValue(RowIndex, this.Index);
            e0.Cancel = false;
            e0.orgionRow = RowObject;
            e0.valueRow = item;
            if (CellBeforeSetValueEvent != null)
            {
                CellBeforeSetValueEvent(this, e0);
            }
            if (!e0.Cancel)
            {
                // 设置
                foreach (string s in pa.ApplyFields.Split(seperator))
                {
                    CommonUtils.setObjectValue(RowObject, s, item[s]);
                }

                // 4. 发出数值改变通知。
                if (CellAfterSetValueEvent != null)
                {
                    CellAfterSetValueEvent(this, new DataGridViewCellAfterSetValue(RowIndex, this.Index, RowObject));
                }

                // 5. 刷新到界面
                if (row.Tag != null)
                {
                    foreach (DataGridViewColumn col in this.DataGridView.Columns)
                    {
                        row.Cells[col.Index].Value = CommonUtils.getObjectValue(RowObject, col.DataPropertyName);
                    }
                }

                //刷新文本显示
                if (!this.ReadOnly)
                {
                    this.DataGridView.EditingControl.Text = row.Cells[this.Index].FormattedValue.ToString();
                }
            }
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                if (value != null)
                {
                    if (!value.GetType().IsAssignableFrom(typeof(DataGridViewSelectCell)))
                    {
                        throw new InvalidCastException("不是DataGridViewSelectCell");
                    }
                }

                base.CellTemplate = value;
            }
        }
        public int ListWidth
        {
            get { return _ListWidth; }
            set { _ListWidth = value; }
        }

        /// <summary>
        /// Created once. Its width comes from _ListWidth at that moment, and the form hide and move
        /// handlers are attached only if the grid is already on a form.
        /// </summary>
        public PopupGrid pl
        {
            get
            {
                if (_pl == null)
                {
                    _pl = new PopupGrid();
                    _pl.Width = _ListWidth;
                    _pl.ItemClick += new ListPopupEventHandler(pl_ItemClick);
                    if (this.DataGridView.FindForm() != null)
                    {
                        this.DataGridView.FindForm().VisibleChanged += new EventHandler(xSelectBox_Enter);
                        this.DataGridView.FindForm().LocationChanged += new EventHandler(DataGridViewSelectColumn_LocationChanged);
                    }
                }
                return _pl;
            }
        }
        /// <summary>
        /// Hides the grid when the form moves, because the grid is placed in screen coordinates.
        /// </summary>
        private void DataGridViewSelectColumn_LocationChanged(object sender, EventArgs e)
        {
            if (_pl != null)
            {
                _pl.Hide();
            }
        }
        /// <summary>
        /// Attached to the form's VisibleChanged event; it hides the grid only when the form has
        /// become invisible.
        /// </summary>
        private void xSelectBox_Enter(object sender, EventArgs e)
        {
            if (this.DataGridView == null)
            {
                return;
            }
            if (this.DataGridView.FindForm() != null
                && !this.DataGridView.FindForm().Visible)
            {
                if (_pl != null)
                {
                    _pl.Hide();
                }
            }
        }
        /// <summary>
        /// Runs when a grid row is picked. It applies ApplyFields from pa to the row stored at
        /// button-click time, unless the before-set handler cancels.
        /// </summary>
        private void pl_ItemClick(object sender, ListPopupEventArgs e)
        {

            Dictionary<string, object> item = e.SelectedRow;
            DataGridViewRow row = this.DataGridView.Rows[RowIndex];
            //取行对象
            Object RowObject = row.Tag;

            Char[] seperator = new char[] { ',' };

            // 2. 发出改变之前通知，对象已经改变。
            DataGridViewCellBeforeSetValue e0 = new DataGridViewCellBeforeSetValue(RowIndex, this.Index);
            e0.Cancel = false;
            e0.orgionRow = RowObject;
            e0.valueRow = item;
            if (CellBeforeSetValueEvent != null)
            {
                CellBeforeSetValueEvent(this, e0);
            }
            if (!e0.Cancel)
            {
                // 设置
                foreach (string s in pa.ApplyFields.Split(seperator))
                {
                    // Each comma-separated name, used untrimmed, is read from the picked row and
                    // written to the row object; a missing key throws KeyNotFoundException.
                    CommonUtils.setObjectValue(RowObject, s, item[s]);
                }

                // 4. 发出数值改变通知。
                if (CellAfterSetValueEvent != null)
                {
                    CellAfterSetValueEvent(this, new DataGridViewCellAfterSetValue(RowIndex, this.Index, RowObject));
                }

                // 5. 刷新到界面
                if (row.Tag != null)
                {
                    foreach (DataGridViewColumn col in this.DataGridView.Columns)
                    {
                        // Every column of the row reloads from the row object by its
                        // DataPropertyName.
                        row.Cells[col.Index].Value = CommonUtils.getObjectValue(RowObject, col.DataPropertyName);
                    }
                }

                //刷新文本显示
                if (!this.ReadOnly)
                {
                    // Refreshes the editor text only when the column is not read-only.
                    this.DataGridView.EditingControl.Text = row.Cells[this.Index].FormattedValue.ToString();
                }
            }
        }
        /// <summary>
        /// Called when the editing control loses focus. The row and column arguments are not used;
        /// any open grid is hidden.
        /// </summary>
        public void RaiseCellLevel(int r, int c)
        {
            if (_pl != null)
            {
                _pl.Hide();
            }
        }

    }
}
