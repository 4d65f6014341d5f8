/*
 * Report adapter for the in/out detail page. Its modifyForm override replaces the base row action:
 * when a row is selected it only reads that row's bound JObject.
 */
using ValteZo.Enums;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.servicerep.common;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace CytaNex.servicerep.inv
{
    public class RepInvInOutDetailListAdpter : RepListAdpter
    {
        protected override void modifyForm()
        {
            DataGridView dataGridView = form.getGrid();
            if (dataGridView.CurrentRow != null)
            {
                JObject jobject = dataGridView.CurrentRow.DataBoundItem as JObject;
            }
        }
    }
}
