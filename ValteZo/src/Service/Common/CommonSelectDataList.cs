/*
 * Provides popup-list data for one page component, kept in a cache. loadList posts a filter made
 * of DefaultWhere, the current search text and an optional value to Api.FormList, and keeps at
 * most 500 rows in list. validData reuses the cache and only loads when the cache is null. Setting
 * DefaultWhere or calling validData with init empties the cache. The loadData methods always fetch
 * again.
 */
using System;
using System.Collections.Generic;
using ValteZo.Service.Base;
using Newtonsoft.Json.Linq;
using ValteZo.Http;
using ValteZo.Vo;
using ValteZo.Utils;
using ValteZo.Enums;

namespace ValteZo.Service.Common
{
    public class CommonSelectDataList : ISelectDataList
    {
        /// <summary>
        /// The cached rows; null means the next validData must load them.
        /// </summary>
        List<JObject> list;
        PageComponentEnum pageComponentEnum;

       private Dictionary<string,object> _DefaultWhere { get; set; }
        /// <summary>
        /// The search text is remembered, so a reload triggered by validData reuses the last search
        /// unless init resets it.
        /// </summary>
        private string search;
        public CommonSelectDataList(PageComponentEnum comp, string displayField, string valueField)
        {
            this.pageComponentEnum = comp;
            this.displayField = displayField;
            this.valueField = valueField;
            this.applyFields = displayField + "," + valueField;
            // Going through the property also sets list to null.
            DefaultWhere = new Dictionary<string, object>();
        }

        public string displayField { get; set; }

        public string valueField { get; set; }

        public string parentField { get; set; }

        public string applyFields { get; set; }

        public bool isFilter { get; set; }

        public Dictionary<string, object> DefaultWhere { get {
                return _DefaultWhere;            } set {
                _DefaultWhere = value;
                // Changing the filter makes the cached rows stale.
                list = null;
            } }

        private void loadList(object value)
        {
            string url = Api.FormList;
            ListParam param = new ListParam();

            param.type = this.pageComponentEnum;
            param.showConfig = false;
            // filter is a copy of the DefaultWhere dictionary, so the search and value keys written
            // below do not stay in it for later requests.
            param.filter = new Dictionary<string, object>(DefaultWhere);
            param.listType = ListTypeEnum.PopupList;
            if (!string.IsNullOrEmpty(search))
            {
                param.filter["search"] = search;
            }
            else
            {
                // The key is set to null explicitly, so a "search" entry in DefaultWhere is
                // overridden when there is no search text.
                param.filter["search"] = null;
            }
            // A non-empty value narrows the request to rows whose valueField matches.
            // loadDataBySearch passes null and so fetches without this narrowing.
            if (value != null && !string.IsNullOrEmpty(value.ToString()))
            {
                param.filter[valueField] = value;
            }
          
            // Only the first page of 500 rows is requested; rows beyond it are never seen here.
            param.page = PageVo.page(0, 500);
            ResponseVO<ListData> t = HttpUtils.Url(url).post<ListData>(param);

            if (t.isSuccess())
            {
                JArray ja = t.data.data.result as JArray;
                list = ja.ToObject<List<JObject>>();
            }
            else
            {
                // A failed request caches an empty list rather than null. No retry happens until
                // the cache is reset, and validData then returns null.
                list = new List<JObject>();
            }
        }

        /// <summary>
        /// Looks up a row whose valueField, as a string, equals pValue as a string. A null pValue
        /// matches a null or empty field, and pValue 5 matches a field of 5 or "5". A load done
        /// here is narrowed to pValue, and that narrowed list stays cached until the cache is
        /// reset.
        /// </summary>
        public Dictionary<string, object> validData(object pValue, bool init = false)
        {
            if (init)
            {
                search = "";
                list = null;
            }
            string value = "";
            if (pValue != null)
            {
                value = pValue.ToString();
            }
            if (list == null) {
                loadList(pValue);
            }
            
            foreach (var d in list) {
                var data = d.ToObject<Dictionary<string, object>>();

                // A row without a valueField key makes the indexer throw KeyNotFoundException.
                if ((data[valueField] == null ? "" : data[valueField].ToString()).Equals(value))
                {
                    return data;
                }
            }
            return null;
        }

        public virtual List<JObject> loadData()
        {
            // Clears the stored search, so later validData reloads are also unfiltered.
            return this.loadDataBySearch(string.Empty);
        }

        public virtual List<T> loadDataObject<T>()
        {
            var datas = this.loadData();
            List<T> result = new List<T>();
            foreach (var row in datas)
            {
                result.Add(row.ToObject<T>());
            }
            return result;
        }

        public virtual List<JObject> loadDataBySearch(string search)
        {
            this.search = search;
            this.loadList(null);
            return list;
        }

        /// <summary>
        /// The row argument is ignored; this is the same as loadData.
        /// </summary>
        public virtual List<JObject> loadDataByDataRow(object row)
        {
            return this.loadDataBySearch(string.Empty);
        }
    }
}
