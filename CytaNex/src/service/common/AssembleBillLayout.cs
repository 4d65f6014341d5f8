/*
 * Binds the header controls and the detail grid of a bill whose header is AssembleMain and whose
 * rows are AssembleDetail, keeping each row's qty, unitPrice and amount consistent. Grid edits go
 * through gridValueChanged, which recomputes amount from qty × unitPrice or back-solves unitPrice
 * from amount. Header edits go through fieldValueChanged, which copies popup selections into other
 * header controls. A change to the header qty rescales every detail row that has an orgQty, so the
 * header quantity works as a multiplier over per-unit quantities. A context menu on the warehouse
 * cell copies one row's warehouse down the grid.
 */
using System;
using System.Windows.Forms;
using ValteZo.Controls;
using ValteZo.Controls.GridView;
using ValteZo.Controls.Popup;
using ValteZo.Layout;
using System.Collections.Generic;
using System.ComponentModel;
using ValteZo.Common;
using CytaNex.entity;

namespace CytaNex.service.common
{
    public class AssembleBillLayout : BillLayout<AssembleDetail>
    {
        /// <summary>
        /// Turns on row dragging and a totals row on the grid helper, which the base constructor
        /// has already set up at this point.
        /// </summary>
        public AssembleBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter)
            : base(dgv, pelHeader, pelFooter)
        {
            this.dgvHelper.AllowDropRow = true;
            this.dgvHelper.HasTotalRow = true;

        }

        public override void DetailDataChanged(bool calcuteRow)
        {
        }

        /// <summary>
        /// The cast makes the header object an AssembleMain, and a null result passes through
        /// unchanged.
        /// </summary>
        public override object updateData()
        {
            return (AssembleMain)base.updateData();
        }

        /// <summary>
        /// The base builds the columns first. A context menu is attached only when a warehouseName
        /// column exists, and that column must be a DataGridViewSelectColumn for the cast to
        /// succeed. The menu's items are built each time it opens.
        /// </summary>
        protected override void initalColumns(List<ValteZo.Vo.Column> columns)
        {
            base.initalColumns(columns);
            if (dgv.Columns.Contains("warehouseName"))
            {
                ContextMenuStrip cm = new ContextMenuStrip();
                ((DataGridViewSelectColumn)dgv.Columns["warehouseName"]).CellContextMenuStrip = cm;
                cm.Opening += CmsMenusWarehouse_Opening;
            }

        }

        /// <summary>
        /// There is nothing to offer unless the current row carries a detail object in its Tag.
        /// </summary>
        private void CmsMenusWarehouse_Opening(object sender, CancelEventArgs e)
        {
            if (dgv.CurrentRow == null)
            {
                return;
            }
            if (dgv.CurrentRow.Tag == null)
            {
                return;
            }
            AssembleDetail item = dgv.CurrentRow.Tag as AssembleDetail;
            ContextMenuStrip menuItem = sender as ContextMenuStrip;
            if (item != null)
            {
                // The items are cleared first so the menu holds a single "批量填充" (batch fill) item
                // rather than one more each time it opens. The item's Tag carries the source row
                // to the click handler.
                menuItem.Items.Clear();
                ToolStripMenuItem tsi = new System.Windows.Forms.ToolStripMenuItem();
                tsi.Text = "批量填充";
                tsi.Click += MnuSetWarehouseItem_Click;
                tsi.Tag = item;
                menuItem.Items.Add(tsi);
            }
        }

        /// <summary>
        /// Copies the source row's warehouseId and warehouseName to the current row and to every
        /// row below it, and skips rows whose Tag is not an AssembleDetail. For example, with the
        /// current row at index 2 in a five-row grid, rows 2, 3 and 4 change.
        /// </summary>
        private void MnuSetWarehouseItem_Click(object sender, EventArgs e)
        {
            AssembleDetail item = (sender as ToolStripMenuItem).Tag as AssembleDetail;

            for (int i = dgv.CurrentRow.Index; i < dgv.Rows.Count; i++)
            {
                AssembleDetail row = dgv.Rows[i].Tag as AssembleDetail;
                if (row != null)
                {
                    row.warehouseId = item.warehouseId;
                    row.warehouseName = item.warehouseName;
                }
            }
            // Only the row objects were changed, so the grid is reloaded to show the new names.
            this.dgvHelper.loadData();

        }

        /// <summary>
        /// Which field the user edited decides the direction: a qty or unitPrice edit recomputes
        /// amount, and an amount edit recomputes unitPrice.
        /// </summary>
        protected override void gridValueChanged(DataGridView grid, AssembleDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
            if (FieldName.Equals("qty") || FieldName.Equals("unitPrice"))
            {
                CalculateRowValue(row);
            }
            else if (FieldName.Equals("amount"))
            {
                CalculateRowValueForAmount(row);
            }
        }

