/*
 * Edit page layout: the page component and title, a column count, the field items laid out in
 * those columns, up to two detail list configurations, and three lists of related pages for
 * push-down, import and related-bill links. RelatePage names the target page component and the key
 * fields that link main and detail. It also holds flags for permission, customer filtering and
 * available-quantity checks.
 */
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System.Collections.Generic;

namespace ValteZo.Layout
{
    public class EditLayout
    {

        public PageComponentEnum component
        {
            get;
            set;
        }


        public string title
        {
            get;
            set;
        }

        /// <summary>
        /// Number of columns the items are arranged in. A ControlItem can span more columns through
        /// colSpan or take a whole row with fullSize.
        /// </summary>
        public int cols
        {
            get;
            set;
        }

        public List<ControlItem> items
        {
            get;
            set;
        }

        public bool lineStyle
        {
            get;
            set;
        }

        public ListConfig detailList
        {
            get;
            set;
        }

        public ListConfig detailList1
        {
            get;
            set;
        }

        public List<RelatePage> pushDownToBills
        {
            get;
            set;
        }

        public List<RelatePage> importByBills
        {
            get;
            set;
        }

        public List<RelatePage> relateBills
        {
            get;
            set;
        }
    }
    public class RelatePage{
        public string title { get; set; }
        /// <summary>
        /// 该字段描述为加载路径
        /// </summary>
        public PageComponentEnum type { get; set; }
        public bool permission { get; set; }
        public string mainKeyField { get; set; }
        public string detailKeyField { get; set; }
        /// <summary>
        /// 是否需要根据从表客户过滤
        /// </summary>
        public bool customerFilter { get; set; }
        /// <summary>
        /// 是否需要判断可用数量
        /// </summary>
        public bool availableQty { get; set; }
    }
}
