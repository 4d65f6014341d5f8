/*
 * Declares a class whose only member is an empty parameterless constructor, so an instance holds
 * no state and does nothing.
 */
using ValteZo.Common;
using ValteZo.Entity;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace CalteZa.RuntimeCore.Project
{
    /// <summary>
    /// 出入库凭证来往检验
    /// </summary>
    public class GoodsSearch
    {
        public GoodsSearch()
        {
           
        }

     
    }
}