        /// <summary>
        /// For example, qty 3 and unitPrice 2.50 give amount 7.50.
        /// </summary>
        protected void CalculateRowValue(AssembleDetail row)
        {
            row.amount = CommonUtils.cDecimal(row.qty) * CommonUtils.cDecimal(row.unitPrice);
        }
        /// <summary>
        /// For example, amount 10 and qty 4 give unitPrice 2.5. A qty that converts to zero returns
        /// early, which avoids a DivideByZeroException and leaves unitPrice as it was.
        /// </summary>
        protected void CalculateRowValueForAmount(AssembleDetail row)
        {
            if (CommonUtils.cDecimal(row.qty) == 0)
            {
                return;
            }
            row.unitPrice = CommonUtils.cDecimal(row.amount) / CommonUtils.cDecimal(row.qty);
        }

        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            if (control.FieldName.Equals("customerId"))
            {
                // Values are copied only when the event is a popup selection with a selected row.
                // Each target control is optional and is skipped when it is absent.
                ListPopupEventArgs ea = e as ListPopupEventArgs;
                if (ea != null && ea.SelectedRow != null)
                {
                    var items = getControlItems();
                    // The source keys differ from the target field names for phone, address and
                    // fax (tel, address, fax).
                    ControlItem control1 = items.Find(v => v.fieldName.Equals("contactMan"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["contactMan"]);
                    control1 = items.Find(v => v.fieldName.Equals("contactTel"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["tel"]);
                    control1 = items.Find(v => v.fieldName.Equals("contactAddress"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["address"]);
                    control1 = items.Find(v => v.fieldName.Equals("contactFax"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["fax"]);
                    control1 = items.Find(v => v.fieldName.Equals("deptId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["deptId"]);
                    control1 = items.Find(v => v.fieldName.Equals("employeeId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["employeeId"]);
                    control1 = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["invoiceTypeId"]);
                }
            }
            else if (control.FieldName.Equals("goodsId"))
            {
                ListPopupEventArgs ea = e as ListPopupEventArgs;
                if (ea != null && ea.SelectedRow != null)
                {
                    var items = getControlItems();
                    ControlItem control1 = items.Find(v => v.fieldName.Equals("spec"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["spec"]);
                    control1 = items.Find(v => v.fieldName.Equals("unit"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["unit"]);
                    control1 = items.Find(v => v.fieldName.Equals("unitPrice"));
                    if (control1 != null)
                        control1.getControl().setValue(ea.SelectedRow["unitPrice"]);
                    // The price is read back from the control after it is set, and qty is read
                    // from the header qty control. For example, price 12 and qty 5 set amount to
                    // 60.
                    decimal price = CommonUtils.cDecimal(control1.getControl().getValue());
                    decimal qty = CommonUtils.cDecimal(items.Find(v => v.fieldName.Equals("qty")).getControl().getValue());

                    control1 = items.Find(v => v.fieldName.Equals("amount"));
                    if (control1 != null)
                        control1.getControl().setValue(price * qty);
                }
            }
            else if (control.FieldName.Equals("qty"))
            {
                // A header qty edit sets the header amount to unitPrice × qty.
                List<ControlItem> items = getControlItems();
                decimal price = CommonUtils.cDecimal(items.Find(v => v.fieldName.Equals("unitPrice")).getControl().getValue());
                decimal qty = CommonUtils.cDecimal(control.getValue());
                ControlItem control1 = items.Find(v => v.fieldName.Equals("amount"));
                if (control1 != null)
                    control1.getControl().setValue(price * qty);

                bool needRefreshGrid = false;
                // Each detail row with an orgQty gets qty = orgQty × the header qty, and its
                // amount is recomputed. For example, orgQty 2 and header qty 3 give a row qty of
                // 6. Rows without an orgQty keep their qty.
                entityMain.details.list.ForEach(row =>
                {
                    if (row.orgQty.HasValue)
                    {
                        row.qty = CommonUtils.cDecimal(row.orgQty) * qty;
                        CalculateRowValue(row);
                        needRefreshGrid = true;
                    }
                });

                // The grid is refreshed once, after the loop, and only if at least one row
                // changed.
                if (needRefreshGrid) dgvHelper.updateGridValue();
            }
        }

        /// <summary>
        /// Gives the new row a fresh GUID. qty and baseQty default to 1 unless the dictionary has a
        /// non-null qty.
        /// </summary>
        protected override AssembleDetail getAddDetail(Dictionary<string, object> dr)
        {
            int qty = 1;
            AssembleDetail row = new AssembleDetail();
            row.transDetailId = Guid.NewGuid().ToString();
            row.goodsId = getValueString("goodsId", dr);
            row.goodsUnitId = getValueString("goodsUnitId", dr);
            row.goodsNum = getValueString("goodsNum", dr);
            row.goodsName = getValueString("goodsName", dr);
            row.spec = getValueString("spec", dr);
            row.unit = getValueString("unit", dr);
            row.unitPrice = getValueNumber("unitPrice", dr);
            if (!dr.ContainsKey("qty") || dr["qty"] == null)
            {
                row.qty = qty;
                row.baseQty = qty;
            }
            else
            {
                row.qty = getValueNumber("qty", dr);
                row.baseQty = getValueNumber("qty", dr);
            }
            row.packNum = getValueNumber("packNum", dr);
            // The warehouse comes from the toWarehouseId and toWarehouseName keys.
            row.warehouseId = getValueString("toWarehouseId", dr);
            row.warehouseName = getValueString("toWarehouseName", dr);
            // The amount is computed last so that it matches the final qty and price. For example,
            // unitPrice 8 with the default qty gives 8.
            CalculateRowValue(row);
            return row;
        }
    }
}
