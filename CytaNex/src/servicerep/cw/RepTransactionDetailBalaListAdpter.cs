/*
 * List adapter returned by RepTransactionDetailBalaService. After binding, it marks the first and
 * last rows with the balance row colour and the second-to-last row with the total row colour, all
 * in bold. Opening a row goes to the bill's own edit form, found by billTypeId and transId.
 */
using ValteZo.BaseForm;
using System.Drawing;
using System.Windows.Forms;
using ValteZo.Utils;
using ValteZo.Vo;
using ValteZo.Enums;
using ValteZo.Common;
using ValteZo.Http;
using ValteZo.Service.Common;
using Newtonsoft.Json.Linq;
using ValteZo.Controls;
using ValteZo.Print.Common;
using ValteZo.Service.Base;
using CytaNex.menus;
using CytaNex.servicerep.common;

namespace CytaNex.servicerep.cw
{
    public class RepTransactionDetailBalaListAdpter:RepListAdpter
    {
		protected override void modifyForm()
        {
            DataGridView dgv = ((IshowForm)form).getGrid();
            if (dgv.CurrentRow != null)
            {
                JObject json = dgv.CurrentRow.DataBoundItem as JObject;
                // A row whose transId is empty has no bill to open.
                if (json["transId"].ToString() == "")
                {
                    return;
                }
                // The row's billTypeId selects the list service whose edit service opens transId.
                ListServiceBase service = ComponentUtils.getUtils().getListService(json["billTypeId"].ToString()) as ListServiceBase;
                service.getListAdpter().editService.modifyForm(json["transId"].ToString());

            }

        }
        protected override void setGridDataSrouce(object data)
        {
            base.setGridDataSrouce(data);
            // The grid is laid out as a balance row first, a total row second to last and a
            // balance row last. With 10 rows, indices 0 and 9 get BalaRowColor and index 8 gets
            // TotalRowColor. The base call's WhiteSmoke on row 9 is replaced.
            DataGridView dgv = ((IshowForm)form).getGrid();
            dgv.Rows[0].DefaultCellStyle.BackColor = CommonUtils.BalaRowColor;
            dgv.Rows[0].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
            int lastIndex= dgv.Rows.Count;
            dgv.Rows[lastIndex - 2].DefaultCellStyle.BackColor = CommonUtils.TotalRowColor;
            dgv.Rows[lastIndex - 2].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);
            dgv.Rows[lastIndex - 1].DefaultCellStyle.BackColor = CommonUtils.BalaRowColor;
            dgv.Rows[lastIndex - 1].DefaultCellStyle.Font = new Font(dgv.Font.FontFamily, 9, FontStyle.Bold);

        }
    }

}
