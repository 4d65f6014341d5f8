/*
 * List adapter for the detail report that RepArFundSummaryListAdpter opens for one customer. It
 * drops the last record before binding. It then styles the grid as a balance row first, a total
 * row second to last and a balance row last. Opening a row goes to the originating bill, whose
 * list service is found by orgBillType and which is opened by orgBillId.
 */
using ValteZo.BaseForm;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Utils;
using ValteZo.Vo;
using ValteZo.Enums;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Service.Common;
using ValteZo.Controls;
using ValteZo.Print.Common;
using ValteZo.Service.Base;
using CytaNex.menus;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw.arapfund
{
    public class RepArFundDetailListAdpter:RepListAdpter
    {

        protected override void setGridDataSrouce(object data)
        {
            // RemoveAt changes the passed list itself, so the caller's list also loses its last
            // item. With 8 items received, 7 are bound; rows 0 and 6 get BalaRowColor and row 5
            // gets TotalRowColor, replacing the base footer style on row 6.
            List<JObject> jsonArray = data as List<JObject>;
            jsonArray.RemoveAt(jsonArray.Count - 1);
            base.setGridDataSrouce(jsonArray);

            DataGridView dgv = ((IshowForm)form).getGrid();
            dgv.Rows[0].DefaultCellStyle.BackColor = CommonUtils.BalaRowColor;
            dgv.Rows[0].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
            int lastIndex = dgv.Rows.Count;
            dgv.Rows[lastIndex - 2].DefaultCellStyle.BackColor = CommonUtils.TotalRowColor;
            dgv.Rows[lastIndex - 2].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
            dgv.Rows[lastIndex - 1].DefaultCellStyle.BackColor = CommonUtils.BalaRowColor;
            dgv.Rows[lastIndex - 1].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
        }
        protected override void modifyForm()
        {
            DataGridView dgv = ((IshowForm)form).getGrid();
            if (dgv.CurrentRow != null)
            {
                JObject json = dgv.CurrentRow.DataBoundItem as JObject;
                // The opening, total and closing rows have no originating bill.
                if (json["orgBillId"].ToString() == "")
                {
                    return;
                }
                // The list service is looked up from orgBillType.
                ListServiceBase service = ComponentUtils.getUtils().getListService(json["orgBillType"].ToString()) as ListServiceBase;
                // When no list service is registered for orgBillType, nothing is opened.
                if (service != null)
                {
                    service.getListAdpter().editService.modifyForm(json["orgBillId"].ToString());
                }

            }

        }

    }

}
