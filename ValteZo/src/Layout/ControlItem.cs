/*
 * Describes one field on an edit or filter layout and turns it into a data control. getControl
 * builds the control from type once and caches it, so later calls return the same instance, and it
 * applies the access limit. Tag carries a FilterItem, from which the radio and combo cases read
 * options and values. getText returns a row's field as text, and for a select box it turns the
 * stored id into the display value through the related list service.
 */
using ValteZo.Common;
using ValteZo.Controls;
using ValteZo.Controls.Data;
using ValteZo.Enums;
using ValteZo.Service.Base;
using ValteZo.Vo;
using System;
using System.Collections.Generic;

namespace ValteZo.Layout
{
    public class ControlItem
    {
        /// <summary>
        /// Cache filled by getControl and never reset, so changing type afterwards does not change
        /// the returned control.
        /// </summary>
        dDataControlBase control = null;
        /// <summary>
        /// colSpan starts at 0 and fullSize at false, so both are non-null by default even though
        /// they are nullable.
        /// </summary>
        public ControlItem()
        {
            colSpan = 0;
            fullSize = false;
        }

        public object Tag
        {
            get;
            set;
        }

        public string fieldName
        {
            get;set;
        }

        /// <summary>
        /// 标题不填写则使用表头标题
        /// </summary>
        public string caption
        {
            get;
            set;
        }


        /// <summary>
        /// 控件要合并的列数
        /// </summary>
        public int? colSpan
        {
            get;
            set;
        }

        /// <summary>
        /// 是否独占一行
        /// </summary>
        public bool? fullSize
        {
            get;
            set;
        }

        /// <summary>
        /// Chooses which control class getControl creates.
        /// </summary>
        public ControlType type
        {
            get;
            set;
        }

        /// <summary>
        /// 可以关联选择列表页面pageId,字典ID等
        /// </summary>
        public string relateId
        {
            get;
            set;
        }

        /// <summary>
        /// 描述控件开始结束控制逻辑
        /// </summary>
        public string groupId
        {
            get;
            set;
        }

        /// <summary>
        /// 不填为false
        /// </summary>
        public bool? required
        {
            get;
            set;
        }


        public bool? aclLimit
        {
            get;
            set;
        }

        /// <summary>
        /// 显示格式，针对数字类型以及日期类型
        /// </summary>
        public string displayFormat
        {
            get;
            set;
        }

        /// <summary>
        /// 设置为默认已经生成以后不能改，false为可改，未设置为可改（整体只读时为只读）
        /// </summary>
        public bool? readOnly
        {
            get;
            set;
        }

        /// <summary>
        /// 选择器类型，默认为列表标识，View标识为浏览
        /// </summary>
        public string selectType { get; set; }


        /// <summary>
        /// Returns null for a type with no case here. Select boxes default to list buttons, and
        /// selectType "View" adds the view button. Tree boxes drop down with width 300, and check
        /// and radio boxes get a label width of 90.
        /// </summary>
        public dDataControlBase getControl() {
            if (control != null) {
                return control;
            }
            switch (type) {
                case ControlType.TextBox: {
                        control = new dTextBox();
                        break;
                    }
                case ControlType.SelectBox: {
                        control = new dSelectBox();
                        ((dSelectBox)control).SelectButtonType = SelectButtonType.List;
                        if (!String.IsNullOrEmpty(selectType) && selectType.Equals("View")) {
                            ((dSelectBox)control).SelectButtonType = SelectButtonType.ListAndView;
                        }
                        break;
                    }
                case ControlType.SelectList: {
                        control = new dSelectMultiBox();
                        break;
                    }
                case ControlType.TreeBox: {
                        control = new dTreeCombBox();
                        ((dTreeCombBox)control).DropDownWidth = 300;
                        break;
                    }
                case ControlType.CheckBox: {
                        control = new dCheckedBox();
                        ((dCheckedBox)control).ShowLabel = true;
                        ((dCheckedBox)control).LabelCaption = "";
                        control.LabelWidth = 90;
                        break;
                    }
                case ControlType.RadioBox: {
                        control = new dRedioBox();
                        // RadioBox needs Tag to hold a FilterItem: its title becomes the label
                        // caption and its options the choices.
                        FilterItem item = Tag as FilterItem;
                        control.LabelWidth = 90;
                        ((dRedioBox)control).LabelCaption = item.title;
                        ((dRedioBox)control).ShowLabel = true;
                        ((dRedioBox)control).InitData(item.options);
                        break;
                    }
                case ControlType.ComboBox: {
                        control = new dCombBox();
                        // A missing FilterItem or value list leaves the combo empty. Otherwise the
                        // values are bound using their "title" and "field" keys.
                        FilterItem item = Tag as FilterItem;
                        if (item != null && item.values != null) {
                            ((dCombBox)control).setList(item.values, "title", "field");
                        }
                        break;
                    }
                case ControlType.DateBox: {
                        control = new dDateBox();
                        break;
                    }
                case ControlType.MemoBox: {
                        control = new dMemoBox();
                        break;
                    }
                case ControlType.DateFromTo: {
                        control = new dDateRange();
                        break;
                    }
            }

            if (control != null) {
                // Only an aclLimit set to true restricts the control.
                if (this.aclLimit == true) {
                    control.setAclLimit();
                }
            }
            return control;
        }

        /// <summary>
        /// For SelectBox fields the stored id is looked up. relateId names the PageComponentEnum
        /// whose list service supplies the select data list, validData finds the record for the id,
        /// and that record's displayField value is returned. An empty id gives "". Other types
        /// return the raw field value as a string.
        /// </summary>
        public string getText(object row) {
            if (type.Equals(ControlType.SelectBox)) {//需要转换显示值
                string id = CommonUtils.getObjectValueString(row, fieldName);
                if (String.IsNullOrEmpty(id)) {
                    return "";
                }
                else {
                    // Enum.Parse throws if relateId is empty or not a PageComponentEnum name.
                    PageComponentEnum component = (PageComponentEnum)Enum.Parse(typeof(PageComponentEnum), relateId);
                    ISelectDataList datalist = (SysGlobal.menuAction.getService(component) as ListServiceBase).getSelectDataList();
                    return CommonUtils.getString(datalist.validData(id, true)[datalist.displayField]);
                }
            }
            return CommonUtils.getObjectValueString(row, fieldName);
        }

    }
}
