/*
 * Opens the stock ledger for the goods in the grid's current row. It builds three filters: the
 * list's own date filter, the row's goods id, and the list's warehouse filter. It also builds a
 * caption from the row's goods fields and the current filter label, then runs RepInvDetailService
 * with both.
 */
using ValteZo.Common;
using ValteZo.Enums;
using ValteZo.Vo;
using CytaNex.servicerep.common;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

namespace CytaNex.servicerep.inv
{
    /// <summary>
    /// Stock on hand per goods. Opening a row shows the stock ledger of that goods over the current
    /// date range and warehouse (the last 30 days when no date is filtered).
    /// </summary>
    public class RepInvListAdpter : RepListAdpter
    {
        protected override void modifyForm()
        {
            DataGridView dataGridView = form.getGrid();
            if (dataGridView.CurrentRow == null)
            {
                return;
            }
            JObject jobject = dataGridView.CurrentRow.DataBoundItem as JObject;
            // The total row carries no goods, so it opens nothing.
            if (jobject == null || CommonUtils.getString(jobject["goods_id"]) == "")
            {
                return;
            }
            // The detail reuses the list's date and warehouse filters when the user set them;
            // currentFilters may be null before any filtering.
            FilterItemValue dateFilter = currentFilters == null ? null : currentFilters.Find(v => v.field == "transDateRange");
            FilterItemValue warehouseFilter = currentFilters == null ? null : currentFilters.Find(v => v.field == "warehouseId");
            var list = new List<FilterItemValue>();
            // The filters are added in this order: date, goods, warehouse.
            list.Add(dateFilter ?? new FilterItemValue()
            {
                field = "transDateRange",
                conditionType = ConditionType.EQ,
                value = new DateRangItem() { value = DateRange.LastDay30.ToString() }
            });
            list.Add(new FilterItemValue()
            {
                field = "goodsId",
                conditionType = ConditionType.EQ,
                value = jobject["goods_id"].ToString()
            });
            // With no warehouse filter on the list, an entry with an empty value is passed
            // instead.
            list.Add(warehouseFilter ?? new FilterItemValue()
            {
                field = "warehouseId",
                conditionType = ConditionType.EQ,
                value = ""
            });

            StringBuilder filterDesc = new StringBuilder();
            filterDesc.Append("商品编码：" + CommonUtils.getString(jobject["goods_num"]));
            filterDesc.Append(" 品名规格：" + CommonUtils.getString(jobject["goods_name"]) + " " + CommonUtils.getString(jobject["spec"]));
            // Appending the list's filter label lets the detail caption show the same conditions
            // the user chose.
            filterDesc.Append(" " + currentFilterLabel);
            new RepInvDetailService().execute(list, filterDesc.ToString());
        }
    }
}
