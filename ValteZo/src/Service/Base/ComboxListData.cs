/*
 * Serves a fixed list of JSON rows to selection controls, with named display and value properties.
 * loadData returns the stored list itself, not a copy. When isFilter is set, it first puts a
 * single catch-all row at the top, using the CommonUtils filter text and value. _allRow remembers
 * that row so repeated loads don't add it again. loadDataObject reuses loadData, while the
 * row-based and search-based loaders throw NotSupportedException.
 */
using ValteZo.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace ValteZo.Service.Base
{
    /**
     * 下拉框数据适配器
     * 
     */
    public class ComboxListData : ISelectDataList
    {
        List<JObject> list;

        string _dispField;
        string _valueField;
        string _parentField;

        /// <summary>
        /// The catch-all row last inserted by loadData; null until isFilter causes the first
        /// insertion.
        /// </summary>
        JObject _allRow;

       


        public  string displayField
        {
            get
            {
                return _dispField;
            }
            set
            {
                this._dispField = value;
            }
        }

        public string valueField
        {
            get
            {
                return _valueField;
            }
            set
            {
                this._valueField = value;
            }
        }


        public string parentField
        {
            get
            {
                return _parentField;
            }
            set
            {
                this._parentField = value;
            }
        }
        public string applyFields
        {
            get;
            set;
        }

        public bool isFilter
        {
            get; set;
        }

        public Dictionary<string, object> DefaultWhere
        {
            get;
            set;
        }

        public ComboxListData(List<JObject> list, String dispField, String valueField)
        {
            this.list = list;
            this._dispField = dispField;
            this._valueField = valueField;
        }

        /// <summary>
        /// With isFilter true and three rows, the first call inserts the catch-all row at index 0
        /// and returns four. Later calls find _allRow still in the list and return the same four.
        /// Because the list is shared, a caller that removes that row causes a new one to be
        /// inserted on the next call.
        /// </summary>
        public List<JObject> loadData()
        {
            if (isFilter && (_allRow == null || !this.list.Contains(_allRow)))
            {
                JObject obj = new JObject();
                obj.Add(this._dispField, CommonUtils.FILTER_ALL_TEXT);
                obj.Add(this._valueField, CommonUtils.FILTER_ALL_VALUE);
                this.list.Insert(0, obj);
                _allRow = obj;
            }
            return this.list;
        }

        /// <summary>
        /// Each row, including any catch-all row, goes through JObject.ToObject&lt;T&gt;, so T's
        /// members must match the row's property names.
        /// </summary>
        public List<T> loadDataObject<T>()
        {
            var list = this.loadData();
            List<T> objs = new List<T>();
            foreach(var row in list)
            {
                objs.Add(row.ToObject<T>());
            }
            return objs;
        }

        public List<JObject> loadDataByDataRow(object row)
        {
            throw new NotSupportedException();
        }

        public List<JObject> loadDataBySearch(string search)
        {
            throw new NotSupportedException();
        }

        public Dictionary<string,object> validData(object value,bool init = false)
        {
            return null;
        }
    }
}
