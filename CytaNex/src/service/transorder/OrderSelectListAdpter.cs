/*
 * Select-list adapter for orders. It rejects a batch of picked rows unless every row's customerId,
 * compared as a string, matches the first row's. It then names the customer column in an alert,
 * and otherwise passes the batch to the base check.
 */
using ValteZo.Common;
using ValteZo.Service.Common;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace CytaNex.service.transorder
{

    public class OrderSelectListAdpter : CommonSelectListByBillAdpter
    {
        protected override bool validData(List<object> list)
        {
            Dictionary<string, object> targetDic = (Dictionary<string, object>)list[0];
            foreach (Dictionary<string, object> dic in list)
            {

                if (!targetDic["customerId"].ToString().Equals(dic["customerId"].ToString()))
                {
                    CommonUtils.alertMessage("必须添加相同" + listConfig.columns.Find(column => column.field.Equals("customerName")).title + "的记录");
                    return false;
                }
            }

            return base.validData(list);
        }
    }
}
