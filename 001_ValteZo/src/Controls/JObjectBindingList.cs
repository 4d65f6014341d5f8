using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.ComponentModel;

namespace ValteZo.Controls
{
    /// <summary>
    /// JObject行作数据源时，按第一行给出字段。.NET对实现ICustomTypeDescriptor的行本来如此；
    /// Mono只按元素类型取属性，JObject类型没有这些字段，绑定后显示和取值都是整个JSON。
    /// </summary>
    internal class JObjectBindingList : List<JObject>, ITypedList
    {
        public JObjectBindingList(List<JObject> rows) : base(rows)
        {
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (this.Count == 0)
            {
                return new PropertyDescriptorCollection(null);
            }
            return TypeDescriptor.GetProperties(this[0]);
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "";
        }

        /// <summary>
        /// 把JObject行列表（含元素都是JObject的List&lt;object&gt;）换成按字段绑定的列表，其它数据源原样返回
        /// </summary>
        public static object wrap(object dataSource)
        {
            List<JObject> rows = dataSource as List<JObject>;
            List<object> objs = dataSource as List<object>;
            if (objs != null && objs.Count > 0 && objs.TrueForAll(o => o is JObject))
            {
                rows = objs.ConvertAll(o => (JObject)o);
            }
            if (rows == null || rows is JObjectBindingList)
            {
                return dataSource;
            }
            return new JObjectBindingList(rows);
        }
    }
}
