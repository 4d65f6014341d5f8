/*
 * Narrows the goods-unit drop-down query to the row it is opened from, then runs the shared
 * select-list loading.
 */
using ValteZo.Enums;
using ValteZo.Service.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace CytaNex.service.goodsUnit
{
    /// <summary>
    /// 商品单位下拉表格查询
    /// </summary>
    public class GoodsUnitSelectDataList : CommonSelectDataList
    {
        public GoodsUnitSelectDataList(PageComponentEnum comp, string displayField, string valueField) : base(comp, displayField, valueField)
        {
        }

        public override List<JObject> loadDataByDataRow(object row)
        {
            // A row that is not a Dictionary<string, object> gives null here, so DefaultWhere is
            // cleared rather than kept from an earlier call.
            Dictionary<string, object> dict = row as Dictionary<string, object>;
            this.DefaultWhere = dict;
            return base.loadDataByDataRow(row);
        }
    }
}
