/*
 * Shows one customer's details. loadCustomer fetches the record by id, fills the header labels
 * through loadData, then selects the follow-up tab. Each tab label carries its content panel in
 * Tag, set in the constructor. labelTabClick restyles the labels, moves the underline, hides every
 * panel, then shows the tagged one, fills it through ICustomerDetailAction.loadData and records it
 * in current. Every tab is filled from the shared customer field, so tabs show the last customer
 * that loaded.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using CytaNex.entity;
using CytaNex.service.customer.detail;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.customer
{
    public partial class frmCustomerDetail : frmBase
    {
        private Customer customer;

        /// <summary>
        /// Panel of the selected tab: the follow-up panel on Load, then replaced on every tab
        /// click.
        /// </summary>
        private ICustomerDetailAction current;

        /// <summary>
        /// True only while the basic-info panel is the shown tab, as set at the end of
        /// labelTabClick.
        /// </summary>
        public bool isWorking;

        public frmCustomerDetail()
        {
            InitializeComponent();
            base.Icon = CommonUtils.MdiForm.Icon;
            // Outside design mode only, each child panel gets a link back to this form, and each
            // tab label gets the panel it opens in Tag, which labelTabClick reads.
            if (!base.DesignMode)
            {
                custFollowUp1.ownForm = this;
                custAttach.ownForm = this;
                custGoods1.ownForm = this;
                custInfo1.ownForm = this;
                lblFollowUp.Tag = custFollowUp1;
                lblBase.Tag = custInfo1;
                lblAttach.Tag = custAttach;
                lblCustGoods.Tag = custGoods1;
                lblContact.Tag = custContact1;
            }
        }

        public void loadCustomer(string customerId)
        {
            ResponseVO<Customer> resp = HttpUtils.Url(Api.FormGet)
                .SetQueryParam("type", "Customer")
                .SetQueryParam("key", customerId)
                .getResp<Customer>();
            // A null response and a response with null data both end here. The server message is
            // shown if present, otherwise a fixed failure text, and the previous customer stays
            // loaded.
            if (resp == null || resp.data == null)
            {
                CommonUtils.alertMessage(string.IsNullOrEmpty(resp?.message) ? "加载客户资料失败！" : resp.message);
                return;
            }
            this.customer = resp.data;
            loadData();
            // Passing null EventArgs works because labelTabClick reads only sender.
            labelTabClick(lblFollowUp, null);
        }

        public void loadData()
        {
            lblCustomerNum.Text = customer.customerNum;
            lblCustomerName.Text = customer.customerName;
            lblGroup.Text = customer.groupName;
            lblContactMan.Text = customer.contactMan;
            // Mobile wins over landline: an empty mobile with a set tel shows tel.
            lblTel.Text = string.IsNullOrEmpty(customer.mobile) ? customer.tel : customer.mobile;
            // No last follow-up date gives an empty label in place of the designer sample text.
            lblFollowTime.Text = customer.lastFollowUpDate == null ? "" : customer.lastFollowUpDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
            lblDept.Text = customer.deptName;
            lblEmp.Text = customer.employeeName;
        }

        private void labelTabClick(object sender, EventArgs e)
        {
            lblFollowUp.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);
            lblFollowUp.ForeColor = SystemColors.ControlDarkDark;
            lblBase.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);
            lblBase.ForeColor = SystemColors.ControlDarkDark;
            lblCustGoods.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);
            lblCustGoods.ForeColor = SystemColors.ControlDarkDark;
            lblAttach.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);
            lblAttach.ForeColor = SystemColors.ControlDarkDark;
            lblContact.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Regular);
            lblContact.ForeColor = SystemColors.ControlDarkDark;
            // sender has to be one of the five tab labels, because its Tag is cast to a Control
            // and then to ICustomerDetailAction.
            Label label2 = sender as Label;
            label2.Font = new System.Drawing.Font("宋体", 10.5f, System.Drawing.FontStyle.Bold);
            label2.ForeColor = SystemColors.ControlText;
            // The 3-pixel underline slides under the chosen label by taking its Left.
            pelLine.Left = label2.Left;
            // All five panels are hidden first, so only the chosen one ends up visible.
            custAttach.Visible = false;
            custFollowUp1.Visible = false;
            custGoods1.Visible = false;
            custInfo1.Visible = false;
            custContact1.Visible = false;
            Control control = label2.Tag as Control;
            // Fill docking replaces the designer positions, so the chosen panel covers pelMain
            // inside its 8-pixel padding.
            control.Dock = DockStyle.Fill;
            control.Visible = true;
            current = (control as ICustomerDetailAction);
            current.loadData(this.customer);
            isWorking = control.Equals(custInfo1);
        }

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            _ = isWorking;
        }

        private void frmCustomerDetail_Load(object sender, EventArgs e)
        {
            current = custFollowUp1;
        }
    }
}
