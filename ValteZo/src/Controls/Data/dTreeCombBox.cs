/*
 * A labelled data control wraps a tree-shaped combo box whose choices form a parent/child
 * hierarchy. setSelectDataList has to be called before values can be read: it stores the list
 * service's select-data descriptor, loads the rows, and builds a DataTable with value, display,
 * parent and any extra columns. That table goes to the combo's InitialTreeView. After that, the
 * selected value is read back from the DataRow stored in the selected tree node's Tag. Resizing
 * keeps the drop-down at least as wide as the control.
 */
using ValteZo.Service.Base;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;
using PopupControl;
using ValteZo.Common;
using ValteZo.Enums;

namespace ValteZo.Controls.Data
{
    public partial class dTreeCombBox : dDataControlBase, IDataListSource
    {
        /// <summary>
        /// Passed to InitialTreeView as the ordering field; nothing in this class changes it from
        /// empty.
        /// </summary>
        private string OrderField = string.Empty;
        /// <summary>
        /// Hands the inner tree combo and the label to the inherited ctlValueData and lblDispLabel,
        /// and routes the combo's SelectValueChanged to OnDataValueChanged.
        /// </summary>
        public dTreeCombBox()
        {
            InitializeComponent();
            ctlValueData = ctlData;

            lblDispLabel = lblLabel;

            ctlData.ForeColor = CommonUtils.DATA_TEXT_COLOR;
            ctlData.SelectValueChanged += OnDataValueChanged;
        }

        private ISelectDataList selectDataList;
        private ListServiceBase listServiceBase;

        private bool isFilter = false;

        /// <summary>
        /// listService must not be null. isFilter is stored before setDataSource runs, because that
        /// method passes it on; every call reloads the data and rebuilds the tree.
        /// </summary>
        public void setSelectDataList(ListServiceBase listService, bool isFilter)
        {
            this.isFilter = isFilter;
            listServiceBase = listService;
            selectDataList = listService.getSelectDataList();
            setDataSource();
        }

        public string listFilter;

        /// <summary>
        /// Hidden from the designer's property grid; DropDownSize stays visible there and sets both
        /// dimensions.
        /// </summary>
        [Browsable(false)]
        public int DropDownWidth
        {
            get
            {
                return ctlData.DropDownWidth;
            }

            set
            {
                ctlData.DropDownWidth = value;
            }
        }

        [Browsable(false)]
        public int DropDownHeight
        {
            get
            {
                return ctlData.DropDownHeight;
            }

            set
            {
                ctlData.DropDownHeight = value;
            }
        }

        public Size DropDownSize
        {
            get
            {
                return new Size(DropDownWidth, DropDownHeight);
            }
            set
            {
                this.DropDownWidth = value.Width;
                this.DropDownHeight = value.Height;
            }
        }

        public TreeComBoBox treeCombox
        {
            get
            {
                return ctlData;
            }
        }

        /// <summary>
        /// Does nothing until a select-data list is set. Value, display and parent ids are stored
        /// as strings, and an empty parentField falls back to "parentId". applyFields is split on
        /// commas without trimming, and names already in the table aren't added twice. Example:
        /// value id, display name and applyFields "code,level" give the columns id, name, parentId,
        /// code and level, with one row per loaded JObject.
        /// </summary>
        private void setDataSource()
        {
            if (selectDataList != null)
            {
                this.ctlData.DisplayMember = selectDataList.displayField;
                ctlData.ValueMember = selectDataList.valueField;
                List<JObject> list = selectDataList.loadData();
                var parentField = selectDataList.parentField;
                if (string.IsNullOrEmpty(parentField)) parentField = "parentId";
                DataTable dt = new DataTable();
                dt.Columns.Add(selectDataList.valueField);
                dt.Columns.Add(selectDataList.displayField);
                dt.Columns.Add(parentField);
                var others = new string[0];
                if (!string.IsNullOrEmpty(selectDataList.applyFields))
                {
                    others = selectDataList.applyFields.Split(",".ToCharArray());
                }
                foreach (var item in others)
                {
                    if (!dt.Columns.Contains(item))
                    {
                        dt.Columns.Add(item);
                    }
                }
                list.ForEach(item =>
                {
                    var newrow = dt.NewRow();
                    newrow[selectDataList.valueField] = item.Value<string>(selectDataList.valueField);
                    newrow[selectDataList.displayField] = item.Value<string>(selectDataList.displayField);
                    newrow[parentField] = item.Value<string>(parentField);
                    foreach (var f in others)
                    {
                        newrow[f] = item[f];
                    }
                    dt.Rows.Add(newrow);
                });
                ctlData.InitialTreeView(dt, selectDataList.displayField, selectDataList.valueField, parentField, null, isFilter, this.OrderField, true);
            }
        }

        /// <summary>
        /// Null when nothing is selected, when the node has no Tag, or when the Tag isn't a
        /// DataRow.
        /// </summary>
        public DataRow getSelectRow()
        {
            if (ctlData.treeView.SelectedNode == null || ctlData.treeView.SelectedNode.Tag == null)
            {
                return null;
            }
            return ctlData.treeView.SelectedNode.Tag as DataRow;
        }

        public override void setValue(object o)
        {
            ctlData.setValue(o);
        }
        /// <summary>
        /// init is ignored.
        /// </summary>
        public override void setValue(object o, bool init)
        {
            setValue(o);
        }
        /// <summary>
        /// Null shows "(所有)" directly on the combo, the same text as CommonUtils.FILTER_ALL_TEXT,
        /// without going through ctlData.setText.
        /// </summary>
        public override void setText(string text)
        {
            if (text == null)
            {
                ctlData.Text = "(所有)";
                return;
            }
            ctlData.setText(text);
        }

        /// <summary>
        /// Reads the value column of the DataRow in the selected node's Tag, and returns null when
        /// there is no selection or the Tag isn't a DataRow. setSelectDataList must have run first,
        /// since this reads selectDataList.valueField.
        /// </summary>
        public override object getValue()
        {
            if (ctlData.treeView.SelectedNode == null || ctlData.treeView.SelectedNode.Tag == null) return null;
            var row = (ctlData.SelectedNode.Tag as DataRow);
            if (row != null)
            {
                return row[selectDataList.valueField];
            }
            return null;
        }

        /// <summary>
        /// A null value stays null here rather than becoming "" as it would with
        /// CommonUtils.cString.
        /// </summary>
        public string getValueString()
        {
            object o = getValue();
            if (o == null)
            {
                return null;
            }
            return o.ToString();
        }

        public override String Text
        {
            get
            {
                return ctlData.Text;
            }
            set
            {
                ctlData.Text = value;
            }
        }

        public event BeforeTreeDataLoadHandle BeforeTreeDataLoad;

        /// <summary>
        /// Widens the drop-down to the control's width but never narrows it: at width 300 a
        /// 143-wide drop-down becomes 300, while a 400-wide one stays 400. Any exception here is
        /// swallowed, so resizing never fails.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            try
            {
                if (ctlData.Width > ctlData.DropDownWidth)
                {
                    ctlData.DropDownWidth = ctlData.Width;
                }
            }
            catch
            {
            }
        }
    }
}
