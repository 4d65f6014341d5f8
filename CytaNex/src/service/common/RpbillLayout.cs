/*
 * Drives the edit form for a receipt and payment bill, which has a header and a grid of verify
 * rows built from popup selections. Header edits go through fieldValueChanged, which keeps amount,
 * actualAmount and discount in step, fills contact fields from the chosen customer, and renumbers
 * the bill when its type changes in insert mode. setAssignDetail spreads the header amount over
 * the live rows, setDetailSum sums row amounts back into the header, and validSaveData checks that
 * the two agree. setService must be called before loadData or any bill type change, because both
 * read service.editMode once billTypeId is non-empty.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.enums;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.common
{
    /// <summary>
    /// 收付款单
    /// </summary>
    public class RpbillLayout : BillLayout<ArayVerify>
    {
        /// <summary>
        /// Supplies editMode, which decides whether a bill number is generated; it stays null until
        /// setService is called.
        /// </summary>
        protected EditServiceBase service;
        /// <summary>
        /// Detail panel that pelDetailShowHide hides for bill types 3002 and 3006.
        /// </summary>
        private Panel pelDetail;
        public RpbillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter,Panel pelDetail) : base(dgv, pelHeader, pelFooter)
        {
            this.pelDetail = pelDetail;
            // Rows can be dropped from the grid, and a total row is shown under the details.
            dgvHelper.AllowDropRow = true;
            dgvHelper.HasTotalRow = true;
        }
        public void setService(EditServiceBase service)
        {
            this.service = service;
        }

        private void pelDetailShowHide()
        {
            // Reads the current header values through updateData, so the result follows the form
            // rather than the stored entity.
            RpbillMaster rpbillMaster = (RpbillMaster)updateData();
            pelDetail.Visible = !"3002".Equals(rpbillMaster.billTypeId) && !"3006".Equals(rpbillMaster.billTypeId);
        }
        /// <summary>
        /// Customer and bill type stay locked while any row not marked Delete exists. Each added
        /// row copies billTypeId from the popup row, so the header cannot change under existing
        /// rows. Deleting every row unlocks them.
        /// </summary>
        public override void DetailDataChanged(bool calcuteRow)
        {
            base.DetailDataChanged(calcuteRow);
            // Rows marked Delete stay in the list for saving, so they are filtered out before the
            // lock decision.
            List<ArayVerify> list = entityMain.details.list.FindAll(v => { return v._state != RowState.Delete; });
            setBillMainEnable("customerId", list.Count == 0);
            setBillMainEnable("billTypeId", list.Count == 0);
        }
        public override void loadData(object row)
        {
            base.loadData(row);
            // The lock is applied only when the form is editable, because a read-only form has
            // nothing to unlock.
            if (canEdit)
            {
                List<ArayVerify> details = entityMain.details.list.FindAll(v => { return v._state != RowState.Delete; });
                setBillMainEnable("customerId", details.Count == 0);
                setBillMainEnable("billTypeId", details.Count == 0);
            }
            pelDetailShowHide();
            //单据类型
            RpbillMaster entity = (RpbillMaster)updateData();
            // The empty check comes first, so service is read only when a bill type is set.
            if (!string.IsNullOrEmpty(entity.billTypeId) && service.editMode == EditMode.Insert)
            {
                string newCode = generalBillNum(BillTableEnum.RpBillMaster.ToString(), entity.billTypeId);
                setBillMainValue("billNum", newCode);//编码生成规则

                // The number field stays editable only when the generator returns nothing, so the
                // user can type a number by hand.
                setBillMainEnable("billNum", string.IsNullOrEmpty(newCode));//编码生成规则
            }
        }
        public override object updateData()
        {
            return (RpbillMaster)base.updateData();
        }

        public void setDetailSum()
        {
            //明细核销金额之和
            decimal _vAmountSum = 0;
            List<ArayVerify> list = entityMain.details.list.FindAll(v => { return v._state != RowState.Delete; });
            foreach (ArayVerify detail in list)
            {
                // Only rows not marked Delete add to the header amount.
                _vAmountSum += CommonUtils.cDecimal(CommonUtils.getObjectValue(detail, "amount"));
            }
            setBillMainValue("amount", _vAmountSum);
        }
        public void setAssignDetail()
        {
            RpbillMaster entity = updateData() as RpbillMaster;
            //表头核销金额需大于零
            decimal amount = 0;
            // A header amount is required, but zero is accepted: with zero, the first live row
            // gets 0 and the loop stops.
            if (entity.amount == null)
            {
                CommonUtils.alertMessage("请输入本次核销金额！");
                return;
            }
            amount = entity.amount.Value;

            //明细可核销总额合计
            decimal _unSettledAmountSum = 0;
            List<ArayVerify> list = entityMain.details.list.FindAll(v => { return v._state != RowState.Delete; });
            foreach (ArayVerify detail in list)
            {
                _unSettledAmountSum += CommonUtils.cDecimal(CommonUtils.getObjectValue(detail, "unSettledAmount"));
            }
            // This check means the remaining amount always fits within the rows, so the allocation
            // loop ends before it runs past the last row.
            if (amount > _unSettledAmountSum)
            {
                CommonUtils.alertMessage("表头本次核销金额超出明细表体可核销金额，请调整表头本次核销金额！"
                    + "\n表头本次核销金额：" + amount.ToString()
                    + "\n明细未核销金额合计：" + CommonUtils.cDecimal(_unSettledAmountSum).ToString("0.00"));
                return;
            }
            // Every live row is cleared first, so rows after the stopping point end up empty
            // instead of keeping old amounts. Rows that are not Add are marked Modify so the
            // cleared value counts as a change.
            foreach (ArayVerify dr in list)
            {
                CommonUtils.setObjectValue(dr, "amount", null);
                if (dr._state != RowState.Add)
                {
                    dr._state = RowState.Modify;
                }
            }
            // Rows are filled in list order. With a header amount of 150 and rows whose
            // unSettledAmount is 100, 80 and 50: row 1 gets 100 and 50 remains, then 50 minus 80
            // is not positive, so row 2 gets 50 and the loop stops. Row 3 keeps the null set by
            // the clearing loop.
            foreach (ArayVerify dr in list)
            {
                //判断本次核销金额是否为零
                if (amount - CommonUtils.cDecimal(CommonUtils.getObjectValue(dr, "unSettledAmount")) > 0)
                {
                    CommonUtils.setObjectValue(dr, "amount", CommonUtils.getObjectValue(dr, "unSettledAmount"));
                    amount = amount - CommonUtils.cDecimal(CommonUtils.getObjectValue(dr, "unSettledAmount"));
                }
                else if (amount - CommonUtils.cDecimal(CommonUtils.getObjectValue(dr, "unSettledAmount")) <= 0)
                {
                    CommonUtils.setObjectValue(dr, "amount", amount);
                    break;
                }
            }
            // Reloads the grid so it shows the amounts that were written straight onto the
            // entities.
            dgvHelper.loadData();
        }
        public bool validSaveData()
        {
            RpbillMaster rpbillMaster = updateData() as RpbillMaster;
            // Bill types 3002 and 3006 skip both checks, matching the hidden detail panel and the
            // disabled header amount.
            if ("3002".Equals(rpbillMaster.billTypeId) || "3006".Equals(rpbillMaster.billTypeId))
            {
                return true;
            }
            decimal _amountSum = 0.00000000000m;
            List<ArayVerify> list = entityMain.details.list.FindAll(v => { return v._state != RowState.Delete; });
            foreach (ArayVerify detail in list)
            {
                _amountSum += CommonUtils.cDecimal(CommonUtils.getObjectValue(detail, "amount"));
            }
            // Both sides pass through DataFormat.getAmount before comparison, so tiny differences
            // from decimal sums don't cause a false mismatch.
            if (DataFormat.getAmount(CommonUtils.cDecimal(rpbillMaster.amount)) != DataFormat.getAmount(_amountSum))
            {
                CommonUtils.alertMessage("表头核销总额必须等于列表中本次核销金额合计！");
                return false;
            }
            // The actualAmount limit applies only when the header amount is positive.
            if (CommonUtils.cDecimal(rpbillMaster.amount) > 0 && CommonUtils.cDecimal(rpbillMaster.actualAmount) > CommonUtils.cDecimal(rpbillMaster.amount))
            {
                CommonUtils.alertMessage(string.Format("{0}不能大于{1}", "实付金额", "核销金额"));
                return false;
            }
            return true;
        }
        protected override void gridValueChanged(DataGridView grid, ArayVerify row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);

        }
        /// <summary>
        /// Set while fieldValueChanged runs. If a value set inside it raises this handler again,
        /// the nested call returns at once, so amount, actualAmount and discount don't keep
        /// updating each other. The flag is cleared again only at the method's end.
        /// </summary>
        bool stopChanged = false;
        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            if (stopChanged)
            {
                return;
            }
            stopChanged = true;
            base.fieldValueChanged(control, e);
            // Read after the base handler runs, so the entity holds the value just entered.
            RpbillMaster rpbillMaster = updateData() as RpbillMaster;
            if (control.FieldName.Equals("billTypeId"))
            {
                pelDetailShowHide();
                //单据类型
                if (!string.IsNullOrEmpty(rpbillMaster.billTypeId) && service.editMode == EditMode.Insert)
                {
                    string newCode = generalBillNum(BillTableEnum.RpBillMaster.ToString(), rpbillMaster.billTypeId);
                    setBillMainValue("billNum", newCode);//编码生成规则
                    setBillMainEnable("billNum", string.IsNullOrEmpty(newCode));//编码生成规则
                }
                // For bill types 3002 and 3006 the header amount is locked, and the actualAmount
                // branch below keeps it updated instead.
                System.Boolean isAdv = "3002".Equals(rpbillMaster.billTypeId) || "3006".Equals(rpbillMaster.billTypeId);
                setBillMainEnable("amount", !isAdv);

            }
            else if (control.FieldName.Equals("clearingTypeId"))
            {
                Dictionary<string, object> selectedRow = control.getRow();
                if (selectedRow != null)
                {
                    //账号变化
                    ControlItem item = getControlItems().Find(v => v.fieldName.Equals("clearingAccountId"));
                    // The account is copied only when the selected clearing type row has a
                    // non-null clearingAccountId.
                    if (item != null && selectedRow["clearingAccountId"] != null)
                    {
                        item.getControl().setValue(selectedRow["clearingAccountId"], true);
                    }
                }
            }
            else if (control.FieldName.Equals("amount"))
            {
                // A new amount resets the split: actualAmount takes the full amount and discount
                // goes to zero.
                setBillMainValue("actualAmount", rpbillMaster.amount);
                setBillMainValue("discount", 0);
            }
            else if (control.FieldName.Equals("actualAmount"))
            {
                if ("3002".Equals(rpbillMaster.billTypeId) || "3006".Equals(rpbillMaster.billTypeId))
                {
                    //预收款支付需求：金额同步
                    setBillMainValue("amount", rpbillMaster.actualAmount);
                }
                else
                {
                    // discount is amount minus actualAmount, for example 100 minus 90 gives a
                    // discount of 10.
                    decimal _discount = CommonUtils.cDecimal(rpbillMaster.amount) - CommonUtils.cDecimal(rpbillMaster.actualAmount);
                    setBillMainValue("discount", _discount);
                }
            }
            else if (control.FieldName.Equals("discount"))
            {
                // This is the reverse of the actualAmount branch, for example amount 100 with
                // discount 15 gives actualAmount 85.
                decimal _actualAmount = CommonUtils.cDecimal(rpbillMaster.amount) - CommonUtils.cDecimal(rpbillMaster.discount);
                setBillMainValue("actualAmount", _actualAmount);
            }
            //客户变化，自动带出联系人、联系人电话
            else if (control.FieldName.Equals("customerId"))
            {
                // Contact fields are filled only when the change comes from a list popup that has
                // a selected row. Other ways of changing the customer leave these fields as they
                // are.
                ListPopupEventArgs eArgs = e as ListPopupEventArgs;
                if (eArgs != null && eArgs.SelectedRow != null)
                {
                    List<ControlItem> items = getControlItems();
                    ControlItem item = items.Find(v => v.fieldName.Equals("contactMan"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["contactMan"], true);
                    }
                    item = items.Find(v => v.fieldName.Equals("contactTel"));
                    //优先使用办公电话
                    if (item != null)
                    {
                        // The office number is used when it is present and not empty, and the
                        // mobile number is used otherwise.
                        if (eArgs.SelectedRow["tel"] != null && !string.IsNullOrEmpty(eArgs.SelectedRow["tel"].ToString()))
                        {
                            item.getControl().setValue(eArgs.SelectedRow["tel"], true);
                        }
                        else
                        {
                            item.getControl().setValue(eArgs.SelectedRow["mobile"], true);
                        }
                    }
                    item = items.Find(v => v.fieldName.Equals("contactFax"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["fax"], true);
                    }
                    //交易往来业务人员	
                    item = items.Find(v => v.fieldName.Equals("deptId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["deptId"], true);
                    }
                    item = items.Find(v => v.fieldName.Equals("employeeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["employeeId"], true);
                    }
                    item = items.Find(v => v.fieldName.Equals("invoiceTypeId"));
                    if (item != null)
                    {
                        item.getControl().setValue(eArgs.SelectedRow["invoiceTypeId"], true);
                    }
                    item = items.Find(v => v.fieldName.Equals("contactAddress"));
                    if (item != null)
                    {
                        // The customer row's address goes into contactAddress.
                        item.getControl().setValue(eArgs.SelectedRow["address"], true);
                    }
                }
            }
            stopChanged = false;
        }

        protected override ArayVerify getAddDetail(Dictionary<string, object> dr)
        {
            // Each new row gets a fresh Guid as its id. Its amount and settlement figures come
            // from the popup row, which is what setAssignDetail and validSaveData later read.
            return new ArayVerify()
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
