/*
 * Adapts fixed in-memory choices for a drop-down. Each constructor turns its input into a list of
 * JObject rows and wraps them in a ComboxListData that names the shown property and the value
 * property. ComboxItem is the text/value pair that one constructor accepts. Only getSelectDataList
 * returns something; the other adapter members throw NotSupportedException, so this type can only
 * act as a data source for selection controls.
 */
using ValteZo.Entity;
using ValteZo.Enums;
using ValteZo.Http;
using ValteZo.Vo;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace ValteZo.Service.Base
{
    public class ComboxItem
    {
        public string text { get; set; }
        public object value { get; set; }

        public static ComboxItem parse(string text,object value)
        {
            return new ComboxItem() { text = text, value = value };
        }

        /// <summary>
        /// Returning text lets a control that lists ComboxItem objects directly show the label
        /// rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return this.text;
        }
    }

    /**
     * 下拉框列表适配器
     * 
     */
    public class ComboxList : ListServiceBase
    {
        ISelectDataList data;

        public ComboxList(ISelectDataList data)
        {
            this.data = data;
        }

        /// <summary>
        /// Each string becomes both label and value: ["A","B"] yields rows {value:"A"} and
        /// {value:"B"}, with the display field and the value field both set to "value".
        /// </summary>
        public ComboxList(List<string> items)
        {
            List<JObject> list = new List<JObject>();
            items.ForEach(row =>
            {
                string val = row;
                JObject obj = new JObject();
                obj.Add(new JProperty("value", val));
                list.Add(obj);
            });
            this.data = new ComboxListData(list, "value","value");
        }

        /// <summary>
        /// Rows carry both properties, so parse("Yes", 1) becomes {value:1, text:"Yes"}, shown by
        /// text and selected by value.
        /// </summary>
        public ComboxList(List<ComboxItem> items)
        {
            List<JObject> list = new List<JObject>();
            items.ForEach(row =>
            {
                JObject obj = new JObject();
                obj.Add(new JProperty("value", row.value));
                obj.Add(new JProperty("text", row.text));
                list.Add(obj);
            });
            this.data = new ComboxListData(list, "text", "value");
        }

        public override ISelectDataList getSelectDataList()
        {
            return data;
        }

        public override IListAdpter getListAdpter()
        {
            throw new NotSupportedException();
        }

        public override IListAdpter getSelectListAdpter()
        {
            throw new NotSupportedException();
        }

        public override IListAdpter getSelectObjectAdpter()
        {
            throw new NotSupportedException();
        }

        protected override PageComponentEnum getPageComponentEnum()
        {
            throw new NotSupportedException();
        }
    }
}
