/*
 * Warehouse inventory adapter. Its grid columns are always rebuilt from the loaded data, and a row
 * action opens RepInvDetailService, whose RepInvDetailAdpter shows that goods item's ledger for
 * the last 30 days.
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
    public class RepWchInvListAdpter : RepListAdpter
    {
        protected override void inititalGridColumn()
        {
            base.inititalGridColumn();
            DataGridView dataGridView = this.form.getGrid();
        }

        protected override void afterLoadData(List<JObject> list)
        {
            base.afterLoadData(list);
            // Unlike the summary adapter, this has no null check, so every response must carry
            // data.data.columns.
            this.listConfig.columns = this.data.data.columns;
            this.inititalGridColumn();
        }

        protected override void modifyForm()
        {
            // A row must be selected, since CurrentRow is not null-checked, and rows with an empty
            // goods_id open nothing.
            JObject jobject = this.getView().getGrid().CurrentRow.DataBoundItem as JObject;
            if (jobject != null)
            {
                if (jobject["goods_id"].ToString() == "")
                {
                    return;
                }
                // The three filters set a 30-day range, the selected row's goods_id as goodsId,
                // and an empty warehouseId. The empty warehouseId pairs with the "all" warehouse
                // text in the description below.
                var list = new List<FilterItemValue>();
                list.Add(new FilterItemValue()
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
                list.Add(new FilterItemValue()
                {
                    field = "warehouseId",
                    conditionType = ConditionType.EQ,
                    value = ""
                });

                // The description is built from fixed captions plus the row's goods_num,
                // goods_name and spec, read through CommonUtils.getString, and is passed to the
                // detail service with the filters.
                StringBuilder filterDesc =new StringBuilder();
                filterDesc.Append("日期：最近30天 ");
                filterDesc.Append("商品编码：" + CommonUtils.getString(jobject["goods_num"]));
                filterDesc.Append(" 品名规格：" + CommonUtils.getString(jobject["goods_name"]) + " " + CommonUtils.getString(jobject["spec"]));
                filterDesc.Append(" 仓库：（所有） ");
                new RepInvDetailService().execute(list, filterDesc.ToString());
            }
        }
    }
}
