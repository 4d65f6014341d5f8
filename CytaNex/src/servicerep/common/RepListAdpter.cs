/*
 * Shared list adapter for report screens. It binds report rows to the grid, styles the last row as
 * a footer, and builds a toolbar of print, Excel export, filter, refresh and close buttons. Report
 * adapters derive from RepListAdpter and override setGridDataSrouce, modifyForm or
 * Dgv_CellFormatting. The shown setGridDataSrouce overrides call the base method before adding
 * their own row styles, so those styles win over the footer style set here. Export does not reuse
 * the rows on screen: it posts the current list parameters again with a large page size.
 */
using ValteZo.BaseForm;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Print.Common;
using ValteZo.Properties;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Utils;
using ValteZo.Vo;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;


using System.Drawing;
using ValteZo.Common;
using CytaNex.menus;
using FilterItemValue = ValteZo.Vo.FilterItemValue;




namespace CytaNex.servicerep.common
{
    public class RepListAdpter : CommonListAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            base.InitialDataGridView(dgv);
            // With the alternating style cleared, only the explicit row styles set after binding
            // change a row's background.
            dgv.AlternatingRowsDefaultCellStyle = null;
           


        }

        protected override void setGridDataSrouce(object data)
        {

            base.setGridDataSrouce(data);

            DataGridView dgv = ((IshowForm)form).getGrid();
            // The last row is styled as the footer, with a WhiteSmoke background and bold 9-point
            // text: with 5 rows, index 4 is styled. An empty grid is left unstyled.
            if (dgv.Rows.Count > 0)
            {
                int lasIndex = dgv.Rows.Count;
                dgv.Rows[lasIndex - 1].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                dgv.Rows[lasIndex - 1].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
            }
        }

        protected override ToolStripButton generalToolButton(ButtonName buttonName, string title, Image image, EventHandler click)
        {
            ToolStripButton btn = base.generalToolButton(buttonName, title, image, click);

            // The image sits above the caption, and Name is the enum name, so ButtonName.Export
            // gives "Export".
            btn.TextImageRelation = TextImageRelation.ImageAboveText;
            btn.Name = buttonName.ToString();
            return btn;

        }

        public override void BuildToolStrip(ToolStrip tools)
        {

            // A configured Print action switches to the base class's print buttons. Otherwise a
            // preview button and a print button are added, and both are named "Print".
            if (listConfig.actionList != null && listConfig.actionList.Find(v => { return v.key == ButtonName.Print; }) != null)
            {
                tools.Items.Add(generalPrintButtons());

            }
            else
            {
                tools.Items.Add(generalToolButton(ButtonName.Print, "打印预览", Resources.printview, printViewClick));
                tools.Items.Add(generalToolButton(ButtonName.Print, "打印", Resources.print, printClick));
            }
            
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Export, "导出Excel", Resources.excel, exportExcelClick));
            // The filter button appears only when there is at least one filter item or tag filter.
            if ((listConfig.filterItems!=null&&listConfig.filterItems.Count>0)|| (listConfig.tagFilters != null && listConfig.tagFilters.Count > 0))
            {
                tools.Items.Add(generalToolButton(ButtonName.Filter, "过滤", Resources.filter, filterClick));
            }
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Refresh, "刷新", Resources.refresh, refreshClick));
            tools.Items.Add(new ToolStripSeparator());
            tools.Items.Add(generalToolButton(ButtonName.Close, "关闭", Resources.close, closeClick));
        }

        private void printViewClick(object sender, EventArgs e)
        {


            // An empty grid shows a message asking the user to check whether the bill was saved,
            // and nothing is previewed.
            if (form.getGrid().Rows.Count==0)
            {
                CommonUtils.alertMessage("未找到可打印的数据，请检查是否保存单据！");
                return;
            }


            GridReport.PrintView(pageComponentEnum.ToString(), form.Text, currentFilterLabel,true, form.getGrid(), 65);
        }
        private void printClick(object sender, EventArgs e)
        {
            // This is the same empty-grid guard as the preview. GridReport.Print then takes the
            // same arguments as PrintView.
            if (form.getGrid().Rows.Count == 0)
            {
                CommonUtils.alertMessage("未找到可打印的数据，请检查是否保存单据！");
                return;
            }

            GridReport.Print(pageComponentEnum.ToString(), form.Text, currentFilterLabel, true, form.getGrid(), 65);
        }

        private void exportExcelClick(object sender, EventArgs e)
        {
            // A page without a known page component has nothing to export.
            if (pageComponentEnum == PageComponentEnum.Unknow)
            {
                return;
            }

            form.showLoading();
            ListParam param = getListParam();
            // The parameters are set to page 1 with a page size of 100000, so one request returns
            // up to 100000 rows rather than only the page shown.
            param.page.pageNo = 1;
            param.page.pageSize = 100000;
            string url = Api.FormList;
            // Select-type lists are fetched from the select-list endpoint.
            if (param.listType==ListTypeEnum.SelectList)
            {
                url = Api.FormSelectList;
            }
            
            try
            {
                ResponseVO<ListData> result = HttpUtils.Url(url).post<ListData>(param);
                if (result.isSuccess())
                {
                    // Result rows are read as a JSON array. The footer is passed on as a JObject,
                    // or as null when the server sends none.
                    List<JObject> dataArray= (result.data.data.result as JArray).ToObject<List<JObject>>();
                    JObject footer = null;
                    if (result.data.data.footer!=null)
                    {
                        footer = (JObject)result.data.data.footer;
                    }
                    form.hideLoading();
                    CommonUtils.ExportExcel(form.Text, currentFilterLabel, dataArray,footer, form.getGrid());
                }
                // A failed response exports nothing and shows no message. The finally block hides
                // the loading indicator on every path.
                form.hideLoading();
               
            }
            catch(Exception ex)
            {
                form.hideLoading();
                CommonUtils.errorMessage(ex.Message);
            }
            finally
            {
                form.hideLoading();
            }
        }


    }
}
