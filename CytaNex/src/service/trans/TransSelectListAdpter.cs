/*
 * Selection adapter that accepts the chosen bill rows only when they all share one customerId; the
 * inherited validation then runs.
 */
using ValteZo.Common;
using ValteZo.Service.Common;
using System;
using System.Collections.Generic;

namespace CytaNex.service.trans
{
    public class TransSelectListAdpter : CommonSelectListByBillAdpter
    {
        protected override bool validData(List<object> list)
        {
            //验证往来单位必须相同


            Dictionary<string, object> dr = list[0] as Dictionary<string, object>;


            // Each row's customerId is compared as text with the first row's value. The first
            // mismatch shows a message naming the customerName column's title and rejects the
            // whole selection.
            foreach (var item in list)
            {
                var d = item as Dictionary<string, object>;

                if(!dr["customerId"].ToString().Equals(d["customerId"].ToString()))
                {
                    CommonUtils.alertMessage("必须添加相同" + listConfig.columns.Find(v=>v.field.Equals("customerName")).title+"的记录");
                    return false;
                }
            }

            return base.validData(list);
        }
    }
}
