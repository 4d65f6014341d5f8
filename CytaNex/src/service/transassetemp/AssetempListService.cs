/*
 * Builds the list and selection screens for the ASSET_MAIN page. Each adapter gets that page enum
 * and a fresh AssetempEditService. The list adapter shows each transaction's lines as one visual
 * group: after loading, repeated header fields are blanked, and after binding, a divider is drawn
 * under the last line of each transaction.
 */
using ValteZo.Controls;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using CytaNex.print;
using CytaNex.service.warehouse;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CytaNex.service.transassetemp
{
    /// <summary>
    /// 资产维修单列表服务
    /// </summary>
    public class AssetempListService : ListServiceBase
    {

        public override ISelectDataList getSelectDataList()
        {
            // The selection query is built from the page enum with the "transNum" and "transId"
            // field names.
            return new CommonSelectDataList(getPageComponentEnum(), "transNum", "transId");
        }
        public override IListAdpter getSelectListAdpter()
        {
            CommonSelectListByBillAdpter adpter = new CommonSelectListByBillAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
        public override IListAdpter getSelectObjectAdpter()
        {
            CommonSelectObjectAdpter adpter = new CommonSelectObjectAdpter();
            adpter.setPageComponentEnum(this.getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }
        protected override PageComponentEnum getPageComponentEnum()
        {
            return PageComponentEnum.ASSET_MAIN;
        }

        protected AssetempEditService getEditService()
        {
            return new AssetempEditService();
        }
        public override IListAdpter getListAdpter()
        {
            AssetempListAdpter adpter = new AssetempListAdpter();
            adpter.setPageComponentEnum(getPageComponentEnum());
            adpter.editService = getEditService();
            return adpter;
        }

    }
    public class AssetempListAdpter : CommonListAdpter
    {
        
        /// <summary>
        /// Alternating colours are removed and only vertical borders are kept, so the row dividers
        /// added in setGridDataSrouce are the only horizontal marks between groups.
        /// </summary>
        public override void InitialDataGridView(DataGridViewEx dgv)
        {
            base.InitialDataGridView(dgv);
            dgv.AlternatingRowsDefaultCellStyle = null;
            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
        }
        protected override void afterLoadData(List<JObject> list)
        {
            base.afterLoadData(list);
            // Only consecutive rows are compared, so rows must arrive sorted by transId. For
            // transIds A, A, B, the second row has its number and date blanked and the third keeps
            // them. The first row is kept unless its transId is "-1".
            string tempTransId = "-1";
            foreach (JObject jo in list)
            {
                if(jo["transId"].ToString().Equals(tempTransId))
                {
                    jo["transNum"] = "";
                    jo["transDate"] = "";
                }
                else
                {
                    tempTransId = jo["transId"].ToString();
                }
            }
        }

        /// <summary>
        /// transId is still present on every row, so runs can be detected even after afterLoadData
        /// blanked the number and date.
        /// </summary>
        protected override void setGridDataSrouce(object data)
        {
            base.setGridDataSrouce(data);
            DataGridView dgv = form.getGrid();
            if (dgv.Rows.Count>0)
            {
                JObject jo = dgv.Rows[0].DataBoundItem as JObject;
                string tempTransId = jo["transId"].ToString();
                int i = 0;
                for(i = 1;i<dgv.Rows.Count;i++)
                {
                    jo = dgv.Rows[i].DataBoundItem as JObject;
                    if(!jo["transId"].ToString().Equals(tempTransId))
                    {
                        tempTransId = jo["transId"].ToString();
                        // A change of transId at row i means row i-1 ends the previous run, so the
                        // divider goes under that row.
                        dgv.Rows[i-1].DividerHeight = 1;
                    }
                }
                // After the loop i equals Rows.Count, so i-1 is the last row. With a single row
                // the loop never runs, i stays 1, and row 0 gets the divider, grey background and
                // bold 9-point font.
                dgv.Rows[i-1].DividerHeight = 1;
                dgv.Rows[i-1].DefaultCellStyle.BackColor = System.Drawing.Color.WhiteSmoke;
                dgv.Rows[i - 1].DefaultCellStyle.Font = new System.Drawing.Font(dgv.Font.FontFamily, 9, (System.Drawing.FontStyle.Bold));
            }
            
        }
    }
}
