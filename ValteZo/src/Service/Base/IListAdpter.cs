using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ValteZo.BaseForm;
using ValteZo.Vo;

namespace ValteZo.Service.Base
{
    /// <summary>
    /// Controller of a list screen: loads its config and rows, builds its toolbar, and gives back
    /// what a pick dialog selected.
    /// </summary>
    public interface IListAdpter
    {
        EditServiceBase editService { get; set; }

        void BuildToolStrip(ToolStrip tools);

        bool filter();

        bool loadByFilter(List<FilterItemValue> filters, string filterString);

        Task<bool> loadConfig();

        IListView getView();

        JObject getSelectData();

        List<object> getSelectList();

        bool deleteByKey(string key);
    }
}
