/*
 * Shows a customer's contacts in a grid. The columns come from a server-side list configuration,
 * and the rows come from a form-list query filtered by customerId. The Load handler builds the
 * columns once. loadData fetches and binds the rows and runs again after each successful add, edit
 * or delete. Add and edit go through a modal contact edit form; delete posts straight to the
 * form-delete endpoint after a confirmation.
 */
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Common;
using CytaNex.entity;
using ValteZo.Utils;
using Http = ValteZo.Http;

namespace CytaNex.service.customer.detail
{
    public partial class CustContact : UserControl,ICustomerDetailAction
    {
        /// <summary>
        /// Kept from the last loadData so the add, edit and delete handlers can reload the same
        /// customer.
        /// </summary>
        private Customer customer;
        protected PageVo page = PageVo.init(1000);

        public CustContact()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs asynchronously so the query does not block the UI. On a failed response the grid
        /// keeps its previous rows. The customer must not be null, since its customerId is read.
        /// </summary>
        public async void loadData(Customer customer)
        {
            this.customer = customer;
            ListParam param = new ListParam() {
                type = PageComponentEnum.MasterCustomerContact,
                filter = {
                    ["customerId"] = customer.customerId
                },
                page = page,
                listType = ListTypeEnum.List
            };
            ResponseVO<ListData> resp = await HttpUtils.Url(Http.Api.FormList).postAsync<ListData>(param);
            if (resp.isSuccess())
            {
                // Binds the result list directly. The configured DataPropertyName values decide
                // which fields appear.
                dgv.DataSource = resp.data.data.result;
            }
        }

        protected virtual void setGridDataSrouce(object data)
        {
            // A value that is not a List<JObject> becomes null through the as cast, which clears
            // the grid.
            var dg = data as List<JObject>;
            dgv.DataSource = dg;
        }

        private void CustContact_Load(object sender, EventArgs e)
        {
            dgv.AutoGenerateColumns = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgv.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgv.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgv.DefaultCellStyle.SelectionBackColor = Color.Black;
            dgv.DefaultCellStyle.SelectionForeColor = Color.White;
            dgv.RowTemplate.Height = 20;
            dgv.MultiSelect = false;
            dgv.ColumnHeadersHeight = 25;
            dgv.BorderStyle = BorderStyle.FixedSingle;
            // This configuration request is synchronous and runs once per Load. On failure no
            // columns are added.
            var listRes = HttpUtils.Url(Http.Api.FormListConfig)
                .SetQueryParam("type", nameof(PageComponentEnum.MasterCustomerContact))
                .SetQueryParam("listType", ListTypeEnum.List)
                .getResp<ListConfig>();
            if (listRes.isSuccess())
            {
                // Only columns marked show true are created, in configuration order.
                listRes.data.columns
                .FindAll(v => v.show == true)
                .ForEach(item =>
                {
                    DataGridViewColumn c = new DataGridViewTextBoxColumn();

                    c.Tag = item;
                    // A CheckBox column is swapped for a checkbox column. The Tag set above stays on
                    // the discarded text column.
                    if (ColumnType.CheckBox.Equals(item.type))
                    {
                        c = new DataGridViewCheckBoxColumn() { TrueValue = true, FalseValue = false };
                    }
                    
                    c.HeaderText = item.title;
                    c.DataPropertyName = item.field;
                    c.Name = item.field;
                    // A missing readOnly counts as read-only: null gives true, false gives false
                    // and true gives true.
                    c.ReadOnly = !item.readOnly.HasValue || (bool)item.readOnly;
                    // The width defaults to 80 when it is not configured.
                    c.Width = item.width != null ? (int)item.width : 80;
                    if (!string.IsNullOrEmpty(item.sortField))
                    {
                        // Columns with a sortField get Programmatic mode, so clicking their header
                        // does not sort the grid by itself.
                        c.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                    if (CommonUtils.cBool(item.fillWidth))
                    {
                        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                    
                    if (!string.IsNullOrEmpty(item.format))
                    {
                        // An explicit format takes precedence over displayFormat, which is mapped
                        // through DataFormat.GetFormat.
                        c.DefaultCellStyle.Format = item.format;
                    }
                    else if (!string.IsNullOrEmpty(item.displayFormat))
                    {
                        c.DefaultCellStyle.Format = DataFormat.GetFormat(item.displayFormat);
                    }
                    if (!string.IsNullOrEmpty(item.backColor))
                    {
                        // Colors are parsed from HTML notation, such as "#FF0000" or a named
                        // color.
                        c.DefaultCellStyle.BackColor = ColorTranslator.FromHtml(item.backColor);
                    }
                    if (!string.IsNullOrEmpty(item.foreColor))
                    {
                        c.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(item.foreColor);
                    }
                    // Alignments other than Center and Right keep the grid default.
                    if (ColumnAlignEnum.Center == item.align)
                    {
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else if (ColumnAlignEnum.Right == item.align)
                    {
                        c.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    dgv.Columns.Add(c);
                });
            }
        }

   
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            // A null contact opens the form for a new record. The list reloads only when the
            // dialog returns OK.
            frmCutomerContactEdit frm = new frmCutomerContactEdit(this.customer,null);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                loadData(this.customer);
            }
        }

        private void tsbModify_Click(object sender, EventArgs e)
        {
            if(dgv.CurrentRow != null)
            {
                // The bound row is taken to be a JObject, because the form-list result is bound
                // directly.
                JObject obj = dgv.CurrentRow.DataBoundItem as JObject;
                frmCutomerContactEdit frm = new frmCutomerContactEdit(this.customer, obj.ToObject<CytaNex.entity.CustomerContact>());
                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    loadData(this.customer);
                }
            }
        }

        private void stbDelete_Click(object sender, EventArgs e)
        {
            if (dgv.CurrentRow != null)
            {
                JObject obj = dgv.CurrentRow.DataBoundItem as JObject;
                if (CommonUtils.confirmMessage("您真的要删除这条记录吗？"))
                {
                    // Deletes by the row's "id" value with the contact page type. Success reloads
                    // the grid; failure shows the server's message.
                    ResponseVO<object> resp = HttpUtils.Url(Http.Api.FormDelete).SetQueryParam("type", PageComponentEnum.MasterCustomerContact)
                        .SetQueryParam("key", obj["id"].ToString())
                        .post<object>();

                    if (resp.isSuccess())
                    {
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
