/*
 * Searches customers by keyword. The constructor sets up two mapped columns, and each Query click
 * posts the search text and binds the returned list to the grid.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Utils;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.customer
{
    public partial class frmCustomerQuery : frmBase
    {

        public frmCustomerQuery()
        {
            InitializeComponent();
            base.Icon = CommonUtils.MdiForm.Icon;
            CommonUtils.InitialDataGridView(dgv);
            // The columns read customerName and employeeName from each returned row, and the first
            // column then fills the remaining width.
            dgv.Columns.Add(CommonUtils.mappingTextColumn("客户", "customerName", 300));
            dgv.Columns.Add(CommonUtils.mappingTextColumn("业务员", "employeeName", 100, DataGridViewContentAlignment.BottomCenter, ""));
            dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void btQuery_Click(object sender, EventArgs e)
        {
            ResponseVO<List<object>> resp = HttpUtils.Url(Api.cutomerQuery)
               .SetQueryParam("search", txtSearch.Text)
               .post<List<object>>();
            // On failure the server message is shown, and the grid keeps its previous results.
            if (resp.isSuccess())
            {
                dgv.DataSource = resp.data;
            }
            else CommonUtils.alertMessage(resp.message);

        }

    }
}
