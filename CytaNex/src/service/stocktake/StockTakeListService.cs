/*
 * Supplies the stocktake list screen and its selection pickers with adapters that share the
 * StocktakeCommon page component, each wired to a new StockTakeEditService. The main list adapter
 * treats consecutive rows with the same transId as one document. After loading, it blanks that
 * document's repeated number and date. After binding, it draws a one-pixel divider under each
 * document's last row and gives the final grid row a grey background and a bold font.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.entity;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace CytaNex.service.stocktake
{
    /// <summary>
    /// 盘点单列表
    /// </summary>
    public class StockTakeListService : ListServiceBase
    {
        public override ISelectDataList getSelectDataList()
        {
            return new CommonSelectDataList(this.getPageComponentEnum(), "transNum", "transId");
        }

        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListAdpter listAdpter = new CommonSelectListAdpter();
            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
            listAdpter.editService = this.getEditService() as StockTakeEditService;
            return listAdpter;
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter listAdpter = new CommonSelectObjectAdpter();
            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
            listAdpter.editService = this.getEditService() as StockTakeEditService;
            return listAdpter;
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.StocktakeCommon;
        }

        /// <summary>
        /// A new edit service is built on every call, so each adapter gets its own instance and its
        /// own form cache.
        /// </summary>
        protected StockTakeEditService getEditService()
        {
            return new StockTakeEditService();
        }

        public override IListAdpter getListAdpter()
        {
            StockTakeListAdpter listAdpter = new StockTakeListAdpter();
            listAdpter.setPageComponentEnum(this.getPageComponentEnum());
            listAdpter.editService = this.getEditService() as StockTakeEditService;
            return listAdpter;
        }
    }

    public class StockTakeListAdpter : CommonListAdpter
    {
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            base.InitialDataGridView(dgv);
            // Alternating colours and horizontal borders are removed, so the dividers set in
            // setGridDataSrouce are what separate one document from the next.
            dgv.AlternatingRowsDefaultCellStyle = null;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
        }

        /// <summary>
        /// 加载数据渲染到grid中
        /// </summary>
        /// <param name="list"></param>
        protected override void afterLoadData(List<JObject> list)
        {
            base.afterLoadData(list);
            // Only runs of consecutive equal transIds are collapsed. For transIds 5, 5, 7, 5, only
            // the second row is blanked, because the fourth follows a 7. Because of the "-1" start
            // value, a first row whose transId is "-1" would also be blanked.
            string lastId = "-1";
            foreach (JObject row in list)
            {
                if (row["transId"].ToString().Equals(lastId))
                {
                    row["transNum"] = "";
                    row["transDate"] = "";
                }
                else
                {
                    lastId = row["transId"].ToString();
                }
            }
        }

        /// <summary>
        /// 设置dgv的数据源
        /// </summary>
        /// <param name="data"></param>
        protected override void setGridDataSrouce(object data)
        {
            base.setGridDataSrouce(data);
            DataGridView grid = form.getGrid();
            if (grid.Rows.Count > 0)
            {
                //这块表示不同单据的分割线
                JObject row = grid.Rows[0].DataBoundItem as JObject;
                // afterLoadData never blanks transId, so transId still identifies the document
                // here.
                string lastId = row["transId"].ToString();
                int i = 0;
                for (i = 1; i < grid.Rows.Count; i++)
                {
                    row = grid.Rows[i].DataBoundItem as JObject;
                    if (!row["transId"].ToString().Equals(lastId))
                    {
                        lastId = row["transId"].ToString();
                        // A change of transId at row i marks row i-1 as the last line of the
                        // previous document.
                        grid.Rows[i - 1].DividerHeight = 1;
                    }
                }

                // After the loop, i equals Rows.Count, so i-1 is the final row. With a single row
                // the loop does not run, and i-1 is still 0.
                grid.Rows[i - 1].DividerHeight = 1;
                grid.Rows[i - 1].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                grid.Rows[i - 1].DefaultCellStyle.Font = new Font(grid.Font.FontFamily, 9, FontStyle.Bold);
            }
        }
    }
}
