/*
 * Shows bill lists in which several consecutive rows share one key value, so that each group of
 * rows reads as one bill. After the grid is bound, repeated rows in a group hide their combined
 * columns, a one-pixel divider closes each group, and the last grid row gets its own grey bold
 * style. Export applies the same grouping: on repeated rows it clears the combined amount columns.
 * Both passes only compare each row with the previous group's key, so the rows must already be
 * sorted so that each key's rows are next to each other.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValteZo.Service.Common
{
    public class CommonListByBillAdpter : CommonListAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            base.InitialDataGridView(dgv);
            // Alternating stripes are removed and only vertical borders are drawn, so that groups
            // are told apart only by the dividers set in setGridDataSrouce.
            dgv.AlternatingRowsDefaultCellStyle = null;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
        }

        override protected void  initalLayout()
        {
            base.initalLayout();
            // If form is not a frmCommonList, frm is null and the next line throws.
            var frm = this.form as BaseForm.frmCommonList;

            frm.Text = getTitle();
            frm.lblTitle.Text = getTitle();
        }

        override protected string getDeleteConfirmInfo()
        {
            return "您确认要删除这张单据吗？";
        }

        override protected void setGridDataSrouce(object data)
        {
            // The base binds the data first; the group styling below works on the rows it creates.
            base.setGridDataSrouce(data);
            var dgv = form.getGrid();
            if (dgv.Rows.Count > 0)
            {

                var row = dgv.Rows[0].DataBoundItem as Newtonsoft.Json.Linq.JObject;
                string key = row[this.data.keyField].ToString();
                int i;
                // Walks the rows in order against the key of the current group. For keys A, A, B:
                // row 1 matches A, so its combined columns are padded; row 2 starts group B, so
                // row 1 gets the divider; after the loop i is 3 and row 2 is styled.
                for (i = 1; i < dgv.Rows.Count; i++)
                {
                    row = dgv.Rows[i].DataBoundItem as Newtonsoft.Json.Linq.JObject;
                    if (row[this.data.keyField].ToString().Equals(key))
                    {
                        listConfig.columns.FindAll(v => CommonUtils.cBool(v.isCombin) && CommonUtils.cBool(v.show)).ForEach(column =>
                        {
                            // A padding of 500 on each side is much wider than the column, so the
                            // repeated value is pushed out of view but stays in the bound data.
                            dgv.Rows[i].Cells[column.field].Style.Padding = new Padding(500);
                        });
                        continue;
                    }
                    key = row[this.data.keyField].ToString();
                    // Row i - 1 is the last row of the group that just ended.
                    dgv.Rows[i - 1].DividerHeight = 1;
                }
                // When the loop ends, i equals Rows.Count, so this targets the last row. That row
                // also closes the final group.
                dgv.Rows[i - 1].DividerHeight = 1;

                dgv.Rows[i - 1].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                dgv.Rows[i - 1].DefaultCellStyle.Font = new System.Drawing.Font(dgv.Font.FontFamily, 9, System.Drawing.FontStyle.Bold);
            }
        }

        override protected void handleExportData(List<JObject> rows, string keyField)
        {
            // An empty key leaves the export rows unchanged.
            if (string.IsNullOrEmpty(keyField))
                return;
            if (rows.Count > 0)
            {

                var row = rows[0];
                string key = row[keyField].ToString();
                for (int i = 1; i < rows.Count; i++)
                {
                    row = rows[i];
                    if (row[keyField].ToString().Equals(key))
                    {
                        // Only combined, visible NumAmount columns are nulled on repeated rows, so
                        // each bill's amount appears once in the export.
                        listConfig.columns.FindAll(v => CommonUtils.cBool(v.isCombin) && CommonUtils.cBool(v.show) && v.displayFormat == "NumAmount").ForEach(column =>
                        {
                            row[column.field] = null;
                        });
                        continue;
                    }
                    key = row[data.keyField].ToString();
                }
            }
        }
    }
}
