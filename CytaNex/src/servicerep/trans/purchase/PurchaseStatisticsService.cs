/*
 * Purchase transaction statistics report. Its adapter rebuilds the grid columns from the column
 * set returned with the data. Opening a row drills down into the supplierTransByBill by-bill
 * report, filtered by the current filters plus that row's related-field values.
 */
using ValteZo.BaseForm;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using CytaNex.servicerep.common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.servicerep.trans.purchase
{
    public class PurchaseStatisticsService : RepServiceBase
    {
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.supplierTransStatistics;
        }

        public override IListAdpter getListAdpter()
        {
            PurchaseStatisticsListAdpter adpter = new PurchaseStatisticsListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            return adpter;
        }
    }
    public class PurchaseStatisticsListAdpter : RepListAdpter
    {

        /// <summary>
        /// The base handling runs first. If the loaded data carries its own columns, they replace
        /// listConfig.columns and the grid columns are rebuilt; if not, the configured layout
        /// stays.
        /// </summary>
        protected override void afterLoadData(List<JObject> list)
        {
            base.afterLoadData(list);
            if (data.data.columns != null)
            {
                listConfig.columns = data.data.columns;
                inititalGridColumn();
            }
        }

        protected override void modifyForm()
        {
            DataGridView grid = form.getGrid();
            if (grid.CurrentRow != null)
            {
                JObject row = grid.CurrentRow.DataBoundItem as JObject;
                RepByBillService service = new RepByBillService(PageComponentEnum.supplierTransByBill);
                List<FilterItemValue> filters = new List<FilterItemValue>();
                // When there is a current row, the drill-down keeps every current filter and adds
                // one EQ filter per related field. For example, with relateFields ["supplierId"]
                // and a row whose supplierId is "S2", the report gets the current filters plus
                // supplierId EQ "S2".
                filters.AddRange(currentFilters);
                if (data.relateFields != null)
                {
                    foreach (String field in data.relateFields)
                    {
                        filters.Add(new FilterItemValue() { field = field, value = row.GetValue(field).ToString(), conditionType = ConditionType.EQ });
                    }
                }
                service.execute(filters, null);
            }
        }
    }

}
