/*
 * Binds a WinForms DataGridView to a DetailListBase<T> of detail entities so they can be edited in
 * place, row by row, with a bold totals row appended after the data rows. The constructor
 * configures the grid and hooks its events; initalColumns then builds the columns from Column
 * metadata, and setDataList followed by loadData copies every non-deleted entity into a grid row
 * whose Tag holds that entity. A null Tag marks the totals row throughout. Cell edits flow back
 * into the entity by reflection, mark it Modify and trigger total recalculation and a grid
 * refresh. removeRow, addRow, updateData and acceptChange keep each entity's _state in step so
 * DetailListBase.update can issue inserts, updates and deletes. Columns must exist before
 * loadData, which returns without loading anything when the grid has none.
 */
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValteZo.Controls.GridView
{
    /// <summary>
    /// 用于明细表编辑
    /// </summary>
    public class EditGridHelper<T> where T : EntityRowBase
    {
        /// <summary>
        /// The grid every handler works on; each data row carries its entity in Tag, and the totals
        /// row carries none.
        /// </summary>
        private DataGridView dgv;
        private bool _dataChanged; //数据是否已修改
        private Color _TotalRowSelectionBackColor = Color.WhiteSmoke;
        private Color _TotalRowSelectionForeColor = Color.Black;
        /// <summary>
        /// Set by loadData when at least one Column has needSum; CalculateTotalRow then rewrites
        /// its cells in place rather than rebuilding it.
        /// </summary>
        public DataGridViewRow rowTotal;
        /// <summary>
        /// Grid column name whose cell in the totals row receives the "合计" label.
        /// </summary>
        private string _SumDescField = "orderNum";
        private Dictionary<string, int> GoodUnits = new Dictionary<string, int>();

        public string SumDescField
        {
            get { return _SumDescField; }
            set { _SumDescField = value; }
        }

        /// <summary>
        /// Configuration and event hooks are applied at once, so the grid must be passed in before
        /// columns or data are set.
        /// </summary>
        public EditGridHelper(DataGridView dgv)
        {
            this.dgv = dgv;
            initial();
        }

        private void initial()
        {
            dgv.AllowUserToResizeRows = false;
            // With adding and deleting by the user turned off, rows enter the grid only through
            // loadData and leave only through removeRow, which also updates the entity's state.
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false; //退货单从订单导入明细，删除订单内容，订单数量不对。
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToOrderColumns = true;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgv.EditMode = DataGridViewEditMode.EditOnEnter;

            // Fixed row height; AllowUserToResizeRows is off, so rows keep this height.
            dgv.RowTemplate.Height = 19;
            dgv.ColumnHeadersHeight = 28;
            dgv.MultiSelect = false;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgv.EditMode = DataGridViewEditMode.EditOnEnter;
            dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Editing hooks: input filters when an editor opens, value capture at edit start,
            // write-back at edit end, and state marking on any value change.
            dgv.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(Dgv_EditingControlShowing);
            dgv.CellBeginEdit += new DataGridViewCellCancelEventHandler(Dgv_CellBeginEdit);
            dgv.CellEndEdit += new DataGridViewCellEventHandler(Dgv_CellEndEdit);
            dgv.CellValueChanged += new DataGridViewCellEventHandler(Dgv_CellValueChanged);

            // Rows are added by hand rather than data-bound, so the grid asks this handler for
            // every pair it compares during a column sort.
            dgv.SortCompare += new DataGridViewSortCompareEventHandler(Dgv_SortCompare);
            dgv.Sorted += new EventHandler(Dgv_Sorted);

            // The drag handlers only act when AllowDropRow is true.
            dgv.MouseMove += new MouseEventHandler(Dgv_MouseMove);
            dgv.MouseDown += new MouseEventHandler(Dgv_MouseDown);
            dgv.DragOver += new DragEventHandler(Dgv_DragOver);
            dgv.DragDrop += new DragEventHandler(Dgv_DragDrop);

        }

        /// <summary>
        /// After a sort the visual order becomes the new line order: entities are renumbered 1..n
        /// and the cells are refreshed so the orderNum column shows the new numbers.
        /// </summary>
        private void Dgv_Sorted(object sender, EventArgs e)
        {
            resetOrderNumByGrid();
            updateGridValue();
        }

        /// <summary>
        /// Compares by the declared type of the entity property behind the column instead of the
        /// cell text, so quantities 9 and 10 sort as numbers, not as the strings "10" before "9".
        /// </summary>
        private void Dgv_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            // Rows with no entity in Tag (the bold totals row) are kept after all data rows in
            // either direction. Marking the comparison handled keeps the grid from comparing their
            // mixed cell values itself.
            if (dgv.Rows[e.RowIndex1].Tag == null || dgv.Rows[e.RowIndex2].Tag == null)
            {
                // Example: row1 is the totals row and row2 a data row, so r = 1 - 0 = 1 and the
                // totals row comes after. In descending order r is negated before the grid
                // reverses descending results, so the totals row still ends up last.
                int r = (dgv.Rows[e.RowIndex1].Tag == null ? 1 : 0) - (dgv.Rows[e.RowIndex2].Tag == null ? 1 : 0);
                e.SortResult = dgv.SortOrder == SortOrder.Descending ? -r : r;
                e.Handled = true;
                return;
            }
            // The property type is looked up on the first row's entity using the column's
            // DataPropertyName; Nullable<> is unwrapped below so int? compares like int.
            Type t = (dgv.Rows[e.RowIndex1].Tag as T).GetType().GetProperty(e.Column.DataPropertyName).PropertyType;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                t = t.GetGenericArguments()[0];
            }
            if (t.Equals(typeof(DateTime)))
            {
                // Empty and DBNull cells count as DateTime.MinValue, so they sort first in
                // ascending order.
                e.SortResult = DateTime.Compare(getDateValue(e.CellValue1), getDateValue(e.CellValue2));
            }
            else if (t.Equals(typeof(int)))
            {
                // Empty cells count as 0.
                e.SortResult = getIntValue(e.CellValue1).CompareTo(getIntValue(e.CellValue2));
            }
            else if (t.Equals(typeof(decimal)))
            {
                e.SortResult = getDecimalValue(e.CellValue1).CompareTo(getDecimalValue(e.CellValue2));
            }
            else
            {
                // Any other type compares as text; Convert.ToString turns a null cell into an
                // empty string, which sorts before non-empty text.
                e.SortResult = string.Compare(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
            }
            e.Handled = true;//通知系统完成排序
        }


        /// <summary>
        /// The detail list being edited, set through setDataList; its list, inserts, updates and
        /// deletes collections are read and cleared here.
        /// </summary>
        private DetailListBase<T> data;
        /// <summary>
        /// The full metadata list given to initalColumns, hidden columns included; editability and
        /// totals are decided from it.
        /// </summary>
        List<Column> columnList; 
        decimal temp_unit_price;

        protected object beforeEditValue;//单元格编辑开始前的内容
        /// <summary>
        /// Raised with the grid, the cell, the entity and a field name after a cell edit, a unit
        /// selection or a batch fill.
        /// </summary>
        public event CellDataChanged CellDataChangedEvent;
        /// <summary>
        /// 明细
        /// </summary>
        public DetailListBase<T> detail { get { return data; } }

        /// <summary>
        /// Passing false locks every column. Passing true restores each column's ReadOnly from the
        /// Column whose field matches its DataPropertyName, and leaves columns without a match as
        /// they are. initalColumns must have run first, because columnList is searched.
        /// </summary>
        public void setColumnsEdit(bool canEdit)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                if (!canEdit) //样式为不可编辑，控制所有单元格不可编辑
                {
                    col.ReadOnly = true;
                }
                else
                {
                    Column c = columnList.Find(v => v.field.Equals(col.DataPropertyName));
                    if (c != null)
                        col.ReadOnly = !(c.editable == true); //编辑状态下，根据editable判断是否可编辑
                }
            }
        }
        /// <summary>
        /// Forwarded from a unit column after its value is set; it fires before
        /// CellDataChangedEvent and before the totals are recalculated.
        /// </summary>
        public event CellAfterSetValue UnitCellAfterSetValueEvent;


        /// <summary>
        /// Rebuilds the grid columns from scratch. Each column's Tag keeps its Column so the popup
        /// handlers can read serviceName, and both Name and DataPropertyName are set to field,
        /// which the Columns.Contains(field) lookups elsewhere rely on.
        /// </summary>
        public void initalColumns(List<Column> columns)
        {
            this.columnList = columns;
            dgv.Columns.Clear();
            // show is compared with true, so items with show left null are not built as columns,
            // although they stay in columnList.
            columns.FindAll(v => v.show == true).ForEach(item =>
            {
                DataGridViewColumn col;
                if (item.type == ColumnType.CheckBox)
                {
                    col = new DataGridViewCheckBoxColumn();
                }
                else if (item.type == ColumnType.ComboBox)
                {
                    col = new DataGridViewComboBoxColumn();
                }
                else if (item.type == ColumnType.SelectBox)
                {
                    // The popup list for a SelectBox cell is loaded by ColSelect_CellPopupEvent,
                    // which filters by the whole row entity.
                    col = new DataGridViewSelectColumn();
                    (col as DataGridViewSelectColumn).CellPopupEvent+= ColSelect_CellPopupEvent;
                    (col as DataGridViewSelectColumn).CanEdit = false;
                }
                else if (item.type == ColumnType.SelectGrid)
                {
                    col = new DataGridViewSelectGridColumn();
                }
                else if (item.type == ColumnType.ContextMenu)
                {
                    col = new DataGridViewSelectMenuColumn();
                }
                else if (item.type == ColumnType.UnitColumn)
                {
                    // For a unit column the popup reloads the units of the row's goods item, and
                    // the after-set handler forwards events and recalculates the totals.
                    col = new DataGridViewSelectColumn();
                    (col as DataGridViewSelectColumn).CellBeforeDropDownEvent+= colUnit_CellBeforeDropDownEvent;
                    (col as DataGridViewSelectColumn).CellPopupEvent+= colUnit_CellPopupEvent;
                    (col as DataGridViewSelectColumn).CellBeforeSetValueEvent+= colUnit_CellBeforeSetValueEvent;
                    (col as DataGridViewSelectColumn).CellAfterSetValueEvent+= colUnit_CellAfterSetValueEvent;
                    (col as DataGridViewSelectColumn).CanEdit = false;
                    (col as DataGridViewSelectColumn).SortMode = DataGridViewColumnSortMode.Automatic;
                }
                else//BillState,OrderState.不设置editor,直接编辑文字
                {
                    col = new DataGridViewTextBoxColumn();
                }
                col.Tag = item;
                col.HeaderText = item.title;
                col.DataPropertyName = item.field;
                col.Name = item.field;
                // Columns without a width get 80 pixels.
                col.Width = item.width.HasValue ? item.width.Value : 80;
                // Only editable == true makes a column writable; null counts as read-only.
                col.ReadOnly = !(item.editable == true); //不是可编辑，则ReadOnly = true; 解决货品明细-图片列不显示只读效果-无法添加删除图片
                // An explicit format takes precedence over a displayFormat looked up through
                // DataFormat.
                if (!string.IsNullOrEmpty(item.format)) //单元格显示格式
                {
                    col.DefaultCellStyle.Format = item.format;
                }
                else if (!string.IsNullOrEmpty(item.displayFormat))
                {
                    col.DefaultCellStyle.Format = DataFormat.GetFormat(item.displayFormat);
                }
                if (CommonUtils.cBool(item.fillWidth))
                {
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                if (!string.IsNullOrEmpty(item.foreColor) )
                {
                    col.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(item.foreColor);
                }
                if (!string.IsNullOrEmpty(item.backColor))
                {
                    col.DefaultCellStyle.BackColor = ColorTranslator.FromHtml(item.backColor);
                }
                // Alignments other than Center and Right keep the grid's default.
                if (item.align == ColumnAlignEnum.Center) //对齐方式
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                }
                else if (item.align == ColumnAlignEnum.Right)
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                dgv.Columns.Add(col);
            });
        }
        private void colUnit_CellBeforeDropDownEvent(object sender, DataGridViewCellBeforeDropDown e)
        {

        }

        private void colUnit_CellBeforeSetValueEvent(object sender, DataGridViewCellBeforeSetValue e)
        {

        } 
        /// <summary>
        /// CellDataChangedEvent is passed the fixed field name "unit", whatever the column's own
        /// field is; the totals are recalculated after both events.
        /// </summary>
        private void colUnit_CellAfterSetValueEvent(object sender, DataGridViewCellAfterSetValue e)
        {
            if (UnitCellAfterSetValueEvent != null)
                UnitCellAfterSetValueEvent(sender, e);

            // CellDataChangedEvent is raised here only when a subscriber is attached.
            if (CellDataChangedEvent != null)
                CellDataChangedEvent(dgv, dgv.Rows[e.RowIndex].Cells[e.ColumnIndex], e.dataRow as T, "unit");
            CalculateTotalRow();
        }



        /// <summary>
        /// Cancels the popup for the totals row (null Tag) or for a column without serviceName.
        /// Otherwise it asks the service named by serviceName for a list filtered only by the row's
        /// goodsId and shows it 150 pixels wide.
        /// </summary>
        private void colUnit_CellPopupEvent(object sender, DataGridViewCellPopupListActionEventArgs e)
        {
            //一个货品多个单位，重新取单位数据列表
            Column col = dgv.Columns[e.ColumnIndex].Tag as Column;
            T row = dgv.Rows[e.RowIndex].Tag as T;
            if (row == null || col.serviceName == null)
            {
                e.Cancel = true;
                return;
            }
            // serviceName must be a PageComponentEnum member name; Enum.Parse throws for any other
            // string.
            PageComponentEnum key = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), col.serviceName);
            ISelectDataList service = (SysGlobal.menuAction.getService(key) as ListServiceBase).getSelectDataList();
            var param = new Dictionary<string, object>();
            param["goodsId"] = CommonUtils.getObjectValue(row, "goodsId");
            e.ListWidth = 150;
            e.Data = service.loadDataByDataRow(param);
            e.ApplyFields = service.applyFields;
            e.DispField = service.displayField;
        }

        /// <summary>
        /// Only stores the list; nothing appears in the grid until loadData runs.
        /// </summary>
        public void setDataList(DetailListBase<T> data) { this.data = data; }

        /// <summary>
        /// When a "tax" Column exists and any non-deleted row has tax above 0, this turns on show
        /// for the tax, taxPrice and amountNtax columns. Example: rows with tax 0 and 1.3 give a
        /// count of 1, so all three are shown. It only changes the metadata flags and never hides a
        /// column; grid columns change only when initalColumns runs again.
        /// </summary>
        public void resetColumnByTax(List<Column> columnList)
        {
            if (data == null)
                return;

            if (columnList.Find(v => v.field.Equals("tax")) != null) {
                if (data.list.FindAll(v => v._state != RowState.Delete).FindAll(v => CommonUtils.cDecimal(CommonUtils.getObjectValue(v, "tax")) > 0).Count > 0)
                {//列表中含有税额
                    var col = columnList.Find(v => v.field.Equals("tax"));
                    if(col !=null)
                        col.show = true;
                    col = columnList.Find(v => v.field.Equals("taxPrice"));
                    if (col != null)
                        col.show = true;
                    col = columnList.Find(v => v.field.Equals("amountNtax"));
                    if (col != null)
                        col.show = true;
                }
            }
        }
        /// <summary>
        /// 把列表数据加载到dgv
        /// </summary>
        public void loadData()
        {
            // Nothing is loaded without columns or without a list, and the grid keeps its current
            // rows.
            if (dgv.Columns.Count == 0)
                return;
            if (data == null)
                return;

            if (data.list != null)
            {
                // Deleted rows stay in data.list so update can delete them, but they are not
                // shown.
                List<T> change = data.list.FindAll(v => v._state != RowState.Delete);
                resetColumnByTax(columnList);
                // The keys are the fields of needSum columns, hidden ones included. Such fields
                // must be unique, since Dictionary.Add throws on a repeated key.
                Dictionary<string, decimal> sumDict = new Dictionary<string, decimal>();
                foreach (Column c in columnList)
                {
                    if (c.needSum.HasValue && c.needSum.Value) { sumDict.Add(c.field, 0); }
                }
                // Clearing also removes any previous totals row, so it is rebuilt below.
                dgv.Rows.Clear();
                foreach (T d in change)
                {
                    DataGridViewRow newRow = new DataGridViewRow();
                    newRow.CreateCells(dgv);
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        // Each cell is read by reflection from the entity property named by the
                        // column's DataPropertyName.
                        newRow.Cells[col.Index].Value = CommonUtils.getObjectValue(d, col.DataPropertyName);
                    }
                    //汇总
                    foreach (Column c in columnList)
                    {
                        if (sumDict.ContainsKey(c.field))
                        {
                            decimal value = sumDict[c.field];
                            // Each value is passed through DataFormat.GetValue with the column's
                            // displayFormat and converted with cDecimal before adding; for
                            // example, quantities 2 and 3.5 give a total of 5.5.
                            value += CommonUtils.cDecimal(DataFormat.GetValue(c.displayFormat, CommonUtils.getObjectValue(d, c.field)));
                            sumDict[c.field] = value;
                        }
                    }
                    // The Tag links the grid row to its entity; sorting, editing, removal and
                    // numbering all find the entity here.
                    newRow.Tag = d;
                    dgv.Rows.Add(newRow);
                }
                //添加合计行
                if (sumDict.Count > 0)
                {
                    rowTotal = new DataGridViewRow();
                    rowTotal.CreateCells(dgv);
                    rowTotal.DefaultCellStyle.BackColor = _TotalRowSelectionBackColor;
                    rowTotal.DefaultCellStyle.SelectionBackColor = _TotalRowSelectionBackColor;
                    rowTotal.DefaultCellStyle.SelectionForeColor = _TotalRowSelectionForeColor;
                    // Bold text with the same family and size as the grid's default font.
                    rowTotal.DefaultCellStyle.Font = new Font(dgv.DefaultCellStyle.Font.FontFamily, dgv.DefaultCellStyle.Font.Size, FontStyle.Bold);

                    // The "合计" label goes into the column named by SumDescField, which defaults to
                    // orderNum. If no grid column has that name, the label is not shown.
                    int orderNumIndex = 0;
                    if (!string.IsNullOrEmpty(_SumDescField) && dgv.Columns.Contains(_SumDescField))
                    {
                        orderNumIndex = dgv.Columns[_SumDescField].Index;
                        rowTotal.Cells[orderNumIndex].Value = "合计";
                    }
                    foreach (string k in sumDict.Keys)
                    {
                        // Totals of columns that are not shown are computed but have no cell to go
                        // into.
                        if (dgv.Columns.Contains(k))
                        {

                            rowTotal.Cells[dgv.Columns[k].Index].Value = sumDict[k];
                        }
                    }
                    // Added after all data rows, so it is the grid's last row, which the drag-drop
                    // checks expect.
                    dgv.Rows.Add(rowTotal);
                }
            }
        }

        /// <summary>
        /// Works only on a data row. A row added since the last save is dropped from the list
        /// because nothing is stored yet; any other row is marked Delete so update can remove it.
        /// The grid row is then removed, the remaining rows are renumbered (only when an orderNum
        /// column exists), and cells and totals are refreshed. Returns false when there is no
        /// current row or it is the totals row.
        /// </summary>
        public bool removeRow()
        {
            if (dgv.CurrentRow != null && dgv.CurrentRow.Tag != null)
            {
                T o = dgv.CurrentRow.Tag as T;
                if (o._state == RowState.Add)
                    data.list.Remove(o);
                else
                    o._state = RowState.Delete;
                dgv.Rows.Remove(dgv.CurrentRow);

                //删除行重置行号
                resetOrderNumByList();
                updateGridValue();
                return true;
            }

            return false;
        }
        public bool addOrUpdateRow(T row)
        {
            return true;
        }

        /// <summary>
        /// Marks the row Add and numbers it after the live rows; for example, 3 live rows and 1
        /// deleted row give orderNum 4. It only adds to data.list, so the grid shows the row after
        /// the next loadData.
        /// </summary>
        public bool addRow(T row)
        {
            row._state = RowState.Add;
            row.setOrderNum(data.list.FindAll(v => v._state != RowState.Delete).Count + 1);
            data.list.Add(row);

            return true;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="parentKey">父记录关键字,增删改语句中用到,如有订单明细表,新增、编辑、删除明细时,需要明确该明细对应哪个订单</param>
        public void updateData(object parentKey)
        {

            dgv.FindForm().Validate();  //刷新当前数据
            resetOrderNumByGrid(); //重置排序
            data.update(parentKey);
        }

        /// <summary>
        /// Meant to follow a successful updateData: it empties the pending change lists, drops
        /// deleted rows for good and clears every state, so the next edit marks a row Modify again.
        /// </summary>
        public void acceptChange()
        {
            data.inserts.Clear();
            data.updates.Clear();
            data.deletes.Clear();
            data.list.RemoveAll(item => item._state == RowState.Delete);
            data.list.ForEach(item => { item._state = null; });
        }

        /// <summary>
        /// 填充当前单元格下面所有行单元格的值
        /// </summary>
        public void batchFill()
        {
            if (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex == -1 || dgv.CurrentCell.ColumnIndex == -1)
                return;
            Column col = dgv.Columns[dgv.CurrentCell.ColumnIndex].Tag as Column;
            if (CommonUtils.cBool(col.editable) && col.batchFillFields!=null)
            {
                for (int i = dgv.CurrentRow.Index; i < dgv.Rows.Count; i++)
                {//由于计算字段可能需要用到此列值,需要保证从第一个开始赋值
                    if (dgv.Rows[i].Tag != null)
                    { 
                        foreach (string colName in col.batchFillFields)
                        {
                            CommonUtils.setObjectValue(dgv.Rows[i].Tag, colName, CommonUtils.getObjectValue(dgv.CurrentRow.Tag, colName));

                            if (CellDataChangedEvent != null)
                                CellDataChangedEvent(dgv, dgv.CurrentCell, dgv.Rows[i].Tag as T, colName);

                        }

                        var row = dgv.Rows[i].Tag;

                        var st = CommonUtils.getObjectValue(row, "_state");
                        // A null state or any state other than Add becomes Modify, so new rows
                        // still insert on save.
                        if (st == null || (RowState)st != RowState.Add)
                            CommonUtils.setObjectValue(row, "_state", RowState.Modify);
                    }
                }
                loadData();
            }
        }

        #region dgv事件

        /// <summary>
        /// Same lookup as the unit popup, but the whole row entity is the filter and the list is
        /// 220 pixels wide.
        /// </summary>
        private void ColSelect_CellPopupEvent(object sender, DataGridViewCellPopupListActionEventArgs e)
        {
            Column col = dgv.Columns[e.ColumnIndex].Tag as Column;
            T row = dgv.Rows[e.RowIndex].Tag as T;
            if (row == null || col.serviceName == null)
            {
                e.Cancel = true;
                return;
            }
            PageComponentEnum key = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), col.serviceName);
            ISelectDataList service = (SysGlobal.menuAction.getService(key) as ListServiceBase).getSelectDataList();
            
            e.ListWidth = 220;
            e.Data = service.loadDataByDataRow(row);
            e.ApplyFields = service.applyFields;
            e.DispField = service.displayField;
            e.Cancel = false;

        }

        /// <summary>
        /// Header cells and the totals row (null Tag) cannot be edited; for data rows the value
        /// before editing is kept so CellEndEdit can tell whether it changed.
        /// </summary>
        private void Dgv_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                e.Cancel = true;
                return;
            }
            T row = dgv.Rows[e.RowIndex].Tag as T;
            if (row == null) // 合计行 
            {//控制不允许编辑
                e.Cancel = true;
                return;
            }
            beforeEditValue = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
        }

        /// <summary>
        /// Writes an edited cell back into its entity, recalculates totals for sum columns, raises
        /// the change event and refreshes every cell so values derived by event handlers appear.
        /// </summary>
        private void Dgv_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
                return;
            T row = dgv.Rows[e.RowIndex].Tag as T;
            if (row == null)
                return;
            // This compares object references, so an untouched cell is skipped, while a newly
            // boxed equal value still counts as changed.
            if (beforeEditValue != dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
            {
                try
                {
                    object value = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    CommonUtils.setObjectValue(row, dgv.Columns[e.ColumnIndex].DataPropertyName, value);
                    Column col = columnList.Find(v => v.field.Equals(dgv.Columns[e.ColumnIndex].DataPropertyName));
                    if (col != null)
                    {
                        if (col.needSum.HasValue && col.needSum.Value)
                        {
                            // Only sum columns need the totals row recalculated here;
                            // updateGridValue below recalculates it again.
                            CalculateTotalRow();//重新计算合计行
                        }
                    }
                    OnCellChangd(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex], row, dgv.Columns[e.ColumnIndex].DataPropertyName);
                    // Reloads every cell from its entity, so fields changed by
                    // CellDataChangedEvent handlers, such as computed amounts, become visible.
                    updateGridValue();
                }
                catch (Exception)
                {
                    // If writing or any handler throws, the property is set to null and the
                    // exception is swallowed.
                    CommonUtils.setObjectValue(row, dgv.Columns[e.ColumnIndex].DataPropertyName, null);
                }
            }
        }

        /// <summary>
        /// 修改单元格值时，修改状态。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Setting a cell's Value in code raises this event as well, so the cell rewrites in
            // updateGridValue and resetOrderNumByList mark each touched row Modify unless it is
            // Add.
            var row = dgv.Rows[e.RowIndex].Tag;
            var state = CommonUtils.getObjectValue(row, "_state");
            if (state == null || (RowState)state != RowState.Add)
                CommonUtils.setObjectValue(row, "_state", RowState.Modify);
        }

        /// <summary>
        /// Chooses the editor's input handling from the bound property's type: int, decimal or
        /// anything else. Any exception, for example an editor that is not a TextBox or a row
        /// without an entity, is swallowed and leaves the editor as it is.
        /// </summary>
        private void Dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                e.Control.ImeMode = ImeMode.OnHalf;//输入限制开启，但输入法处于中文模式
                if (dgv.CurrentCell.ColumnIndex == -1)
                    return;
                // The property is looked up on the current row's entity by the current column's
                // DataPropertyName; columns with no matching property keep the default editor.
                System.Reflection.PropertyInfo p = (dgv.CurrentRow.Tag as T).GetType().GetProperty(dgv.Columns[dgv.CurrentCell.ColumnIndex].DataPropertyName);
                if (p == null)
                    return;
                Type t = p.PropertyType;
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
                {//可空类型
                    t = t.GetGenericArguments()[0];
                }
                if (t.Equals(typeof(int)))
                {
                    CommonUtils.IntHandle(e.Control as TextBox);
                }
                else if (t.Equals(typeof(decimal)))
                {
                    CommonUtils.DecimalHandle(e.Control as TextBox);
                }
                else
                {
                    CommonUtils.StringHandle(e.Control as TextBox);
                }
            }
            catch
            {

            }
        }

        
        /// <summary>
        /// Virtual so derived helpers can react to cell changes; the modified flag is set only when
        /// CellDataChangedEvent has a subscriber.
        /// </summary>
        protected virtual void OnCellChangd(DataGridViewCell cell, T row, string FieldName)
        {
            if (CellDataChangedEvent != null)
            {
                CellDataChangedEvent(this.dgv, cell, row, FieldName);
                dataChanged();
            }

        }


        #endregion  //dgv事件

        public void dataChanged()
        {
            _dataChanged = true;
        }

        /// <summary>
        /// Raised at the end of every CalculateTotalRow with null event arguments, whether or not a
        /// totals row exists.
        /// </summary>
        public event EventHandler AfterCalculateTotal;

        /// <summary>
        /// 计算合计行
        /// </summary>
        public void CalculateTotalRow()
        {
            if (data.list == null)
                return;
            Dictionary<string, decimal> sumDict = new Dictionary<string, decimal>();//存放需要求和的列名和总和
            foreach (Column c in columnList)
            {
                if (c.needSum.HasValue && c.needSum.Value) { sumDict.Add(c.field, 0); }
            }
            List<T> change = data.list.FindAll(v => v._state != RowState.Delete);
            foreach (T d in change)
            {
                foreach (Column c in columnList)
                {
                    if (sumDict.ContainsKey(c.field))
                    {
                        decimal value = sumDict[c.field];
                        value += CommonUtils.cDecimal(DataFormat.GetValue(c.displayFormat, CommonUtils.getObjectValue(d, c.field)));
                        sumDict[c.field] = value;
                    }
                }
            }
            //更新合计行数据
            if (rowTotal != null)
            {
                foreach (string k in sumDict.Keys)
                {
                    if (dgv.Columns.Contains(k))
                    {
                        rowTotal.Cells[dgv.Columns[k].Index].Value = sumDict[k];
                    }
                }
            }
            if (AfterCalculateTotal != null)
            {
                AfterCalculateTotal(this, null);
            }
        }

        /// <summary>
        /// 把dgv行号作为单据体行号,根据的是表格顺序,只用于内存重排(如删除行)
        /// </summary>
        public void resetOrderNumByGrid()
        {
            dgv.FindForm().Validate();
            int newNum = 1;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                T row = dgv.Rows[i].Tag as T;
                if (row != null)
                {
                    if (row._state == null || row._state != RowState.Add)//新单状态才不是修改
                        row._state = RowState.Modify;
                    row.setOrderNum(newNum);
                    newNum++;
                }
            }
        }

        /// <summary>
        /// Renumbers in grid order like resetOrderNumByGrid but also writes each number into the
        /// orderNum cell. It does nothing when the grid has no orderNum column.
        /// </summary>
        public void resetOrderNumByList()
        {
            if (!dgv.Columns.Contains("orderNum"))
                return;
            dgv.FindForm().Validate();
            int newNum = 1;
            foreach (DataGridViewRow dr in dgv.Rows)
            {

                T row = dr.Tag as T;
                if (row != null)
                {
                    row.setOrderNum(newNum);
                    if (row._state == null || row._state != RowState.Add)//新单状态才不是修改
                        row._state = RowState.Modify;
                    // Writing the cell keeps the display in step without a full refresh.
                    dr.Cells[dgv.Columns["orderNum"].Index].Value = newNum;
                    newNum++;
                }
            }
        }

        /// <summary>
        /// One-way refresh from entities to cells for every data row; the totals row is skipped
        /// here and recomputed by CalculateTotalRow.
        /// </summary>
        public void updateGridValue()
        {

            foreach (DataGridViewRow dr in dgv.Rows)
            {
                T d = dr.Tag as T;
                if (d != null)
                {
                    foreach (DataGridViewColumn col in dgv.Columns)
                    {
                        dr.Cells[col.Index].Value = CommonUtils.getObjectValue(d, col.DataPropertyName);
                    }
                }
            }
            CalculateTotalRow();
        }

        /// <summary>
        /// Moves to the next writable, visible column to the right and opens its editor. If there
        /// is none, it goes to the first such column of the next row; on the last row nothing
        /// happens. A current cell must exist, because its ColumnIndex is read directly.
        /// </summary>
        public void GotoNextCell()
        {
            int iCol = dgv.CurrentCell.ColumnIndex;
            if (iCol == -1)
            {
                iCol = 0;
                // With no current column, the first column is used if it is writable; otherwise
                // the scan below starts at column 1.
                if (!dgv.Columns[0].ReadOnly && dgv.Columns[0].Visible)
                {
                    dgv.CurrentRow.Cells[iCol].Selected = true;
                    dgv.BeginEdit(true);
                    return;
                }
                

            }
            for (int i = iCol+1;i< dgv.Columns.Count; i++)
            {
                if (!dgv.Columns[i].ReadOnly && dgv.Columns[i].Visible)
                {
                    dgv.CurrentCell = dgv.CurrentRow.Cells[i];
                    dgv.BeginEdit(true);
                    return;
                }
            }
            if (dgv.CurrentRow.Index < dgv.Rows.Count - 1)//焦点回到下一行第一可编辑列
            {
                for (int col = 0; col < dgv.Columns.Count; col++)
                {
                    // When that next row is the totals row, CellBeginEdit cancels the edit that
                    // BeginEdit starts.
                    var rows = dgv.Rows[dgv.CurrentRow.Index + 1];

                    if (!dgv.Columns[col].ReadOnly && dgv.Columns[col].Visible)
                    {
                        rows.Selected = true;
                        dgv.CurrentCell = rows.Cells[col];
                        dgv.BeginEdit(true);
                        return;
                    }
                }

            }
        }


        /// <summary>
        /// Null and DBNull give DateTime.MinValue; anything else must be a boxed DateTime for the
        /// cast.
        /// </summary>
        private DateTime getDateValue(object o)
        {
            if (o == DBNull.Value || o == null)
                return DateTime.MinValue;
            return (DateTime)o;
        }
        /// <summary>
        /// Null and DBNull give 0; other values must be a boxed int, since the unboxing cast needs
        /// the exact type.
        /// </summary>
        private int getIntValue(object o)
        {
            if (o == DBNull.Value || o == null)
                return 0;
            return (int)o;
        }
        /// <summary>
        /// Null and DBNull give 0; other values must be a boxed decimal.
        /// </summary>
        private decimal getDecimalValue(object o)
        {
            if (o == DBNull.Value || o == null)
                return 0;
            return (decimal)o;
        }

        #region 明细表拖放排序

        #region 拖动属性
        private bool _AllowDropRow = false;
        /// <summary>
        /// The setter also toggles the grid's AllowDrop, without which the DragOver and DragDrop
        /// handlers are never raised.
        /// </summary>
        public bool AllowDropRow
        {
            get { return _AllowDropRow; }
            set
            {
                _AllowDropRow = value;
                dgv.AllowDrop = value;
            }
        }
        #endregion

        #region 拖动事件

        /// <summary>
        /// Drag state set in MouseDown and read in MouseMove and DragDrop; an empty rectangle means
        /// no drag can start.
        /// </summary>
        Rectangle dragBoxFromMouseDown;
        int rowIndexFromMouseDown;
        int rowIndexOfItemUnderMouseToDrop;
        int colIndexFormMouseDown;
        /// <summary>
        /// Must be set to true by the owner for row dragging: DragDrop refuses every drop while it
        /// is false and, when it is true, treats the grid's last row as the totals row.
        /// </summary>
        public bool HasTotalRow = false;
        /// <summary>
        /// Starts dragging only with the left button held and once the pointer has left the drag
        /// rectangle set at MouseDown; the dragged data is the grid row itself.
        /// </summary>
        private void Dgv_MouseMove(object sender, MouseEventArgs e)
        {
            if (this._AllowDropRow)
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    // If the mouse moves outside the rectangle, start the drag.
                    if (dragBoxFromMouseDown != Rectangle.Empty && !dragBoxFromMouseDown.Contains(e.X, e.Y))
                    {
                        //在拖动方法中，数据被传送到dragDrop会发生方法来调用拖动处理。
                        //此方法还指示分配拖动行为
                        DragDropEffects dropEffect = dgv.DoDragDrop(dgv.Rows[rowIndexFromMouseDown],
                        DragDropEffects.Move);
                    }
                }
            }
        }

        /// <summary>
        /// Records the row and column under the press point; a press outside any row clears the
        /// rectangle, so MouseMove cannot start a drag.
        /// </summary>
        private void Dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (this._AllowDropRow)
            {
                if (!dgv.ReadOnly) //查看明细表只读，可能无拖放权限
                {
                    // Get the index of the item the mouse is below.
                    rowIndexFromMouseDown = dgv.HitTest(e.X, e.Y).RowIndex;
                    colIndexFormMouseDown = dgv.HitTest(e.X, e.Y).ColumnIndex;
                    if (rowIndexFromMouseDown != -1)
                    {
                        // 移动鼠标底下的行到窗口上
                        //拖放处理使用，但是，如果拖动操作requres有限的移动
                        Size dragSize = SystemInformation.DragSize;
                        // The rectangle is SystemInformation.DragSize centred on the press point,
                        // so small jitters while clicking do not start a drag.
                        dragBoxFromMouseDown = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)),
                           dragSize);
                    }
                    else
                        dragBoxFromMouseDown = Rectangle.Empty;
                }
            }
        }

        /// <summary>
        /// Every drag over the grid is offered as a move.
        /// </summary>
        private void Dgv_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        /// <summary>
        /// Screen coordinates of the drop are converted to grid coordinates to find the target row.
        /// The dragged row is removed and then reinserted at the target index, so rows below it
        /// shift first. For example, with data rows 0..4 and totals at 5, dragging row 1 onto row 3
        /// places it after the old row 3. Drops involving the last (totals) row are refused, and
        /// renumbering afterwards writes the new orderNum cells and marks the rows Modify.
        /// </summary>
        private void Dgv_DragDrop(object sender, DragEventArgs e)
        {

            // 获取拖放的位置
            Point clientPoint = dgv.PointToClient(new Point(e.X, e.Y));

            // 获取鼠标底下的项数
            rowIndexOfItemUnderMouseToDrop = dgv.HitTest(clientPoint.X, clientPoint.Y).RowIndex;

            // if what was dragged wasn't a row
            // 1.没拖动
            // 2.没放到行上(应该不会发生)
            // 3.拖放效果不是move，什么也不做
            // 4.拖动的是多选行
            // 5.拖动的是合计行 或目的行是合计行（没加条件，拖动了虽无什么效果，但还是刷新了列表）
            if (rowIndexFromMouseDown != -1 && rowIndexOfItemUnderMouseToDrop != -1 && e.Effect == DragDropEffects.Move && HasTotalRow && rowIndexFromMouseDown != dgv.Rows.Count - 1 && rowIndexOfItemUnderMouseToDrop != dgv.Rows.Count - 1)
            {
                // 这就是被拖动的行
                DataGridViewRow rowToMove = e.Data.GetData(typeof(DataGridViewRow)) as DataGridViewRow;

                // Remove the drag row
                dgv.Rows.RemoveAt(rowIndexFromMouseDown);

                // 调整集合中的行
                //下降消除影响颠倒，插入排序消除被发生在新的地点下降
                dgv.Rows.Insert(rowIndexOfItemUnderMouseToDrop, rowToMove);

                //解决： 拖动效果消失  新单再拖动，顺序变化，弹出编辑框。 修正前：隔行变颜色
                dgv.Rows[rowIndexOfItemUnderMouseToDrop].Selected = true;
                // Reselects the cell in the column where the drag began, or the first cell when
                // the press was outside any column.
                if (colIndexFormMouseDown != -1) //如果不选上面全选代码直接拖动不是上面设置选中
                    dgv.Rows[rowIndexOfItemUnderMouseToDrop].Cells[colIndexFormMouseDown].Selected = true;
                else
                    dgv.Rows[rowIndexOfItemUnderMouseToDrop].Cells[0].Selected = true;

                //删除行重置行号
                resetOrderNumByList();
            }

        }
        #endregion //拖动事件

        #endregion //明细表拖放排序
        /// <summary>
        /// Signature of CellDataChangedEvent: the grid, the cell involved, the row's entity and the
        /// field name changed.
        /// </summary>
        public delegate void CellDataChanged(DataGridView grid, DataGridViewCell cell, T row, string FieldName);
    }
}
