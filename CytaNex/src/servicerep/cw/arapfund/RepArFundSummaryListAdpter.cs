/*
 * Drill-down from the customer fund summary grid. Opening a row runs RepArFundDetailService with
 * the summary's current filters, a filter on the row's customerId, and a title. The title names
 * the customer and, when the summary is filtered by date, the date range.
 */
using ValteZo.BaseForm;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValteZo.Utils;
using ValteZo.Vo;
using ValteZo.Enums;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Service.Common;
using Newtonsoft.Json.Linq;
using ValteZo.Controls;
using ValteZo.Print.Common;
using ValteZo.Service.Base;
using CytaNex.menus;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw.arapfund
{
    public class RepArFundSummaryListAdpter:RepListAdpter
    {
		protected override void modifyForm()
        {
            DataGridView dgv = ((IshowForm)form).getGrid();
            if (dgv.CurrentRow != null)
            {
                JObject json = dgv.CurrentRow.DataBoundItem as JObject;
                RepArFundDetailService service = new RepArFundDetailService();
                // The filters are copied into a new list, so adding the customer filter leaves
                // currentFilters unchanged. The FilterItemValue objects themselves are shared.
                List<FilterItemValue> filters = new List<FilterItemValue>();
                filters.AddRange(currentFilters);
                FilterItemValue currentCustomerFilter = new FilterItemValue()
                {
                    field = "customerId",
                    value = json.GetValue("customerId").ToString(),
                    conditionType = ConditionType.EQ
                };
                filters.Add(currentCustomerFilter);

                StringBuilder sb = new StringBuilder();
                sb.Append("客户：" + json.GetValue("customerName").ToString());
                // The title starts with the customer label ("客户：") and the customer's name. The
                // date part is added only when a transDateRange filter exists.
                FilterItemValue dateFilter = filters.Find(v => { return v.field == "transDateRange"; });
                if (dateFilter != null)
                {
                    DateRangItem dateRangItem = null;
                  
                    // The filter value is either a DateRangItem already or JSON text that is
                    // parsed into one. Its ToString text follows two spaces and the date label.
                    if (dateFilter.value is DateRangItem)
                    {
                        dateRangItem = dateFilter.value as DateRangItem;
                    }
                    else
                    {
                        dateRangItem = JObject.Parse(dateFilter.value.ToString()).ToObject<DateRangItem>();
                    }
                    sb.Append("  日期：" +dateRangItem.ToString());

                }
                // The detail report opens with the combined filters and the built title.
                service.execute(filters, string.Concat (sb.ToString()));

            }

        }
    }

}
