/*
 * Displays transaction rows grouped by transId. After loading, the header fields are blanked on
 * each later row of a group. After binding, a one-pixel divider is drawn under the last row of
 * each group. Grouping works only on consecutive rows, so a transaction whose rows are not
 * adjacent is split into several groups. The final grid row is also shaded and set in bold.
 */
using ValteZo.BaseForm;
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Service.Common;
using CytaNex.entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.service.assemble
{
    public class AssembleListAdpaterBase : CommonListAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            base.InitialDataGridView(dgv);
            dgv.AlternatingRowsDefaultCellStyle = null;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
        }

        /// <summary>
        /// The sentinel "-1" lets the first row keep its header unless its own transId is "-1". For
        /// transIds A, A, B, the second A row loses transNum, transDate and billTypeName, while B
        /// keeps them.
        /// </summary>
        protected override void afterLoadData(List<JObject> list)
        {
            base.afterLoadData(list);


            var transId = "-1";

            foreach (var item in list)
            {
                if(item["transId"].ToString().Equals(transId))
                {
                    item["transNum"] = "";
                    item["transDate"] = "";
                    item["billTypeName"] = "";

                } else
                {
                    transId = item["transId"].ToString();
                }
            }
        }

        protected override void setGridDataSrouce(object data)
        {
            base.setGridDataSrouce(data);

            var dgv = form.getGrid();

            if (dgv.Rows.Count > 0)
            {
                var row = dgv.Rows[0].DataBoundItem as JObject;
                var transId = row["transId"].ToString();
                // Starting at 1 compares each row with the current group's transId. A change marks
                // row i-1 as the end of the previous group.
                int i = 0;
                i = 1;
                for (; i < dgv.Rows.Count; i++)
                {
                    row = dgv.Rows[i].DataBoundItem as JObject;
                    if (!row["transId"].ToString().Equals(transId))
                    {
                        transId = row["transId"].ToString();
                        dgv.Rows[i - 1].DividerHeight = 1;
                    }
                }

                // After the loop, i equals Rows.Count, so i-1 is the last row. With five rows, row
                // 4 gets the divider, the WhiteSmoke background and a bold 9-point font.
                dgv.Rows[i - 1].DividerHeight = 1;

                dgv.Rows[i - 1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dgv.Rows[i - 1].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
            }
        }
    }
}
