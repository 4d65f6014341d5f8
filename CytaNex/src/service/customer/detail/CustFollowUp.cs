/*
 * Customer detail tab that lists a customer's follow-up records and lets the user add or delete
 * them. loadData must run first: it stores the customer that add and delete use, then loads the
 * records asynchronously and binds them to the grid as JObjects. Adding posts a CustomerFollowUp
 * and then asks the owning form to reload the customer. Deleting posts the selected record's id
 * and then reloads this list.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Utils;
using ValteZo.Vo;
using CytaNex.entity;
using CytaNex.service.master.deliveryType;
using System;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Http = ValteZo.Http;

namespace CytaNex.service.customer.detail
{
    /// <summary>
    /// 客户跟进记录
    /// </summary>
    public partial class CustFollowUp : UserControl, ICustomerDetailAction
    {
        /// <summary>
        /// The owner must set this before btAdd_Click runs, because that method sets its busy flag
        /// and calls its customer reload.
        /// </summary>
        public frmCustomerDetail ownForm;
        private Customer customer;
        /// <summary>
        /// Paging settings sent with every list request.
        /// </summary>
        protected PageVo page = PageVo.init(1000);

        public CustFollowUp()
        {
            InitializeComponent();
            // Grid columns and the type list are set up only at run time, not in the designer.
            if (!DesignMode)
            {
                CommonUtils.InitialDataGridView(dgv);
                dgv.Columns.Add(CommonUtils.mappingTextColumn("跟进时间", "createTime", 130));
                dgv.Columns.Add(CommonUtils.mappingTextColumn("跟进方式", "followUpTypeName", 90));
                dgv.Columns.Add(CommonUtils.mappingTextColumn("跟进内容", "content", 300));
                dgv.Columns.Add(CommonUtils.mappingTextColumn("跟进人", "createUser", 80));
                // Column 2 is the content column; it takes up the remaining width.
                dgv.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                //跟进方式
                selType.setSelectDataList(new FollowUpTypeEditListService(), false);
            }
        }

        public async void loadData(Customer customer)
        {
            this.customer = customer;
            ListParam param = new ListParam()
            {
                type = PageComponentEnum.MasterCustomerFollowUp,
                filter = {
                    ["customerId"] = customer.customerId
                },
                page = page,
                listType = ListTypeEnum.List
            };
            // When the request fails, the grid keeps its previous rows and no message is shown.
            var resp = await HttpUtils.Url(Http.Api.FormList).postAsync<ListData>(param);
            if (resp.isSuccess())
            {
                // The rows are bound as JObjects so that delete can read "id" from DataBoundItem.
                dgv.DataSource = ((JArray)resp.data.data.result).ToObject<System.Collections.Generic.List<JObject>>();
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Only the content is required; the follow-up type may be left empty.
            if (string.IsNullOrEmpty(txtContent.Text))
            {
                CommonUtils.alertMessage("请输入跟进内容");
                return;
            }
            CustomerFollowUp row = new CustomerFollowUp();
            row.customerId = customer.customerId;
            row.followUpTypeId = selType.getValueString();
            row.followUpTypeName = selType.Text;
            row.content = txtContent.Text;
            // The busy flag covers the synchronous insert call and is cleared before the result is
            // checked.
            ownForm.isWorking = true;
            var resp = HttpUtils.Url(Http.Api.FormInsert)
                .SetQueryParam("type", PageComponentEnum.MasterCustomerFollowUp)
                .post<object>(row);
            ownForm.isWorking = false;
            if (resp.isSuccess())
            {
                txtContent.Text = "";
                // 重新加载客户，刷新最后跟进日期
                ownForm.loadCustomer(customer.customerId);
            }
            else
            {
                CommonUtils.alertMessage(resp.message);
            }
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (dgv.CurrentRow != null)
            {
                JObject obj = dgv.CurrentRow.DataBoundItem as JObject;
                if (CommonUtils.confirmMessage("您真的要删除这条记录吗？"))
                {
                    var resp = HttpUtils.Url(Http.Api.FormDelete)
                        .SetQueryParam("type", PageComponentEnum.MasterCustomerFollowUp)
                        .SetQueryParam("key", obj["id"].ToString())
                        .post<object>();
                    if (resp.isSuccess())
                    {
                        // Reloads using the customer stored by the last loadData call; this call
                        // is not awaited.
                        loadData(this.customer);
                    }
                    else
                    {
                        CommonUtils.alertMessage(resp.message);
                    }
                }
            }
        }
    }
}
