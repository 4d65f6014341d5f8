/*
 * Edits a DetailListBase of entity rows in a grid whose columns are built from Column descriptors.
 * Each grid row's Tag holds its entity and each column's Tag holds its descriptor. Cells are read
 * from and written to entity properties named by the column's DataPropertyName. Rows carry a
 * _state: cell edits set it to Modify, addRow to Add and removeRow to Delete, and updateData
 * numbers the rows and calls the list's update. Callers set columns with initalColumns, give data
 * with setDataList, then call loadData, which must run again after addRow for the new row to show.
 */
using ValteZo.Common;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace ValteZo.Controls.GridView
{
    /// <summary>
    /// 可聚焦GridView任何单元格，
    /// 可输入，可新增，删除
    /// </summary>
    public class EditGridView<T> : GridViewBase where T : EntityRowBase
    {
        private DetailListBase<T> data;
        private List<Column> columnList;
        /// <summary>
        /// Holds the cell value captured in OnCellBeginEdit. OnCellEndEdit uses it to detect a
        /// change and to restore the cell when conversion fails.
        /// </summary>
        protected Object beforeEditValue;
        public EditGridView()
        {
            initial();
        }

        private void initial()
        {
            CommonUtils.InitialDataGridView(this);
            // Editing starts as soon as a cell is entered, and selection works per cell rather
            // than per row.
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.EditingControlShowing += EditGridView_EditingControlShowing;
        }

        /// <summary>
        /// 默认开启半角模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // Any failure setting the IME mode is ignored, so the editor still shows.
                e.Control.ImeMode = ImeMode.OnHalf;
            }
            catch { }


        }

        /// <summary>
        /// 用Column列表初始化列
        /// </summary>
        /// <param name="columns"></param>
        public void initalColumns(List<Column> columns)
        {
            // Replaces all existing columns.
            columnList = columns;
            Columns.Clear();
            columns.ForEach(item =>
            {
                DataGridViewColumn col = null;

                if (item.type.Equals(ColumnType.CheckBox))
                {
                    col = new DataGridViewCheckBoxColumn();   
                }
                else if (item.type.Equals(ColumnType.ComboBox))
                {
                    col = new DataGridViewComboBoxColumn();
                }
                else if (item.type.Equals(ColumnType.SelectBox))
                {
                    // Select columns get their popup list from ColSelect_CellPopupEvent.
                    col = new DataGridViewSelectColumn();
                    (col as DataGridViewSelectColumn).CellPopupEvent +=new CellPopupList( this.ColSelect_CellPopupEvent);
                    (col as DataGridViewSelectColumn).CanEdit = false;
                }
                else if (item.type.Equals(ColumnType.SelectGrid))
                {
                    col = new DataGridViewSelectGridColumn();
                }
                else if (item.type.Equals(ColumnType.ContextMenu))
                {
                    col = new DataGridViewSelectMenuColumn();
                }
                else
                {
                    col = new DataGridViewTextBoxColumn();
                }
                // The descriptor is kept in Tag so ColSelect_CellPopupEvent can read its
                // serviceName. Name and DataPropertyName both use the field, so loadData and the
                // edit handlers can map cells to entity properties.
                col.Tag = item;
                col.HeaderText = item.title;
                col.DataPropertyName = item.field;
                col.Name = item.field;
                // An unset width falls back to 80 pixels.
                col.Width = (!item.width.HasValue) ? 80 : item.width.Value;
                // A column is editable only when readOnly is explicitly false; an unset value
                // makes it read-only.
                col.ReadOnly = !item.readOnly.HasValue || item.readOnly.Value;

                // Columns without center or right alignment keep the default alignment.
                if (item.align == ColumnAlignEnum.Center)
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else if (item.align == ColumnAlignEnum.Right)
                {
                    col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }

               

                Columns.Add(col);

            });
        }

        private void ColSelect_CellPopupEvent(object sender, DataGridViewCellPopupListActionEventArgs e)
        {



            Column column = this.Columns[e.ColumnIndex].Tag as Column;
            T row = this.Rows[e.RowIndex].Tag as T;
            if (row != null)
            {

                // serviceName must be a PageComponentEnum member name, and the service it resolves
                // to must be a ListServiceBase. The popup list is then loaded for this row's
                // entity and shown 150 pixels wide.
                PageComponentEnum componentEnum = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), column.serviceName);
                ISelectDataList listQ = (SysGlobal.menuAction.getService(componentEnum) as ListServiceBase).getSelectDataList();
                e.ListWidth = 150;
                e.Data = listQ.loadDataByDataRow(row);
                e.ApplyFields = listQ.applyFields;
                e.DispField = listQ.displayField;
                e.Cancel = false;
            }
            else
            {
                // Rows without an entity in Tag get no popup.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 用DetailListBase数据初始化表格行
        /// </summary>
        /// <param name="data"></param>
        public void setDataList(DetailListBase<T> data)
        {
            // Only stores the list; nothing shows until loadData runs.
            this.data = data;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void loadData()
        {
            // A null list leaves the grid as it is.
            if (data.list != null)
            {
                this.Rows.Clear();
                // Rows flagged Delete stay in the list for updateData but are not shown.
                foreach (var row in data.list.FindAll(v => v._state != RowState.Delete))
                {
                    DataGridViewRow gv = new DataGridViewRow();
                    gv.CreateCells(this);
                    foreach (DataGridViewColumn col in this.Columns)
                    {
                            // Each cell is read from the entity property named by the column's
                            // DataPropertyName.
                            gv.Cells[col.Index].Value = CommonUtils.getObjectValue(row, col.DataPropertyName);
                    }
                    gv.Tag = row;
                    this.Rows.Add(gv);
                }

            }
        }




        /// <summary>
        ///  删除行
        /// </summary>
        /// <returns></returns>
        public bool removeRow()
        {
            if (this.CurrentRow != null && this.CurrentRow.Tag != null)
            {
                T o = this.CurrentRow.Tag as T;
                // Rows still in the Add state are dropped from the list outright. Other rows are
                // flagged Delete and kept so data.update can act on them, and loadData then hides
                // them.
                if (o._state == RowState.Add)
                {
                    data.list.Remove(o);
                }
                else
                {
                    o._state = RowState.Delete;
                }
                loadData();
                return true;
            }
            // Returns false when there is no current row or the current row has no entity.
            return false;
        }

        /// <summary>
        /// 新增行
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public bool addRow(T row)
        {
            // The grid is not refreshed here; call loadData to show the new row.
            row._state = RowState.Add; data.list.Add(row);
            return true;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="parentKey"></param>
        public void updateData(Object parentKey)
        {
            this.Invalidate();

            // Order numbers follow grid order from 1, counting only rows with an entity; for
            // example, three shown rows get 1, 2 and 3. Rows flagged Delete are not in the grid
            // and keep their old numbers.
            int num = 1;
            foreach (DataGridViewRow row in this.Rows)
            {
                T o = row.Tag as T;
                if (o != null)
                {
                    o.setOrderNum( num);
                    num++;
                }
            }
            data.update(parentKey);

        }


        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);

            // Edits on the header row are refused.
            if (e.RowIndex == -1) {
                e.Cancel = true;
                return;
            }
            if ((this.Rows[e.RowIndex].Tag as T) ==null)
            {
                e.Cancel = true;
            }

            // The value is captured even when the edit was cancelled above.
            beforeEditValue = this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

        }
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            base.OnCellEndEdit(e);

            if (e.RowIndex == -1)
            {
                return;
            }
            T row = this.Rows[e.RowIndex].Tag as T;
            // != compares object references, so a boxed value equal to the old one still counts as
            // changed and is written again; only the same instance is skipped.
            if (row != null && beforeEditValue != this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
            {
                try
                {
                    object v = this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    // setObjectValue stores null for a value it cannot convert, so the conversion is
                    // tried here first; an empty cell still clears the field.
                    System.Reflection.PropertyInfo p = row.GetType().GetProperty(Columns[e.ColumnIndex].DataPropertyName);
                    Type t = p == null ? null : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                    // For example, typing "abc" into an int property makes Convert.ChangeType
                    // throw, so the catch restores the old cell value and shows a format message.
                    // The converted result itself is discarded.
                    if (t != null && !string.IsNullOrEmpty(Convert.ToString(v)) && t != v.GetType())
                    {
                        Convert.ChangeType(v, t);
                    }
                    CommonUtils.setObjectValue(row, Columns[e.ColumnIndex].DataPropertyName, v);
                }
                catch (Exception)
                {
                    this.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = beforeEditValue;
                    CommonUtils.alertMessage("[" + Columns[e.ColumnIndex].HeaderText + "]输入的值格式不正确！");
                }

            }

        }
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {


            base.OnCellValueChanged(e);
            // Any value change marks the entity Modify unless it is in the Add state, so new rows
            // stay as additions.
            Object row = this.Rows[e.RowIndex].Tag;
            Object state = CommonUtils.getObjectValue(row, "_state");

            if (state == null || (RowState)state != RowState.Add)
            {
                CommonUtils.setObjectValue(row, "_state", RowState.Modify);
            }

        }
    }
}
