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
        /// 把JObject行列表换成按字段绑定的列表，其它数据源原样返回
        /// </summary>
        public static object wrap(object dataSource)
        {
            List<JObject> rows = dataSource as List<JObject>;
            if (rows == null || rows is JObjectBindingList)
            {
                return dataSource;
            }
            return new JObjectBindingList(rows);
        }
    }
}
