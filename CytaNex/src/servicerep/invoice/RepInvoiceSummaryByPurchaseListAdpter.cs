using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.menus;
using CytaNex.servicerep.common;
using CytaNex.servicerep.inv;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
namespace CytaNex.servicerep.invoice
{
    public class RepInvoiceSummaryByPurchaseListAdpter : RepListAdpter
    {

        protected override void modifyForm()
        {
            DataGridView dataGridView = (form.getGrid() as DataGridView);
            if (dataGridView.CurrentRow != null)
            {
                JObject jobject = dataGridView.CurrentRow.DataBoundItem as JObject;
                // Rows with an empty customerId open nothing. Otherwise the supplier invoice
                // detail opens with that id and the row's init_amt converted by
                // CommonUtils.cDecimal.
                if (jobject["customerId"].ToString() == "")
                {
                    return;
                }

                new RepInvoiceDetailByPurchaseService(jobject["customerId"].ToString(), CommonUtils.cDecimal(jobject["init_amt"])).execute();
            }
        }
        
    }
}
