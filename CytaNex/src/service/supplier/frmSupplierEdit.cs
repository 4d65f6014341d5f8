/*
 * Edits a supplier record held in a Customer entity within a frmEditBase form. The constructor
 * fills the combo boxes and hooks two change handlers. setRow copies the entity into the controls
 * and records whether the edit mode is Insert. getRow copies the controls back into that same
 * entity and gives it a GUID id if it has none. Choosing a group whose row has autoNum set makes
 * the code box read-only and, only when creating, fills it through generalBillNum. OK saves
 * through the inherited service and sets DialogResult.OK on success.
 */
using ValteZo.Common;
using ValteZo.Service.Base;
using CytaNex.entity;
using CytaNex.enums;
using CytaNex.service.customer;
using CytaNex.service.supplierGroup;
using CytaNex.service.master.customerSource;
using CytaNex.service.dept;
using CytaNex.service.employee;
using CytaNex.service.master.deliveryType;
using CytaNex.service.master.industry;
using CytaNex.service.master.invoiceType;
using CytaNex.service.master.paymentExpiry;
using CytaNex.service.master.region;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.supplier
{
    /// <summary>
    /// 供应商编辑界面
    /// </summary>
    public partial class frmSupplierEdit : ValteZo.BaseForm.frmEditBase
    {
        /// <summary>
        /// Entity received by setRow and written back by getRow; getRow dereferences it directly,
        /// so setRow must run first.
        /// </summary>
        private Customer customer;
        // 新建
        private bool isCreate;

        public frmSupplierEdit()
        {
            InitializeComponent();
            // The lists are loaded only at runtime, so no list service is constructed while the
            // designer hosts the form.
            if (!DesignMode)
            {
                //供应商类型
                cmbType.setSelectDataList(new ComboxList(new List<ComboxItem> {
                    ComboxItem.parse("供应商","2"),
                    ComboxItem.parse("既是客户又是供应商","3")
                }), false);
                //所属行业
                cmbHY.setSelectDataList(new IndustryListService(), false);
                //所属区域
                cmbRegion.setSelectDataList(new RegionListService(), false);
                //来源
                cmbSource.setSelectDataList(new CustomerSourceListService(), false);
                //采购价格
                cmbPrice.setSelectDataList(new ComboxList(new List<ComboxItem>{
                    ComboxItem.parse("上次进价", "cust_buy_unit_price"),
                    ComboxItem.parse("默认进货价", "buy_price")
                }
                ), false);
                // Hooked after the price list is loaded; the handler hides the discount box for
                // the last-purchase-price option.
                this.cmbPrice.DataValueChanged += this.CmbPrice_DataValueChanged;
                //交货方式
                cmbDeliveryType.setSelectDataList(new DeliveryTypeListService(), false);
                //票据类型
                cmbInvoiceType.setSelectDataList(new InvoiceTypeListService(), false);
                //结算方式
                cmbPaymentExpiry.setSelectDataList(new PaymentExpiryListService(), false);
                //业务部门
                cmbDept.setSelectDataList(new DeptListService(), false);
                //默认业务员
                cmbEmployee.setSelectDataList(new EmployeeListService(), false);
                //供应商组别
                cmbGroup.setSelectDataList(new SupplierGroupListService(2), false);
                // The group handler reads isCreate, which setRow sets, and setRow also calls the
                // handler directly for new records with a preset group.
                this.cmbGroup.DataValueChanged += this.CmbGroup_DataValueChanged;
            }
        }

        //组别选中时，自动编码的组别生成供应商编码
        private void CmbGroup_DataValueChanged(object sender, EventArgs e)
        {
            // With no group row selected, autoNum stays false, ReadOnly keeps its previous value
            // and no number is generated.
            bool autoNum = false;
            if (cmbGroup.getSelectRow() != null)
            {
                // The selected group row's autoNum column is read through its string form and
                // converted with cBool, and it decides whether the code can be typed.
                autoNum = CommonUtils.cBool(cmbGroup.getSelectRow()["autoNum"].ToString());
                txtCustomerCode.ReadOnly = autoNum;
            }
            // Existing suppliers keep their stored code; only new records go on to number
            // generation.
            if (!isCreate)
            {
                return;
            }
            object groupId = cmbGroup.getValue();
            // A number is generated only for an auto-numbering group with a non-empty id, and it
            // replaces any code already typed, built from the Supplier table name and that group
            // id.
            if (autoNum && groupId != null && !String.IsNullOrEmpty(groupId.ToString()))
            {
                txtCustomerCode.Text = generalBillNum(BillTableEnum.Supplier.ToString(), groupId.ToString());
            }
        }

        //按上次价格时不用折扣
        private void CmbPrice_DataValueChanged(object sender, EventArgs e)
        {
            // The last-purchase-price option forces the discount to 1 and hides it, so getRow then
            // stores 1; any other option shows the box again with its current value.
            if ("cust_buy_unit_price".Equals(this.cmbPrice.getValueString()))
            {
                this.txtDiscount.setValue(1);
                this.txtDiscount.Visible = false;
            }
            else
            {
                this.txtDiscount.Visible = true;
            }
        }

        public override object getRow()
        {
            // A null id marks a new entity; the GUID string is assigned once and kept, because
            // later calls reuse the same object.
            if (customer.customerId == null)
            {
                customer.customerId = Guid.NewGuid().ToString();
            }
            customer.customerNum = this.txtCustomerCode.Text;
            customer.customerName = this.txtCust.Text;
            customer.likeCode = this.txtLikeCode.Text;
            customer.contactMan = this.txtContact.Text;
            customer.tel = this.txtTel.Text;
            customer.mobile = this.txtMobile.Text;
            customer.fax = this.txtFax.Text;
            customer.email = this.txtEmail.Text;
            customer.qq = this.txtQQ.Text;
            customer.customerType = this.cmbType.getValueString();
            customer.customerGroup = this.cmbGroup.getValueString();
            customer.region = this.cmbRegion.getValueString();
            customer.industry = this.cmbHY.getValueString();
            customer.buyPriceType = this.cmbPrice.getValueString();
            customer.buyPriceDiscount = CommonUtils.cDecimal(this.txtDiscount.getValue());
            customer.address = this.txtAddress.Text;
            customer.sourceFrom = this.cmbSource.getValueString();
            customer.taxBankName = this.txtBank.Text;
            customer.taxBankAccount = this.txtBankAccount.Text;
            customer.taxNum = this.txtTax.Text;
            customer.deliveryTypeId = this.cmbDeliveryType.getValueString();
            customer.invoiceTypeId = this.cmbInvoiceType.getValueString();
            customer.paymentExpiryId = this.cmbPaymentExpiry.getValueString();
            customer.deptId = this.cmbDept.getValueString();
            customer.employeeId = this.cmbEmployee.getValueString();
            customer.disabled = this.chkDisable.Checked;
            customer.description = this.txtDesc.Text;
            // The object setRow received is returned, filled in place from the controls.
            return customer;
        }

        public override void setRow(object row)
        {
            // The as cast gives null for any non-Customer row, and the lines below would then
            // throw, so callers must pass a Customer.
            customer = row as Customer;
            // Set before the controls are filled so that the group handler called below knows
            // whether a code may be generated.
            isCreate = service.editMode == ValteZo.Enums.EditMode.Insert;
            this.txtCustomerCode.Text = customer.customerNum;
            this.txtCust.Text = customer.customerName;
            this.txtLikeCode.Text = customer.likeCode;
            this.txtContact.Text = customer.contactMan;
            // An empty type falls back to "2", the plain supplier entry of the type list.
            this.cmbType.setValue(string.IsNullOrEmpty(customer.customerType) ? "2" : customer.customerType);
            this.cmbRegion.setValue(customer.region);
            this.txtTel.Text = customer.tel;
            this.txtMobile.Text = customer.mobile;
            this.txtFax.Text = customer.fax;
            this.txtEmail.Text = customer.email;
            this.txtQQ.Text = customer.qq;
            this.cmbHY.setValue(customer.industry);
            this.cmbPrice.setValue(customer.buyPriceType);
            // A missing discount is shown as 1, the same value used when the discount is hidden.
            this.txtDiscount.setValue(customer.buyPriceDiscount == null ? 1 : customer.buyPriceDiscount);
            this.cmbSource.setValue(customer.sourceFrom);
            this.txtAddress.Text = customer.address;
            this.txtBank.Text = customer.taxBankName;
            this.txtBankAccount.Text = customer.taxBankAccount;
            this.txtTax.Text = customer.taxNum;
            this.cmbDeliveryType.setValue(customer.deliveryTypeId);
            this.cmbPaymentExpiry.setValue(customer.paymentExpiryId);
            this.cmbInvoiceType.setValue(customer.invoiceTypeId);
            this.cmbDept.setValue(customer.deptId);
            this.cmbEmployee.setValue(customer.employeeId);
            this.chkDisable.Checked = customer.disabled.GetValueOrDefault();
            this.txtDesc.Text = customer.description;
            // 组别放在编码之后，新建时自动编码的组别会生成编码
            this.cmbGroup.setValue(customer.customerGroup);
            // Only new records with a preset group trigger the handler here; it sets ReadOnly and,
            // for an auto-numbering group, overwrites the code just loaded from the entity.
            if (isCreate && !String.IsNullOrEmpty(customer.customerGroup))
            {
                CmbGroup_DataValueChanged(null, null);
            }
            // OK is enabled only if the permission check on the entity's actionList passes.
            btOK.Enabled = getSavePermission(customer.actionList);
        }

        /// <summary>
        /// 弹出客户查询界面
        /// </summary>
        private void btFindCust_Click(object sender, EventArgs e)
        {
            // The query dialog is shown modally and disposed on return; its result is not read.
            using (frmCustomerQuery frmCustomerQuery = new frmCustomerQuery())
            {
                frmCustomerQuery.ShowDialog();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // After a failed save the form stays open without a DialogResult, so the user can
            // correct the input.
            if (this.service.save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
