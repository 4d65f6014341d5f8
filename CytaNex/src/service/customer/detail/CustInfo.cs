/*
 * Shows one customer record in editable controls and saves it to the server. The constructor fills
 * each pick list, from a fixed item list or a list service, and hooks the price selection handler.
 * loadData copies a Customer entity into the controls and keeps a reference to it. getRow writes
 * the control values back into that same entity. The save button posts it to the FormUpdate API
 * and, on success, asks the owning form to reload. loadData has to run before getRow or a save,
 * because getRow writes into the stored customer.
 */
using ValteZo;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Utils;
using CytaNex.service.customerGroup;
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

namespace CytaNex.service.customer.detail
{
    /// <summary>
    /// 客户信息界面
    /// </summary>
    public partial class CustInfo : UserControl, ICustomerDetailAction
    {
        /// <summary>
        /// Assigned from outside this control; tsbSave_Click calls its loadData after a successful
        /// save, so it must be set before the user saves.
        /// </summary>
        public frmCustomerDetail ownForm;
        /// <summary>
        /// The entity passed to loadData; getRow changes and returns this same object, so the
        /// caller holding it sees the edited values too.
        /// </summary>
        private entity.Customer customer;

        public CustInfo()
        {
            InitializeComponent();
            // The pick-list setup below runs only when the control is not in design mode.
            if (!DesignMode)
            {

                //客户类型
                cmbType.setSelectDataList(new ComboxList(new List<ComboxItem> {
                    ComboxItem.parse("客户","1"),
                    ComboxItem.parse("既是客户又是供应商","3")
                }), false);
                //所属行业
                cmbHY.setSelectDataList(new IndustryListService(), false);
                //所属区域
                cmbRegion.setSelectDataList(new RegionListService(), false);
                //客户来源
                cmbSource.setSelectDataList(new CustomerSourceListService(), false);
                //销售价格
                cmbPrice.setSelectDataList(new ComboxList(new List<ComboxItem>{
                    ComboxItem.parse("上次售价", "cust_sell_unit_price"),
                    ComboxItem.parse("零售价", "sell_price1"),
                    ComboxItem.parse("会员价", "sell_price2"),
                    ComboxItem.parse("一级客户价", "sell_price3"),
                    ComboxItem.parse("二级客户价", "sell_price4"),
                    ComboxItem.parse("三级客户价", "sell_price5"),
                    ComboxItem.parse("四级客户价", "sell_price6")
                }
                ), false);
                // Each price item pairs a caption with a key, and the handler compares the
                // selected key with "cust_sell_unit_price", so renaming that key means changing
                // the handler too.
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

                //客户组别（业务往来）
                cmbGroup.setSelectDataList(new CustomerGroupListService(1), false);
                this.cmbGroup.DataValueChanged += this.CmbGroup_DataValueChanged;

            }

        }
        //客户组别 选中数据发生改变的 时候 出发事件
        private void CmbGroup_DataValueChanged(object sender, EventArgs e)
        {
       
        }

        //销售价格 选中数据发生改变的 时候 出发事件
        private void CmbPrice_DataValueChanged(object sender, EventArgs e)
        {

            // Choosing the last-sale price forces the discount to 1 and hides the box, so getRow
            // then saves 1. Any other choice shows the box again but keeps its current value. For
            // example, a discount of 0.9 becomes 1 after switching to last-sale price and stays 1
            // after switching back.
            if (this.cmbPrice.getValue().ToString().Equals("cust_sell_unit_price"))
            {
                this.txtDiscount.setValue(1);
                this.txtDiscount.Visible = false;
            }
            else
            {
                this.txtDiscount.Visible = true;
            }
        }

