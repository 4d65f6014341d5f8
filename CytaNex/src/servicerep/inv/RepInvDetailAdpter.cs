/*
 * Shows an inventory detail ledger in a grid and opens the bill behind a row. When data arrives,
 * setGridDataSrouce drops the list's last item, binds the rest and highlights three rows.
 * initalLayout then groups the in, out and balance columns under shared headers, hides the search
 * panel and shows currentFilterLabel. Print, preview and export all read the same grid, title and
 * currentFilterLabel.
 */
using ValteZo.BaseForm;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Vo;
using CytaNex.menus;
using CytaNex.servicerep.common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CytaNex.servicerep.inv
{
    public class RepInvDetailAdpter : ValteZo.Service.Common.CommonListAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv) {
            base.InitialDataGridView(dgv);
            // With the alternating style cleared, row colors come only from the per-row styles set
            // in setGridDataSrouce.
            dgv.AlternatingRowsDefaultCellStyle = null;
        }

        protected override void setGridDataSrouce(object data)
        {
            List<JObject> list = data as List<JObject>;
            // The list must be non-null and hold at least one item, or this throws; for example, 6
            // items become 5 bound items.
            list.RemoveAt(list.Count - 1);
            base.setGridDataSrouce(list);
            DataGridView dgv = form.getGrid();
            if (dgv.Rows.Count > 0)
            {
                // Row 0 and row Count-2 get a bold WhiteSmoke style and row Count-1 a bold yellow
                // one, so with 5 rows that is rows 0, 3 and 4. Count-2 needs at least two rows.
                int lastRowIndex = dgv.Rows.Count;
                dgv.Rows[lastRowIndex - 1].DefaultCellStyle.BackColor = Color.FromArgb(251, 233, 138);
                dgv.Rows[lastRowIndex - 1].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
                dgv.Rows[lastRowIndex - 2].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dgv.Rows[lastRowIndex - 2].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
                dgv.Rows[0].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                dgv.Rows[0].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
            }
        }

        protected override ToolStripButton generalToolButton(ButtonName name, string title, Image image, EventHandler click)
        {
            ToolStripButton tool = base.generalToolButton(name, title, image, click);
            tool.TextImageRelation = TextImageRelation.ImageAboveText;
            // The Name comes from the ButtonName, so both print buttons below are named "Print".
            tool.Name = name.ToString();
            return tool;
        }

        public override void BuildToolStrip(ToolStrip tools)
        {
            tools.Items.Add(generalToolButton(ButtonName.Print, "打印预览", ValteZo.Properties.Resources.printview, printViewClick));
            tools.Items.Add(generalToolButton(ButtonName.Print, "打印", ValteZo.Properties.Resources.print, printClick));
            tools.Items.Add(new ToolStripSeparator());
            // This button is built with base.generalToolButton, so it skips the override above and
            // does not get the image-above-text layout or the Name from the ButtonName.
            tools.Items.Add(base.generalToolButton(ButtonName.Export, "导出Excel", ValteZo.Properties.Resources.excel, exportClick));

            // The Filter button is added only when the list config has at least one filter item.
            if (listConfig.filterItems != null && listConfig.filterItems.Count > 0)
            {
                tools.Items.Add(generalToolButton(ButtonName.Filter, "过滤", ValteZo.Properties.Resources.filter, filterClick));
            }
            
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", ValteZo.Properties.Resources.refresh, refreshClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", ValteZo.Properties.Resources.close, closeClick));

        }

        protected override void initalLayout()
        {
            base.initalLayout();
            DataGridViewEx grid = form.getGrid();
            // Spans are added only when none exist yet and an inUnitPrice column is present, and
            // each spans three columns from inQty, outQty or balaQty. Otherwise those three
            // columns just get the same captions, so they must exist.
            if (grid.ColumnSpans.Count == 0 && grid.Columns.Contains("inUnitPrice")) {
                grid.AddColSpan("inQty", "收入", 3);
                grid.AddColSpan("outQty", "发出", 3);
                grid.AddColSpan("balaQty", "结存", 3);
            } else {              
                grid.Columns["inQty"].HeaderText = "收入";
                grid.Columns["outQty"].HeaderText = "发出";
                grid.Columns["balaQty"].HeaderText = "结存";
            }


            // The header height is set in both branches.
            grid.ColumnHeadersHeight = 45;
            ((frmCommonList)form).pelSearch.Visible = false;
            ((frmCommonList)form).lblCond.Text = currentFilterLabel;
            ((frmCommonList)form).lblCond.Visible = true;
        }

        // The ledger comes as one page (opening, movements, total, closing), so the grid is the
        // whole report for print and export.
        private void printViewClick(object sender, EventArgs e)
        {
            ValteZo.Print.Common.GridReport.PrintView(pageComponentEnum.ToString(), form.Text, currentFilterLabel, true, form.getGrid(), 65);
        }

        private void printClick(object sender, EventArgs e)
        {
            ValteZo.Print.Common.GridReport.Print(pageComponentEnum.ToString(), form.Text, currentFilterLabel, true, form.getGrid(), 65);
        }

        private void exportClick(object sender, EventArgs e)
        {
            ValteZo.Common.CommonUtils.ExportExcel(form.Text, currentFilterLabel, form.getGrid());
        }

        protected override void modifyForm()
        {

            // CurrentRow is read without a null check, so a row must be selected. Rows with an
            // empty transId open nothing. Otherwise billTypeId picks the list service, and the
            // edit service of that service's list adapter opens the bill by transId.
            JObject data = this.getView().getGrid().CurrentRow.DataBoundItem as JObject;
            if (data != null)
            {
                if (data["transId"].ToString() == "")
                {
                    return;
                }
                (menus.ComponentUtils.getUtils().getListService(data["billTypeId"].ToString()) as ValteZo.Service.Base.ListServiceBase).getListAdpter().editService.modifyForm(data["transId"].ToString());
            }
        }
    }
}
