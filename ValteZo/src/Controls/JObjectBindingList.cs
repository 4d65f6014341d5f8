/*
 * Wraps a list of JObject rows so data binding sees their JSON fields as properties.
 * GetItemProperties takes field names from the first row and returns a descriptor for each field
 * that unwraps boolean JValues into plain bool. wrap decides which data sources need this wrapper
 * and returns all others unchanged.
 */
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
            // An empty list exposes no fields. Since only row 0 is inspected, fields that appear
            // only in later rows are never exposed.
            if (this.Count == 0)
            {
                return new PropertyDescriptorCollection(null);
            }
            var props = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(this[0]))
            {
                // Only the name is kept; each row's value for that field is read at binding time
                // by the descriptor.
                props.Add(new PlainValueDescriptor(p.Name));
            }
            return new PropertyDescriptorCollection(props.ToArray());
        }

        /// <summary>
        /// 布尔字段给出bool值：Mono的复选框单元格只认bool，JValue的true显示为未选
        /// </summary>
        class PlainValueDescriptor : JPropertyDescriptor
        {
            public PlainValueDescriptor(string name) : base(name)
            {
            }

            public override object GetValue(object component)
            {
                object value = base.GetValue(component);
                JValue flag = value as JValue;
                // Only boolean tokens are converted: a JValue true becomes bool true, while a
                // string or number JValue is returned as the token itself.
                return flag != null && flag.Type == JTokenType.Boolean ? flag.Value : value;
            }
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
            // A List<object> counts only when it is non-empty and every element is a JObject. An
            // empty one is returned unchanged below.
            if (objs != null && objs.Count > 0 && objs.TrueForAll(o => o is JObject))
            {
                rows = objs.ConvertAll(o => (JObject)o);
            }
            // Null, other types and already wrapped lists come back as given, which ends
            // FlatComboBox's reassignment after one round.
            if (rows == null || rows is JObjectBindingList)
            {
                return dataSource;
            }
            // The constructor copies the rows, so later changes to the original list are not seen
            // through the wrapper.
            return new JObjectBindingList(rows);
        }
    }
}