        //加载客户信息到页面
        public void loadData(entity.Customer customer)
        {
            // The reference is kept for getRow, which edits this object in place rather than
            // building a new one.
            this.customer = customer;

            this.txtCustomerCode.Text = customer.customerNum;
            this.txtCust.Text = customer.customerName;
            this.txtContact.Text = customer.contactMan;

            // The type selector holds "1" for a customer or "3" for customer and supplier, so
            // customerType must carry one of those codes to be shown.
            this.cmbType.setValue(customer.customerType);
            this.cmbGroup.setValue(customer.customerGroup);
            this.cmbRegion.setValue(customer.region);

            this.txtTel.Text = customer.tel;
            this.txtMobile.Text = customer.mobile;
            this.txtFax.Text = customer.fax;

            this.txtEmail.Text = customer.email;
            this.txtQQ.Text = customer.qq;

            this.cmbHY.setValue(customer.industry);
            this.cmbPrice.setValue(customer.sellPriceType);

            // A customer with no stored discount is shown with 1, and getRow then saves 1 unless
            // the user changes it.
            if (customer.sellPriceDiscount == null)
            {
                this.txtDiscount.setValue(1);
            }
            else
            {
                this.txtDiscount.setValue(customer.sellPriceDiscount);
            }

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

            // A null disabled flag is shown as unchecked.
            this.chkDisable.Checked = customer.disabled == null ? false : customer.disabled.Value;
            this.txtDesc.Text = customer.description;
        }

        /// <summary>
        /// 取表单数据
        /// </summary>
        /// <returns></returns>
        public object getRow()
        {
            this.customer.customerNum = this.txtCustomerCode.Text;
            this.customer.customerName = this.txtCust.Text;
            this.customer.contactMan = this.txtContact.Text;

            this.customer.tel = this.txtTel.Text;
            this.customer.mobile = this.txtMobile.Text;
            this.customer.fax = this.txtFax.Text;


            this.customer.email = this.txtEmail.Text;
            this.customer.qq = this.txtQQ.Text;

            // Selectors give back their value as a string, so the ids and codes below are saved as
            // strings whatever type they had when loaded.
            this.customer.customerType = this.cmbType.getValueString();
            this.customer.customerGroup = this.cmbGroup.getValueString();
            this.customer.region = this.cmbRegion.getValueString();


            this.customer.industry = this.cmbHY.getValueString();
            this.customer.sellPriceType = this.cmbPrice.getValueString();
            // The discount box value is converted to decimal with the shared CommonUtils helper
            // before it is stored.
            this.customer.sellPriceDiscount = ValteZo.Common.CommonUtils.cDecimal(this.txtDiscount.getValue());

            this.customer.address = this.txtAddress.Text;
            this.customer.sourceFrom = this.cmbSource.getValueString();


            this.customer.taxBankName = this.txtBank.Text;
            this.customer.taxBankAccount = this.txtBankAccount.Text;
            this.customer.taxNum = this.txtTax.Text;

            this.customer.deliveryTypeId = this.cmbDeliveryType.getValueString();
            this.customer.invoiceTypeId = this.cmbInvoiceType.getValueString();
            this.customer.paymentExpiryId = this.cmbPaymentExpiry.getValueString();

            this.customer.deptId = this.cmbDept.getValueString();
            this.customer.employeeId = this.cmbEmployee.getValueString();

            // The flag is always saved as a plain true or false, so a null read in loadData comes
            // back as false after a save.
            this.customer.disabled = this.chkDisable.Checked;
            this.customer.description = this.txtDesc.Text;
            return this.customer;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Posts the entity from getRow to the FormUpdate endpoint with the query parameter
            // type=Customer, and casts the reply to ResponseVO<object>.
            ResponseVO<Object> response = (ResponseVO<object>)HttpUtils.Url(Api.FormUpdate).SetQueryParam("type","Customer")
                .post<Object>(this.getRow());

            // On success the owning form reloads its data before the confirmation message appears.
            // On failure the server's message is shown and nothing is reloaded.
            if (response.isSuccess())
            {
                this.ownForm.loadData();
                CommonUtils.alertMessage("保存成功");

            }
            else
            {
                CommonUtils.alertMessage(response.message);
            }
        }

        private void CustInfo_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// 弹出客户查询界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btFindCust_Click(object sender, EventArgs e)
        {
            // Opens the customer query window as a modal dialog, so this method returns only after
            // it closes.
            frmCustomerQuery frmCustomerQuery = new frmCustomerQuery();
            frmCustomerQuery.ShowDialog();
            
        }
    }
}
