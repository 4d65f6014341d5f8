/*
 * List adapter returned by RepTransactionDetailService. It keeps RepListAdpter's toolbar, export
 * and footer styling. It opens the bill behind the current row through the list service registered
 * for its billTypeId, and shows rows of bill types 1002 and 1004 in red.
 */
using ValteZo.BaseForm;
using System;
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
    public class RepTransactionDetailListAdpter:RepListAdpter
    {
		protected override void modifyForm()
        {
            DataGridView dgv = ((IshowForm)form).getGrid();
            if (dgv.CurrentRow != null)
            {
                JObject json = dgv.CurrentRow.DataBoundItem as JObject;
                // A row whose transId is empty has nothing to open.
                if (json["transId"].ToString() == "")
                {
                    return;
                }
                // The row's billTypeId selects the bill's own list service, whose edit service
                // opens the bill by transId.
                ListServiceBase service = ComponentUtils.getUtils().getListService(json["billTypeId"].ToString()) as ListServiceBase;
                service.getListAdpter().editService.modifyForm(json["transId"].ToString());

            }

        }

        protected override void Dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells use RowIndex -1 and have no bound row.
            if (e.RowIndex!=-1)
            {
                String billTypeId= (form.getGrid().Rows[e.RowIndex].DataBoundItem as JObject)["billTypeId"].ToString();
                // Text turns red for bill types 1002 and 1004.
                if (billTypeId.Equals("1002")|| billTypeId.Equals("1004"))
                {
                        e.CellStyle.ForeColor = Color.Red;
                }
            }
        }


    }

}
