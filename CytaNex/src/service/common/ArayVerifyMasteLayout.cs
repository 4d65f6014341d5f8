/*
 * Drives an edit form for a verification bill with a master header and two detail grids, adding a
 * second grid helper for the master's details1 list to the base bill layout. Loading a row binds
 * that second grid and picks the data source of the customerId selector from billTypeId. In insert
 * mode it also fills billNum from a generated number. Changing billTypeId in the header re-runs
 * the caption, numbering and selector steps from the form's current values. customerId stays
 * editable only while the first grid has no live rows, rechecked on load and whenever detail data
 * changes. setService must be called before loadData or a billTypeId change, since both read the
 * service's edit mode.
 */
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Controls.GridView;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.enums;
using CytaNex.service.customer;
using CytaNex.service.supplier;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    public class ArayVerifyMasteLayout:BillLayout<ArayVerify>
    {
        /// <summary>
        /// Caption labels above the two grids; UpdateGridTitle rewrites their text per bill type.
        /// </summary>
        private Label lblTitle1;
        private Label lblTitle2;
        /// <summary>
        /// Helper for the second grid, bound to the master's details1 list; the base dgvHelper
        /// serves the first grid.
        /// </summary>
        public EditGridHelper<entity.ArayVerify> dgvHelper1;
        /// <summary>
        /// Supplies editMode, which decides whether a bill number is generated; null until
        /// setService is called.
        /// </summary>
        protected EditServiceBase service;
        public ArayVerifyMasteLayout(DataGridView dgv, DataGridView dgv1, Panel pelHeader, Panel pelFooter, Label lblTitle1, Label lblTitle2) : base(dgv, pelHeader, pelFooter)
        {
            this.lblTitle1 = lblTitle1;
            this.lblTitle2 = lblTitle2;
            dgvHelper1 = new EditGridHelper<entity.ArayVerify>(dgv1);
            // Both grids keep a total row, as every bill grid does; the form's detail check counts it.
            dgvHelper.HasTotalRow = true;
            dgvHelper1.HasTotalRow = true;
        }

        public void setService(EditServiceBase service)
        {
            this.service = service;
        }

        public override void DetailDataChanged(bool calcuteRow)
        {
            base.DetailDataChanged(calcuteRow);
            // Rows marked Delete stay in the list until saved, so they are filtered out; only the
            // first grid's rows are counted, so lines in details1 never lock customerId.
            List<CytaNex.entity.ArayVerify> list = this.entityMain.details.list.FindAll((CytaNex.entity.ArayVerify v) => v._state != RowState.Delete);
            setBillMainEnable("customerId", list.Count == 0);
        }
        public override void loadData(object row)
        {
            base.loadData(row);
            ArayVerifyMaster arayVerifyMaster = row as ArayVerifyMaster;
            // A master without second-grid details gets an empty list so the helper has something
            // to bind.
            if (arayVerifyMaster.details1 == null)
            {
                arayVerifyMaster.details1 = new DetailListBase<ArayVerify>();
                arayVerifyMaster.details1.list = new List<ArayVerify>();
            }
            // Columns come from the edit definition's detailList1, separate from the first grid's
            // columns.
            dgvHelper1.initalColumns(edit.detailList1.columns);
            dgvHelper1.setDataList(arayVerifyMaster.details1);
            dgvHelper1.loadData();
            dSelectBox dSelectBox = headHelper.getItem("customerId").getControl() as dSelectBox;
            // 4001 selects the customer list, 4002 the supplier list, and any other value,
            // including null, the combined list; fieldValueChanged repeats the same mapping.
            if (arayVerifyMaster.billTypeId == "4001")
            {
                dSelectBox.setSelectDataList(new CustomerListService(), false);
            }
            else if (arayVerifyMaster.billTypeId == "4002")
            {
                dSelectBox.setSelectDataList(new SupplierListService(), false);
            }
            else { dSelectBox.setSelectDataList(new CustomerAndSupplierListService(), false); }
            // In read-only mode the customer lock is not evaluated here.
            if (canEdit)
            {
                List<CytaNex.entity.ArayVerify> list = this.entityMain.details.list.FindAll((CytaNex.entity.ArayVerify v) => v._state != RowState.Delete);
                setBillMainEnable("customerId", list.Count == 0);
            }
            // Numbers are generated only for new bills that already have a bill type.
            if (!string.IsNullOrEmpty(arayVerifyMaster.billTypeId) && this.service.editMode == EditMode.Insert)
            {
                string str = this.generalBillNum(BillTableEnum.ArayVerifyMaster.ToString(), arayVerifyMaster.billTypeId);
                if (!string.IsNullOrEmpty(str))
                {
                    setBillMainValue("billNum", str);
                    // str is non-empty in this branch, so a generated number is always locked
                    // against editing.
                    setBillMainEnable("billNum", string.IsNullOrEmpty(str));
                }
            }
        }

        public override object updateData()
        {
            ArayVerifyMaster newRow =(ArayVerifyMaster)base.updateData();
            // The second grid's rows are written back using the master key, so the returned row
            // reflects both grids.
            dgvHelper1.updateData(newRow.getKeyValue());
            return newRow;
        }
        #region 明细一信息导入
        public void addDetailList1(List<object> list)
        {
            if (list != null)
            {
                // Each element must be a Dictionary<string, object>; any other type makes the
                // foreach cast throw InvalidCastException. A null list is ignored.
                foreach (Dictionary<string, object> dr in list)
                {
                    dgvHelper1.addRow(getAddDetail(dr));
                }
                // Reload once after all rows are added, then recalculate rows and re-check the
                // customer lock.
                dgvHelper1.loadData();
                this.DetailDataChanged(true);
            }
        }
        public virtual void removeSelectRow1()
        {
            // Removes from the second grid; false skips row recalculation, yet the customer lock
            // is still re-checked.
            dgvHelper1.removeRow();
            this.DetailDataChanged(false);
        }
        #endregion
        protected override void gridValueChanged(DataGridView grid, ArayVerify row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
        }

        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            base.fieldValueChanged(control, e);
            if (control.FieldName.Equals("billTypeId"))
            {
                string value = control.getValue().ToString();

               this.UpdateGridTitle(value);
                // updateData copies the header's current values into a master object, so its
                // billTypeId is the newly chosen one; it also writes back the second grid.
                ArayVerifyMaster arayVerifyMaster = this.updateData() as ArayVerifyMaster;
                if (!string.IsNullOrEmpty(arayVerifyMaster.billTypeId) && this.service.editMode == EditMode.Insert)
                {
                    string str = this.generalBillNum(BillTableEnum.ArayVerifyMaster.ToString(), arayVerifyMaster.billTypeId);
                    // Unlike loadData, an empty result is written too, clearing billNum and
                    // leaving it editable.
                    setBillMainValue("billNum", str);
                    setBillMainEnable("billNum", string.IsNullOrEmpty(str));
                }
                dSelectBox dSelectBox = headHelper.getItem("customerId").getControl() as dSelectBox;
                if (value == "4001")
                {
                    dSelectBox.setSelectDataList(new CustomerListService(), false);
                }
                else if (value == "4002")
                {
                    dSelectBox.setSelectDataList(new SupplierListService(), false);
                }
                else
                {
                    dSelectBox.setSelectDataList(new CustomerAndSupplierListService(), false);
                }
            }
        }
        /// <summary>
        /// Any bill type other than 4001, 4002 or 4003 leaves both captions as they were.
        /// </summary>
        public void UpdateGridTitle(string billTypeId)
        {
            if (billTypeId.Equals("4001"))
            {
                this.lblTitle1.Text = "预收";
                this.lblTitle2.Text = "应收";
            }
            else if (billTypeId.Equals("4002"))
            {
                this.lblTitle1.Text = "预付";
                this.lblTitle2.Text = "应付";
            }
            else if (billTypeId.Equals("4003"))
            {
                this.lblTitle1.Text = "应收";
                this.lblTitle2.Text = "应付";
            }
        }

        protected override CytaNex.entity.ArayVerify getAddDetail(Dictionary<string, object> dr)
        {
            // Each new row gets a fresh GUID as its id; the other fields are read from the
            // dictionary under keys matching their property names through the base getters.
            return new ArayVerify
            {
                arayVerifyId = Guid.NewGuid().ToString(),
                billTypeId = getValueString("billTypeId", dr),
                orgBillId = getValueString("orgBillId", dr),
                orgBillType = getValueString("orgBillType", dr),
                orgBillAmount = getValueNumber("orgBillAmount", dr),
                settledAmount = getValueNumber("settledAmount", dr),
                unSettledAmount = getValueNumber("unSettledAmount", dr),
                orgBillDate = getValueDate("orgBillDate", dr),
                orgBillTypeName = getValueString("orgBillTypeName", dr),
                orgBillNum = getValueString("orgBillNum", dr),
                amount = getValueNumber("amount", dr)
            };
        }
    }
}
