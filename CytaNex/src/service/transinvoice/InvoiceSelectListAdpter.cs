/*
 * Select-list adapter for invoices. It accepts a batch of picked rows only when every row shares
 * one customer. It opens a row's editor through the list service matched to that row's bill type,
 * and reloads the list after a successful edit.
 */
using ValteZo.Common;
using ValteZo.Service.Base;
using ValteZo.Service.Common;
using ValteZo.Vo;
using CytaNex.menus;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace CytaNex.service.transinvoice
{
    public class InvoiceSelectListAdpter : CommonSelectListByBillAdpter
    {
        protected override bool validData(List<object> list)
        {
            Dictionary<string, object> targetDic = (Dictionary<string, object>)list[0];
            foreach (Dictionary<string, object> dic in list)
            {
                // Rows are compared with the first row by the string form of customerId, so a
                // number 12 and a string "12" count as the same customer.
                if (!targetDic["customerId"].ToString().Equals(dic["customerId"].ToString()))
                {
                    // The message takes the customer column's title from listConfig, so it matches
                    // the header the list shows.
                    CommonUtils.alertMessage("必须添加相同" + listConfig.columns.Find(column => column.field.Equals("customerName")).title + "的记录");
                    return false;
                }
            }

            return base.validData(list);
        }

        protected override void modifyForm()
        {
            var grid = form.getGrid();
            if (grid.CurrentRow != null)
            {
                JObject jObject = grid.CurrentRow.DataBoundItem as JObject;
                string id = jObject.GetValue(data.keyField).ToString();
                if (!string.IsNullOrEmpty(id))
                {
                    // The editor comes from the row's own billTypeId, not from this adapter, so
                    // each bill type opens its own edit form.
                    if ((ComponentUtils.getUtils().getListService(jObject["billTypeId"].ToString()) as ListServiceBase).getListAdpter().editService.modifyForm(id, true))
                    {

                        // This runs only when modifyForm returns true; resetting the page first
                        // makes the reload start from the initial page.
                        page = PageVo.init();
                        loadData();
                    }
                }
            }
        }
    }
}
