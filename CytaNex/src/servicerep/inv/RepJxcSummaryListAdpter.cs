/*
 * Summary report adapter whose grid columns can come from the loaded data and whose row action
 * drills down into the in/out detail report.
 */
using ValteZo.Enums;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.servicerep.common;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.servicerep.inv
{
    public class RepJxcSummaryListAdpter: RepListAdpter
    {
        protected override void afterLoadData(List<JObject> list)
        {
            base.afterLoadData(list);
            // The column list in the response replaces the configured columns only when it is
            // present, and then the grid columns are rebuilt. Otherwise the configured columns
            // stay.
            if (this.data.data.columns != null)
            {
                this.listConfig.columns = this.data.data.columns;
                this.inititalGridColumn();
            }
        }

        protected override void modifyForm()
        {
            DataGridView dataGridView = form.getGrid();
            if (dataGridView.CurrentRow != null)
            {
                JObject jobject = dataGridView.CurrentRow.DataBoundItem as JObject;
                RepByBillService repByBillService;
                // The detail page opens with the filters built below and a null description. For
                // example, with relateFields ["goodsId"] and a selected row whose goodsId is "G1",
                // it gets the current filters plus goodsId EQ "G1".
                repByBillService = new RepByBillService(PageComponentEnum.RepInvInOutDetail);
                var list = new List<FilterItemValue>();
                // The drill-down keeps every current filter and adds one EQ filter per relate
                // field, using the selected row's value. Each relate field must be present in the
                // row.
                list.AddRange(currentFilters);
                if (this.data.relateFields != null)
                {
                    foreach (string field in this.data.relateFields)
                    {
                        list.Add(new FilterItemValue
                        {
                            field = field,
                            value = jobject.GetValue(field).ToString(),
                            conditionType = ConditionType.EQ
                        });
                    }
                }
                repByBillService.execute(list, null);
            }
        }
    }
}
