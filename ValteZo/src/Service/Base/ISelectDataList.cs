using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace ValteZo.Service.Base
{
    /// <summary>
    /// Data source of a lookup: select boxes, combo boxes, tree combo boxes and select columns.
    /// validData gives the row whose valueField equals value.
    /// </summary>
    public interface ISelectDataList
    {
        string displayField { get; set; }

        string valueField { get; set; }

        string parentField { get; set; }

        string applyFields { get; set; }

        bool isFilter { get; set; }

        Dictionary<string, object> DefaultWhere { get; set; }

        List<JObject> loadData();

        List<T> loadDataObject<T>();

        List<JObject> loadDataByDataRow(object row);

        List<JObject> loadDataBySearch(string search);

        Dictionary<string, object> validData(object value, bool init = false);
    }
}
