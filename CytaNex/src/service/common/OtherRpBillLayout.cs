/*
 * Client-side layout handler for a bill of non-business receipts and payments, built on the
 * generic BillLayout over IncexpDetail rows. Any detail change re-sums the amounts of the rows not
 * marked deleted into the header's "amount" field. Header edits pass through fieldValueChanged,
 * which fills contact, department and manager controls from a picked customer row, and the
 * clearing account from a picked clearing type. A flag stops nested change events while those
 * controls are being set. New detail rows are built from a picked dictionary row.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Popup;
using ValteZo.Enums;
using ValteZo.Layout;
using ValteZo.Service;
using CytaNex.entity;

namespace CytaNex.service.common
{
    /// <summary>
    ///     非业务收支单客户端布局处理器
    /// </summary>
    public class OtherRpBillLayout : BillLayout<IncexpDetail>
    {
        /// <summary>
        /// Re-entrancy guard: while true, any call to fieldValueChanged returns at once, so values
        /// set from inside the handler cannot start another round of updates.
        /// </summary>
        private bool stopChanged;

        /// <summary>
        ///     构造
        /// </summary>
        /// <param name="dgv">单据明细表</param>
        /// <param name="pelHeader">单头面板</param>
        /// <param name="pelFooter">单尾面板</param>
        public OtherRpBillLayout(DataGridView dgv, Panel pelHeader, Panel pelFooter) : base(dgv, pelHeader,
            pelFooter)
        {
            dgvHelper.AllowDropRow = true;
            dgvHelper.HasTotalRow = true;
        }

        /// <summary>
        ///     更新单身合计金额
        /// </summary>
        public override void DetailDataChanged(bool calcuteRow)
        {
            //统计子单合计
            var details = entityMain.details.list.FindAll(v => v._state != RowState.Delete);
            decimal totalAmount = 0;
            foreach (var detail in details)
            {
                // A null amount counts as zero, and each value passes through DataFormat.getAmount
                // before summing; for example, rows of 10 and null plus a deleted row of 5 give
                // 10.
                var subTotal = CommonUtils.cDecimal(DataFormat.getAmount(detail.amount ?? 0));
                totalAmount += subTotal;
            }

            // The header total is written only after all live rows are summed.
            setBillMainValue("amount", totalAmount);
        }

        /// <summary>
        ///     从客户端单据控件获取单据对象数据
        /// </summary>
        /// <returns>返回单据数据对象</returns>
        public override object updateData()
        {
            // The cast throws InvalidCastException if the base returns an object that is not a
            // RpbillOther.
            return (RpbillOther) base.updateData();
        }

        protected override void fieldValueChanged(dDataControlBase control, EventArgs e)
        {
            if (stopChanged)
                return;
            // The guard is set before the base call so that work done by the base handler is
            // covered too.
            stopChanged = true;
            base.fieldValueChanged(control, e);
            
            //客户选择事件
            if (control.FieldName.Equals("customerId"))
            {
                var e2 = e as ListPopupEventArgs;
                // Only a list-popup event with a selected row carries customer data, so other
                // kinds of change to customerId fill nothing.
                if (e2 != null && e2.SelectedRow != null)
                {
                    var ctls = getControlItems();
                    //设置联系人
                    var item = ctls.Find(v => v.fieldName.Equals("contactMan"));
                    // Each target field is optional and is skipped when the layout has no such
                    // control.
                    if (item != null)
                        item.getControl().setValue(e2.SelectedRow["contactMan"], true);

                    //设置联系方式
                    item = ctls.Find(v => v.fieldName.Equals("contactTel"));
                    if (item != null)
                    {
                        // The phone number is preferred, and the mobile is used when it is null or
                        // empty.
                        if (e2.SelectedRow["tel"] != null && (!string.IsNullOrEmpty(e2.SelectedRow["tel"].ToString())))
                            item.getControl().setValue(e2.SelectedRow["tel"], true);
                        else
                            item.getControl().setValue(e2.SelectedRow["mobile"], true);
                    }

                    //设置联系地址
                    item = ctls.Find(v => v.fieldName.Equals("contactAddress"));
                    if (item != null)
                        item.getControl().setValue(e2.SelectedRow["address"], true);
                    //设置业务部门
                    item = ctls.Find(v => v.fieldName.Equals("deptId"));
                    if (item != null)
                        item.getControl().setValue(e2.SelectedRow["deptId"], true);
                    //设置客户经理
                    item = ctls.Find(v => v.fieldName.Equals("employeeId"));
                    if (item != null)
                        item.getControl().setValue(e2.SelectedRow["employeeId"], true);
                }
            }
            //结算方式
            else if (control.FieldName.Equals("clearingTypeId"))
            {
                var arr = control.getRow();
                if (arr != null)
                {
                    var ctls = getControlItems();
                    //设置结算账户
                    var item = ctls.Find(v => v.fieldName.Equals("clearingAccountId"));
                    // The account is set only when the clearing type row has one, so an account
                    // already chosen is kept otherwise.
                    if (item != null && arr["clearingAccountId"]!=null)
                        item.getControl().setValue(arr["clearingAccountId"], true);
                }
            }
            // The guard is reset so that the next change made by the user is handled.
            stopChanged = false;
        }

        protected override void gridValueChanged(DataGridView grid, IncexpDetail row, string FieldName)
        {
            base.gridValueChanged(grid, row, FieldName);
        }


        /// <summary>
        ///     获取添加明细的数据
        /// </summary>
        /// <returns>新的单身对象</returns>
        protected override IncexpDetail getAddDetail(Dictionary<string, object> dr)
        {
            // Each new detail row gets a fresh GUID as its id, with the type id and name copied
            // from the picked row.
            return new IncexpDetail
            {
                incexpDetailId = Guid.NewGuid().ToString(),
                incexpTypeId = getValueString("incexpTypeId", dr),
                incexpTypeName = getValueString("incexpTypeName", dr)
            };
        }
    }
}
